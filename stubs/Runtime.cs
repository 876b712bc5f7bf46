// Stand-in for the parts of Unity's Boo and UnityScript runtimes (Boo.Lang.dll, UnityScript.Lang.dll) that the
// game's scripts call, written from those calls.
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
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
