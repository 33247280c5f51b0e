using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's scene anew and plays it through the example's commands.
public abstract class Play
{
	protected StringWriter log = new StringWriter();

	protected GameObject camera;

	protected Play()
	{
		Console.SetError(log);
		camera = Program.Build();
	}

	protected string Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Assert.True(Program.Run(line), line);
		}
		return Program.Show();
	}

	// A cube of the scene's prefab for that tag, put into play at x, y.
	protected GameObject Place(string tag, float x, float y)
	{
		DropScript drop = (tag == "P1" ? camera.GetComponent<GUIScript>().Dropper1 : camera.GetComponent<GUIScript>().Dropper2).GetComponent<DropScript>();
		return (GameObject)UnityEngine.Object.Instantiate(drop.newObject, new Vector3(x, y, 0), new Quaternion());
	}
}
