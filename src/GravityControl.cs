/*
 * Writes grav into global Physics.gravity every frame, so runtime edits to grav apply immediately.
 */
using System;
using UnityEngine;

[Serializable]
public class GravityControl : MonoBehaviour
{
	public int grav;
	
	public GravityControl()
	{
		grav = -25;
	}
	
	public void Update()
	{
		Physics.gravity = new Vector3(0, grav, 0);
	}
	
	public void Main()
	{
	}
	
}
