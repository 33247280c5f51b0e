/*
 * Shows the seconds left until DropScript.critTime on a TextMesh, rounded to hundredths; the first
 * frame leaves the text unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class CritTimerText : MonoBehaviour
{
	public int once;
	
	public TextMesh foo;
	
	public CritTimerText()
	{
		once = 0;
	}
	
	public void Update()
	{
		if (once == 1)
		{
			var newTime = Mathf.Round((DropScript.critTime - Time.time) * 100) / 100;
			foo.text = newTime.ToString();
		}
		else
		{
			once = 1;
		}
	}
	
	public void Main()
	{
	}
	
}
