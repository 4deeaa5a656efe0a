// Stand-in for the UnityScript runtime (Boo.Lang), not its code: the one call that the converted
// scripts make, the + of two values, which is string concatenation where they use it.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object op_Addition(object lhs, object rhs) => string.Concat(lhs, rhs);
    }
}
