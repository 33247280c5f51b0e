/*
 * Steers the computer player's dropper along the x axis toward targetX while it is player 1's
 * turn, and sets DropScript.forceDrop once the dropper sits exactly on the target so DropScript
 * drops the cube. Each time DropScript raises turnChange2 after a drop, the skip flag alternates,
 * and on every second change AImove picks a new target from the level settings and both scores.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AIScript : MonoBehaviour
{
	public object dScript;

	public int ability;

	public float targetX;

	/// <summary>
	/// Starting at 1 means the first turn change only clears skip, and the next one picks a new
	/// target.
	/// </summary>
	public int skip = 1;

	public int xpos = 0;

	public int rad = 0;

	public int Player1Reach = 0;

	public int Player2Reach = 0;

	public int Player1Score = 0;

	public int Player2Score = 0;

	public int levelnumber = 1;

	// Each dropper picks its own first target here; Unity refuses Random in a field initializer.
	public void Start()
	{
		targetX = UnityEngine.Random.Range(-6.5f, 6.5f);
	}

	public void Update()
	{
		if (DropScript.turnChange2 == 1)
		{
			// Clearing the shared flag here makes each drop run this block only once.
			DropScript.turnChange2 = 0;
			if (skip == 0)
			{
				targetX = AImove(levelnumber);
				DropScript.forceDrop = 0;
				skip = 1;
			}
			else
			{
				skip = 0;
			}
		}
		// Exact equality can hold because the snap branch below copies targetX into the position.
		if (transform.position.x == targetX && DropScript.currentPlayer == 1)
		{
			DropScript.forceDrop = 1;
			return;
		}
		DropScript.forceDrop = 0;
		if (DropScript.currentPlayer == 1)
		{
			float distance = targetX - transform.position.x;
			// Moves ability units per second; once the gap fits inside one frame's step it snaps
			// to target instead of overshooting, e.g. ability 5 at 0.02 s steps 0.1 per frame.
			if (Mathf.Abs(distance) > ability * Time.deltaTime)
			{
				if (distance > 0f)
				{
					Vector3 position = transform.position;
					position.x += ability * Time.deltaTime;
					transform.position = position;
				}
				else
				{
					Vector3 position = transform.position;
					position.x -= ability * Time.deltaTime;
					transform.position = position;
				}
			}
			else
			{
				Vector3 position = transform.position;
				position.x = targetX;
				transform.position = position;
			}
		}
	}

	public int AImove(object level)
	{
		float levelXpos = 1.6f;
		float levelRad = 2.5f;
		int result = 0;
		int zoneTarget = 0;
		int reachTarget = 0;
		// YOU CAN CHANGE THE ODDS BELOW
		int odds = UnityEngine.Random.Range(1, 5);
		if (RuntimeServices.EqualityOperator(level, 1))
		{
			// The casts truncate 1.6 to 1 and 2.5 to 2, so level 1 centres its zone at 1 with
			// radius 2.
			xpos = (int)levelXpos;
			rad = (int)levelRad;
			Player1Reach = 0;
			Player2Reach = 0;
		} else if (RuntimeServices.EqualityOperator(level, 2))
		{
			xpos = 0;
			rad = 0;
			Player1Reach = 0;
			Player2Reach = 0;
		}
		else if (RuntimeServices.EqualityOperator(level, 3))
		{
			xpos = 0;
			rad = 0;
			Player1Reach = 0;
			Player2Reach = 0;
		}
		Player1Score = ScoreZoneScript.p1score;
		Player2Score = ScoreZoneScript.p2score;
		// When player 1 trails, the random offsets push the zone bounds outward; otherwise they
		// pull them inward.
		if (Player1Score < Player2Score)
		{
			zoneTarget = UnityEngine.Random.Range(xpos - rad - UnityEngine.Random.Range(1, 10) / 10, xpos + rad + UnityEngine.Random.Range(1, 20) / 10);
			reachTarget = UnityEngine.Random.Range(Player1Reach - UnityEngine.Random.Range(1, 10) / 10, Player1Reach + UnityEngine.Random.Range(1, 20) / 10);
		}
		else
		{
			zoneTarget = UnityEngine.Random.Range(xpos - rad + UnityEngine.Random.Range(1, 10) / 10, xpos + rad - UnityEngine.Random.Range(1, 10) / 10);
			reachTarget = UnityEngine.Random.Range(Player2Reach + UnityEngine.Random.Range(1, 10) / 10, Player2Reach - UnityEngine.Random.Range(1, 10) / 10);
		}
		if (odds > 5)
		{
			result = reachTarget;
		}
		else
		{
			result = zoneTarget;
		}
		return result;
	}

	public void Main()
	{
	}
}
