/*
 * Draws the main menu buttons each GUI pass, sizing and placing them from the screen dimensions.
 * Each click logs its label, and Exit also quits the application on platforms other than the two
 * web players.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuScript : MonoBehaviour
{
	public void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width / 2 - 62, Screen.height / 1.835f, Screen.width / 4, Screen.height / 15), "1 Player"))
		{
			print("1 Player Clicked");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 62, Screen.height / 1.835f + 32, Screen.width / 4, Screen.height / 15), "2 Player"))
		{
			print("2 Player Clicked");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 63, Screen.height / 1.835f + 115, Screen.width / 8, Screen.height / 20), "Credits"))
		{
			print("Credits Clicked");
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 33, Screen.height / 1.835f + 115, Screen.width / 12, Screen.height / 20), "Exit"))
		{
			print("Exit Clicked");
			if (Application.platform != RuntimePlatform.OSXWebPlayer && Application.platform != RuntimePlatform.WindowsWebPlayer)
			{
				Application.Quit();
			}
		}
	}

	public void Main()
	{
	}
}
