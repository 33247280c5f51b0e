// Stand-in for Boo.Lang's RuntimeServices (Boo.Lang is not served by NuGet here): only the
// members the game's scripts call, done for real by reflection and conversion.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Numbers compare by value whatever their type, as Boo's == does; anything else by Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs is IConvertible && rhs is IConvertible && lhs.GetType().IsPrimitive && rhs.GetType().IsPrimitive)
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return Equals(lhs, rhs);
		}

		public static object SetProperty(object target, string name, object value)
		{
			var property = target.GetType().GetProperty(name);
			if (property != null)
			{
				property.SetValue(target, value);
			}
			else
			{
				target.GetType().GetField(name).SetValue(target, value);
			}
			return value;
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
