using System.Text;

namespace DataStructure
{
    public static class RootClass
    {
        /// <summary>
        /// The text cut to a width of len, a wide character counting two, with ".." where it is
        /// cut.
        /// </summary>
        public static string getStringByLength(string text, int len)
        {
            if (text == null) return "";
            var sb = new StringBuilder();
            int width = 0;
            foreach (char c in text)
            {
                width += c > 0xFF ? 2 : 1;
                if (width > len)
                    return sb.ToString() + "..";
                sb.Append(c);
            }
            return text;
        }
    }
}
