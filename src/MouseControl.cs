/*
 * Moves this object along x by horizontal mouse motion scaled by sensitivityX, clamped to
 * [minimumX, maximumX].
 */
using System;
using UnityEngine;

[Serializable]
public class MouseControl : MonoBehaviour
{
	public float sensitivityX;
	
	public float minimumX;
	
	public float maximumX;
	
	public float locationX;
	
	public void Update()
	{
		// Subtracted, so moving the mouse right moves the object toward negative x when
		// sensitivityX is positive.
		locationX = locationX - Input.GetAxis("Mouse X") * sensitivityX * Time.deltaTime;
		if (locationX > maximumX)
		{
			locationX = maximumX;
		}
		if (locationX < minimumX)
		{
			locationX = minimumX;
		}
		transform.position = new Vector3(locationX, transform.position.y, transform.position.z);
	}
	
	public void Main()
	{
	}
	
}
