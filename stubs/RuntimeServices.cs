// Stand-in for Boo's runtime (Boo.Lang), which no registry serves: only the addition that the
// scripts, converted from Boo, call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Boo's + on a string and a value joins the two as a string.
        /// </summary>
        public static string op_Addition(object lhs, object rhs)
        {
            return string.Concat(lhs, rhs);
        }
    }
}
