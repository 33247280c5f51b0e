/*
 * Turns cubes with the opposite player's tag into copies of its own object when they touch it,
 * then removes itself two seconds after its first collision or on touching a "Null Change" object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ColorChangerScript : MonoBehaviour
{
	public GameObject self;

	public object change;

	public int timer = 0;

	public void Start()
	{
		if (self.tag == "P1")
		{
			change = "P2";
		}
		else
		{
			change = "P1";
		}
	}

	public void Update()
	{
		if (timer != 0 && Time.time > timer)
		{
			UnityEngine.Object.Destroy(this);
		}
	}

	public void OnCollisionEnter(Collision cInfo)
	{
		if (timer == 0)
		{
			// Set only on the first collision; the cast truncates, so a hit at 3.7 s gives 5.
			timer = (int)(Time.time + 2f);
		}
		if (RuntimeServices.EqualityOperator(cInfo.gameObject.tag, change))
		{
			UnityEngine.Object.Instantiate(self, cInfo.gameObject.transform.position, cInfo.gameObject.transform.rotation);
			UnityEngine.Object.Destroy(cInfo.gameObject);
		}
		if (RuntimeServices.EqualityOperator(cInfo.gameObject.tag, "Null Change"))
		{
			UnityEngine.Object.Destroy(this);
		}
	}

	public void DisableCC()
	{
		UnityEngine.Object.Destroy(this);
	}

	public void Main()
	{
	}
}
