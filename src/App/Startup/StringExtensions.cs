namespace App.Startup
{
    public static class StringExtensions
    {
        /// <summary>
        /// The framework has no Contains overload that takes a comparison, so this one searches
        /// with IndexOf.
        /// </summary>
        public static bool Contains(this string text, string value, System.StringComparison comparisonType)
        {
            return text.IndexOf(value, comparisonType) >= 0;
        }
    }
}
