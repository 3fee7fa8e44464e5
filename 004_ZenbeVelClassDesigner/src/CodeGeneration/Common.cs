using System;

namespace ZenbeVel.ClassDesigner.CodeGeneration
{
    /// <summary>
    /// Helpers shared by the code generator.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Returns the plain English plural of a name: Category gives Categories, Box gives Boxes,
        /// Order gives Orders.
        /// </summary>
        public static string GetPlural(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            string lower = name.ToLowerInvariant();
            // A consonant followed by y becomes ies; a vowel followed by y (Day) only takes s.
            if (lower.Length > 1 && lower.EndsWith("y", StringComparison.Ordinal) && "aeiou".IndexOf(lower[lower.Length - 2]) < 0)
                return name.Substring(0, name.Length - 1) + "ies";
            if (lower.EndsWith("s", StringComparison.Ordinal) || lower.EndsWith("x", StringComparison.Ordinal) || lower.EndsWith("z", StringComparison.Ordinal)
                || lower.EndsWith("ch", StringComparison.Ordinal) || lower.EndsWith("sh", StringComparison.Ordinal))
                return name + "es";
            return name + "s";
        }
    }
}
