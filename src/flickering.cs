using System;
using UnityEngine;

[Serializable]
public class flickering : MonoBehaviour
{
	public flickering()
	{
	}
	
	public void Update()
	{
		// Looks up Light1 by name every frame; if it is missing this throws.
		var intense = GameObject.Find("Light1").light;
		// Above 0.9 the light fades slowly; at or below, it gains a random 0 to 0.1, so intensity
		// hovers near 0.9.
		if (intense.intensity > 0.9f)
		{
			intense.intensity = intense.intensity - 0.0025f;
		}
		else
		{
			float wavy = UnityEngine.Random.Range(0.0f, 0.1f);
			intense.intensity = intense.intensity + wavy;
		}
	}
	
	public void Main()
	{
	}
	
}
