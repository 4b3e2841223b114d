namespace TextHelpers
{
    public class TextConverter
    {
        /// <summary>
        /// Hands the text back as it is: no key is decoded here.
        /// </summary>
        public static string Convert(string text)
        {
            return text;
        }
    }
}
