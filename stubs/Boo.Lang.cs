// Stand-in for the Boo.Lang runtime (Boo.Lang.Runtime.RuntimeServices), which NuGet does not serve:
// only the string concatenation that Loading_Info_Time calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
    }
}
