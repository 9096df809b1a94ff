// Stand-in for the Boo runtime (Boo.Lang, Boo.Lang.Runtime) that decompiled UnityScript and Boo code calls.
using System;

namespace Boo.Lang
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed class DuckTypedAttribute : Attribute
	{
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The + of duck-typed operands: their text, concatenated.</summary>
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return value.ToString();
			return Convert.ChangeType(value, toType);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static bool UnboxBoolean(object value)
		{
			return (bool)value;
		}
	}
}
