// Stand-in for Unity's UnityEngine assembly (not Unity's code): the value types and the maths
// that the game's scripts call.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float a;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return $"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})";
		}
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;

		public static float Abs(float f) => System.Math.Abs(f);

		public static float Round(float f) => System.MathF.Round(f);

		public static float Sqrt(float f) => System.MathF.Sqrt(f);

		public static float Pow(float f, float p) => System.MathF.Pow(f, p);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		// max is excluded; min is returned when max <= min.
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}

		// Both ends are included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * random.Next(0x1000001) / 0x1000000;
		}
	}
}
