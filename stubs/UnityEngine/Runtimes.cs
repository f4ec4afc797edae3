// Stand-ins for the Boo runtime (Boo.Lang.Runtime) and the UnityScript runtime (UnityScript.Lang) that
// Unity's converted scripts call: only the members that the game uses. Not their makers' code.
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
        public static int UnboxInt32(object value) => System.Convert.ToInt32(value);
    }
}

namespace UnityScript.Lang
{
    /// <summary>A growable list.</summary>
    public class Array : List<object>
    {
        public int length => Count;
        public int Push(object value)
        {
            Add(value);
            return Count;
        }
    }

    public static class UnityBuiltins
    {
        public static float parseFloat(string value) => float.Parse(value, CultureInfo.InvariantCulture);
    }
}
