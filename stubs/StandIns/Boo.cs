// Stand-in for the Boo runtime's RuntimeServices (Boo.Lang.Runtime), which the scripts converted
// from Boo call for the + operator. Not Boo's code.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Joins the two operands as text.
        /// </summary>
        public static string op_Addition(object lhs, object rhs) => string.Concat(lhs, rhs);
    }
}
