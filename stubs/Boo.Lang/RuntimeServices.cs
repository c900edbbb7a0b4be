// Stand-in for Boo's runtime helper (Boo.Lang.Runtime), which compiled scripts call to join strings.
namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
