/*
 * Moves this object along x with the A and D keys, clamped to [minimumX, maximumX], and raises
 * DropScript.forceDrop only for the frame space is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyboardControl : MonoBehaviour
{
	public float sensitivityX;
	
	public float minimumX;
	
	public float maximumX;
	
	public float locationX;
	
	public void Update()
	{
		// A wins when both keys are held, since D is checked only otherwise.
		if (Input.GetKey("a"))
		{
			locationX = locationX + sensitivityX * Time.deltaTime;
		}
		else if (Input.GetKey("d"))
		{
			locationX = locationX - sensitivityX * Time.deltaTime;
		}
		if (Input.GetKeyDown("space"))
		{
			DropScript.forceDrop = 1;
		}
		else
		{
			DropScript.forceDrop = 0;
		}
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
