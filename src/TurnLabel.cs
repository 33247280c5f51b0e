/*
 * Flips a TextMesh between "White Turn" and "Black Turn" whenever DropScript.turnChange1 is 1,
 * clearing the flag so each change flips once; the first change shows White.
 */
using System;
using UnityEngine;

[Serializable]
public class TurnLabel : MonoBehaviour
{
	public int toggleBW;
	
	public TurnLabel()
	{
		toggleBW = 0;
	}
	
	public void Update()
	{
		if (DropScript.turnChange1 == 1)
		{
			DropScript.turnChange1 = 0;
			if (toggleBW == 0)
			{
				toggleBW = 1;
				GetComponent<TextMesh>().text = "White Turn";
			}
			else
			{
				toggleBW = 0;
				GetComponent<TextMesh>().text = "Black Turn";
			}
		}
	}
	
	public void Main()
	{
	}
	
}
