// Stand-in for the parts of Unity's Boo and UnityScript runtimes (Boo.Lang.dll, UnityScript.Lang.dll) that the
// game's scripts call, written from those calls.
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		// A raycast that hit nothing equals null, as its conversion to bool says.
		public static bool EqualityOperator(object lhs, object rhs) => Equals(AsNull(lhs), AsNull(rhs));

		static object AsNull(object o) => o is UnityEngine.RaycastHit2D hit && !hit ? null : o;
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object collection) => ((IEnumerable)collection).GetEnumerator();

		// Writes a loop's item back into its collection; the scripts never change it, so nothing is written.
		public static void Update(IEnumerator enumerator, object item)
		{
		}
	}
}

namespace UnityEngine.Events
{
	// MenuAds names this namespace (using UnityEngine.Events) and calls nothing in it.
	internal static class Namespace
	{
	}
}
