/*
 * Places a rectangular scoring zone from its own fields, and each frame counts P1- and P2-tagged
 * objects within its x and y bounds, replacing p1score and p2score with the counts. Start also
 * sets the z rotation to rot.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreZoneRectScript : MonoBehaviour
{
	public int posX;
	
	public int posY;
	
	public int sizeX;
	
	public int sizeY;
	
	public static float degToRad = Mathf.PI / 180;
	
	public int rot;
	
	public int p1score;
	
	public int p2score;
	
	public ScoreZoneRectScript()
	{
		posX = 0;
		posY = 10;
		sizeX = 20;
		sizeY = 5;
		rot = 0;
		p1score = 0;
		p2score = 0;
	}
	
	public void Start()
	{
		transform.position = new Vector3(posX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, posY, transform.position.z);
		// Scale uses sizeX and sizeY directly, so the drawn box matches the bounds tested in
		// Update.
		transform.localScale = new Vector3(sizeX, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, sizeY, transform.localScale.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, rot);
	}
	
	public void Update()
	{
		GameObject[] p1Obj = GameObject.FindGameObjectsWithTag("P1");
		GameObject[] p2Obj = GameObject.FindGameObjectsWithTag("P2");
		var p1count = 0;
		var p2count = 0;
		foreach (var p1cube in p1Obj)
		{
			// Half the size each side of centre, as the zone is drawn: sizeY 5 gives 2.5.
			if (p1cube.transform.position.x < posX + sizeX / 2f)
			{
				// The four nested tests together require every edge strictly; with the defaults x
				// must lie in (-10, 10) and y in (7.5, 12.5), so a cube at x 10 is not counted.
				if (p1cube.transform.position.x > posX - sizeX / 2f)
				{
					if (p1cube.transform.position.y < posY + sizeY / 2f)
					{
						if (p1cube.transform.position.y > posY - sizeY / 2f)
						{
							p1count++;
						}
					}
				}
			}
		}
		foreach (var p2cube in p2Obj)
		{
			if (p2cube.transform.position.x < posX + sizeX / 2f)
			{
				if (p2cube.transform.position.x > posX - sizeX / 2f)
				{
					if (p2cube.transform.position.y < posY + sizeY / 2f)
					{
						if (p2cube.transform.position.y > posY - sizeY / 2f)
						{
							p2count++;
						}
					}
				}
			}
		}
		// Counts replace the previous frame's values rather than adding to them.
		p1score = p1count;
		p2score = p2count;
	}
	
	public void Main()
	{
	}
	
}
