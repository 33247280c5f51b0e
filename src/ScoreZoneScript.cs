/*
 * Runs one scoring zone per instance, rectangular or circular by zone, and counts P1- and
 * P2-tagged objects inside it every frame. Totals go into static fields shared by all instances:
 * circle counts in p1score and p2score, rectangle counts in p1score_r and p2score_r. Each check
 * also bumps the shared zoneReportNum; once numZones reports arrive, validScore becomes 1 and the
 * counter restarts. Update must refill p1cubes and p2cubes before a check, since the checks cast
 * them back to GameObject arrays.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreZoneScript : MonoBehaviour
{
	public static int p1score = 0;
	
	public static int p2score = 0;
	
	public static int p1score_r = 0;
	
	public static int p2score_r = 0;
	
	/// <summary>
	/// Reports made so far in the current cycle, across every instance.
	/// </summary>
	public static int zoneReportNum = 0;
	
	public static int numZones = 2;
	
	public static int validScore = 0;
	
	public static float degToRad = Mathf.PI / 180;
	
	public int posX;
	
	public int posY;
	
	public int sizeX;
	
	public int sizeY;
	
	public float posX_c;
	
	public float posY_c;
	
	public int rad;
	
	/// <summary>
	/// 0 selects the rectangle and 1 the circle; any other value skips both placement and counting.
	/// </summary>
	public int zone;
	
	public object p1cubes;
	
	public object p2cubes;
	
	public ScoreZoneScript()
	{
		posX = 0;
		posY = 13;
		sizeX = 20;
		sizeY = 5;
		// The default circle centre is (1.6, 11.5) with radius 5, and the default rectangle at (0,
		// 13), sized 20 by 5, spans y 10.5 to 15.5, so the two overlap.
		posX_c = 1.6f;
		posY_c = 11.5f;
		rad = 5;
		zone = 0;
	}
	
	public void Start()
	{
		if (zone == 0)
		{
			transform.position = new Vector3(posX, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, posY, transform.position.z);
			transform.localScale = new Vector3(sizeX, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, sizeY, transform.localScale.z);
		}
		else if (zone == 1)
		{
			transform.position = new Vector3(posX_c, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, posY_c, transform.position.z);
			transform.localScale = new Vector3(rad * 2, transform.localScale.y, rad * 2);
		}
	}
	
	public void Update()
	{
		p1cubes = GameObject.FindGameObjectsWithTag("P1");
		p2cubes = GameObject.FindGameObjectsWithTag("P2");
		if (zone == 0)
		{
			RectCheck();
		}
		else if (zone == 1)
		{
			CircCheck();
		}
	}
	
	public void CircCheck()
	{
		var p1count = 0;
		var p2count = 0;
		foreach (var p1cube in (GameObject[])p1cubes)
		{
			if (Mathf.Sqrt(Mathf.Pow(p1cube.transform.position.x - posX_c, 2) + Mathf.Pow(p1cube.transform.position.y - posY_c, 2)) < rad)
			{
				p1count++;
			}
		}
		foreach (var p2cube in (GameObject[])p2cubes)
		{
			if (Mathf.Sqrt(Mathf.Pow(p2cube.transform.position.x - posX_c, 2) + Mathf.Pow(p2cube.transform.position.y - posY_c, 2)) < rad)
			{
				p2count++;
			}
		}
		// The first report of a cycle clears the circle totals and validScore, whichever zone
		// makes it.
		if (zoneReportNum == 0)
		{
			ScoreZoneScript.p1score = 0;
			ScoreZoneScript.p2score = 0;
			validScore = 0;
		}
		ScoreZoneScript.p1score = p1count;
		ScoreZoneScript.p2score = p2count;
		zoneReportNum++;
		// With numZones 2, one rectangle and one circle each reporting once set validScore to 1
		// and reset the counter to 0.
		if (zoneReportNum == numZones)
		{
			validScore = 1;
			zoneReportNum = 0;
		}
	}
	
	public void RectCheck()
	{
		var p1count = 0;
		var p2count = 0;
		foreach (var p1cube in (GameObject[])p1cubes)
		{
			// Half the size each side of centre, as the zone is drawn; strict on all edges.
			if (p1cube.transform.position.x < posX + sizeX / 2f && p1cube.transform.position.x > posX - sizeX / 2f && p1cube.transform.position.y < posY + sizeY / 2f && p1cube.transform.position.y > posY - sizeY / 2f)
			{
				p1count++;
			}
		}
		foreach (var p2cube in (GameObject[])p2cubes)
		{
			if (p2cube.transform.position.x < posX + sizeX / 2f && p2cube.transform.position.x > posX - sizeX / 2f && p2cube.transform.position.y < posY + sizeY / 2f && p2cube.transform.position.y > posY - sizeY / 2f)
			{
				p2count++;
			}
		}
		if (zoneReportNum == 0)
		{
			ScoreZoneScript.p1score = 0;
			ScoreZoneScript.p2score = 0;
			validScore = 0;
		}
		ScoreZoneScript.p1score_r = p1count;
		ScoreZoneScript.p2score_r = p2count;
		Debug.Log(ScoreZoneScript.p1score);
		zoneReportNum++;
		if (zoneReportNum == numZones)
		{
			validScore = 1;
			zoneReportNum = 0;
		}
	}
	
	public void Main()
	{
	}
	
}
