// Stand-in for the UnityScript runtime (UnityScript.Lang) that Unity's converted scripts call: only
// the members that the game uses. Not its maker's code.
using System.Collections.Generic;
using System.Globalization;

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
