using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class DropScript : MonoBehaviour
{
	// Tells which player's turn it is
	public static int currentPlayer = 0; 
	// nextTime is used to allow for fast paced game play while having a delay between dropping cubes
	public static float nextTime = Time.time; 
	// 1 - 0 if player turn end, 0 if cube gets destroyed in that time
	public static int turnChange1 = 0; 
	// 1 - 0 if 2nd player turn end, 0 if cube gets destroyed in that time. Different varible used to prevent oddities
	public static int turnChange2 = 0;
	// Time after which a drop is forced
	public static float critTime = Time.time;
	// Forces drop when AI deems so
	public static int forceDrop = 0;
	// Checks if to allow value to change
	public static int advanceCubeNumber = 0;
	// Number given to the next dropped cube
	public static int nextCubeNumber = 0;

	public int playerNum;

	public GameObject newObject;

	public static object lastDropped = null;

	public void Start()
	{
		nextTime = Time.time + 0.4f;
		critTime = nextTime + 2.6f;
	}

	public void Update()
	{
		if (playerNum == currentPlayer)
		{
			// A timeout through critTime bypasses both the input and the nextTime checks, so a
			// drop happens about three seconds after the last one.
			if (((Input.GetButtonDown("Fire1") && playerNum == 0) || (forceDrop == 1 && playerNum == 1)) && nextTime < Time.time || critTime < Time.time)
			{
				lastDropped = UnityEngine.Object.Instantiate(newObject, new Vector3(transform.position.x, 19f, 0f), transform.rotation);
				RuntimeServices.SetProperty(lastDropped, "name", RuntimeServices.op_Addition("Cube ", nextCubeNumber.ToString()));
				// Players are 0 and 1, and this toggles between them.
				currentPlayer = 1 - currentPlayer;
				critTime = Time.time + 3;
				nextTime = Time.time + 0.4f;
				// Two flags are set so separate listeners can each consume the change; the AI
				// clears turnChange2.
				turnChange1 = 1;
				turnChange2 = 1;
				advanceCubeNumber = 1;
				forceDrop = 0;
			}
		}
		// Occurs after both turns pass without a cube being destroyed
		if (turnChange1 == 0 && turnChange2 == 0 && advanceCubeNumber == 1)
		{
			// Runs once per drop, and only after both turn flags have been cleared elsewhere.
			advanceCubeNumber = 0;
			nextCubeNumber++;
		}
	}

	public void Main()
	{
	}
}
