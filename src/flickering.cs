/*
 * Each frame Light1's intensity drops 0.0025 while above 0.9 and otherwise rises by a random 0 to
 * 0.1, so it jitters near 0.9.
 */
using System;
using UnityEngine;

[Serializable]
public class flickering : MonoBehaviour
{
	public void Update()
	{
		var light1 = GameObject.Find("Light1").light;
		if (light1.intensity > 0.9f)
		{
			light1.intensity = light1.intensity - 0.0025f;
		}
		else
		{
			float wavy = UnityEngine.Random.Range(0.0f, 0.1f);
			light1.intensity = light1.intensity + wavy;
		}
	}
	
	public void Main()
	{
	}
	
}
