// Stand-in for the Boo and UnityScript runtimes that compiled scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value)
		{
			return int.Parse(value);
		}

		public static float parseFloat(string value)
		{
			return float.Parse(value);
		}
	}
}
