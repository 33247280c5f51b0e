/*
 * Places a circular scoring zone and each frame counts P1- and P2-tagged objects inside it into
 * p1score and p2score. Centre and radius are static, so every instance shares them.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreZoneCircScript : MonoBehaviour
{
	public static int posX = -2;
	
	public static int posY = 8;
	
	public static int rad = 4;
	
	public static float degToRad = Mathf.PI / 180;
	
	public int p1score;
	
	public int p2score;
	
	public ScoreZoneCircScript()
	{
		p1score = 0;
		p2score = 0;
	}
	
	public void Start()
	{
		transform.position = new Vector3(posX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, posY, transform.position.z);
		// The x and z scale are the diameter, 8 for the default radius 4.
		transform.localScale = new Vector3(rad * 2, transform.localScale.y, rad * 2);
	}
	
	public void Update()
	{
		GameObject[] p1Obj = GameObject.FindGameObjectsWithTag("P1");
		GameObject[] p2Obj = GameObject.FindGameObjectsWithTag("P2");
		var p1count = 0;
		var p2count = 0;
		foreach (var p1cube in p1Obj)
		{
			// Strict test on x and y only, ignoring z: (0, 10) lies about 2.83 from (-2, 8) and
			// counts, while (1, 12) lies exactly 5 away and does not.
			if (Mathf.Sqrt(Mathf.Pow(p1cube.transform.position.x - posX, 2) + Mathf.Pow(p1cube.transform.position.y - posY, 2)) < rad)
			{
				p1count++;
			}
		}
		foreach (var p2cube in p2Obj)
		{
			if (Mathf.Sqrt(Mathf.Pow(p2cube.transform.position.x - posX, 2) + Mathf.Pow(p2cube.transform.position.y - posY, 2)) < rad)
			{
				p2count++;
			}
		}
		p1score = p1count;
		p2score = p2count;
		Debug.Log("jhgjkg");
	}
	
	public void Main()
	{
	}
	
}
