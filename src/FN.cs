using System;

namespace csMSX2
{
    public static class FN
    {
        // Mid as in VB: iStart counts from 1, and the part past the end of the text is left out.
        public static string gsMid(string strText, int iStart, int iLength)
        {
            if (iStart > strText.Length) return "";
            return strText.Substring(iStart - 1, Math.Min(iLength, strText.Length - iStart + 1));
        }

        public static string gsTrim(string strText)
        {
            return strText.Trim(' ');
        }

        public static int giHex8ToInt(string strHex)
        {
            return Convert.ToInt32(strHex, 16);
        }
    }
}
