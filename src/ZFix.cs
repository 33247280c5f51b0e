/*
 * Keeps this object in the z = 0 plane with only z rotation; above y 19 it shows the cursor and
 * both players' totals until Fire1 sends GameOver to the Main Camera object.
 */
using System;
using UnityEngine;

[Serializable]
public class ZFix : MonoBehaviour
{
	/// <summary>
	/// Boxed int, 1 while above y 19, and read by OnGUI.
	/// </summary>
	public object toggle;
	
	public void Update()
	{
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, 0, transform.eulerAngles.z);
		if (transform.position.y > 19)
		{
			Screen.showCursor = true;
			toggle = 1;
			if (Input.GetButtonDown("Fire1"))
			{
				GameObject.Find("Main Camera").SendMessage("GameOver");
				Destroy(this);
			}
		}
		else
		{
			toggle = 0;
		}
	}
	
	public void OnGUI()
	{
		if (object.Equals(toggle, 1))
		{
			// Each total adds the circle and rectangle counts, so a cube inside both zones counts
			// twice.
			var p1Total = ScoreZoneScript.p1score + ScoreZoneScript.p1score_r;
			var p2Total = ScoreZoneScript.p2score + ScoreZoneScript.p2score_r;
			GUI.Label(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 80, 80, 20), "Player 1: " + p1Total.ToString());
			GUI.Label(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 60, 80, 20), "Player 2: " + p2Total.ToString());
		}
	}
	
	public void Main()
	{
	}
	
}
