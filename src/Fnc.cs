/*
 * Helpers for strings and paths that turn out-of-range or null input into an empty string, or -1
 * for searches, rather than throwing. IndexOfString finds the first character with String.IndexOf
 * and then checks the rest of the search text one character at a time.
 */
namespace DupCodeFinder {
    using System;
    
    static class Fnc {
        /// <summary>
        /// A null string or a negative length gives "". A length past the end is cut to the
        /// string's length, so StrLeft("abc", 5) gives "abc".
        /// </summary>
        public static string StrLeft(string sString, int iLength) {
            if ((sString == null)) {
                return "";
            }
            if ((iLength < 0)) {
                return "";
            }
            if ((iLength > sString.Length)) {
                iLength = sString.Length;
            }
            return sString.Substring(0, iLength);
        }
        /// <summary>
        /// A start past the end or a negative length gives "". A start equal to the length gives
        /// "". The length is cut to what remains: for "abcdef" with start 4 and length 5, 4+5=9 is
        /// more than 6, so the length becomes 2 and the result is "ef".
        /// </summary>
        public static string StrMid(string sString, int iStart, int iLength) {
            if ((sString == null)) {
                return "";
            }
            if (((iStart > sString.Length) 
                        || (iLength < 0))) {
                return "";
            }
            if (((iStart + iLength) 
                        > sString.Length)) {
                iLength = (sString.Length - iStart);
            }
            return sString.Substring(iStart, iLength);
        }
        public static string StrMid(string sString, int iStart) {
            if ((sString == null)) {
                return "";
            }
            if ((iStart > sString.Length)) {
                return "";
            }
            return sString.Substring(iStart, (sString.Length - iStart));
        }
        /// <summary>
        /// The length is cut to the string's length before the start is computed, so Substring
        /// never gets a negative index. For example, "abcdef" with length 2 becomes Substring(4),
        /// which is "ef".
        /// </summary>
        public static string StrRight(string sString, int iLength) {
            if ((sString == null)) {
                return "";
            }
            if ((iLength < 0)) {
                return "";
            }
            if ((iLength > sString.Length)) {
                iLength = sString.Length;
            }
            return sString.Substring((sString.Length - iLength));
        }
        /// <summary>
        /// Returns the text after the last backslash, so "C:\src\a.cs" gives "a.cs". A name with no
        /// backslash gives "", not the name itself.
        /// </summary>
        public static string GetFileName(string sFileName) {
            if (string.IsNullOrEmpty(sFileName)) {
                return "";
            }
            int liPos = sFileName.LastIndexOf('\\');
            if ((liPos < 0)) {
                return "";
            }
            return StrMid(sFileName, (liPos + 1));
        }
        /// <summary>
        /// Compares characters by ordinal value. Searching "aabc" for "abc" first finds 'a' at 0
        /// and fails at text[1]. It then finds 'a' at 1, matches 'b' and 'c', and returns 1. A
        /// one-character search skips the loop and returns the first hit.
        /// </summary>
        public static int IndexOfString(string sText, string sSearch, int iStart) {
            int iPosStart;
            int iMatches = 0;
            if (((sText == "") 
                || (sText == null))) {
                return -1;
            }
            if (((sSearch == "") 
                || (sSearch == null))) {
                return -1;
            }
            if ((iStart >= sText.Length)) {
                return -1;
            }
            iPosStart = sText.IndexOf(sSearch[0], iStart);
            while ((iPosStart > -1)) {
                iMatches = 1;
                int i = iPosStart + 1;
                for (iMatches = 1; iMatches < sSearch.Length; iMatches++)
                {
                    if (i >= sText.Length)
                    {
                        // Running out of text ends the whole search, because every later start
                        // leaves even fewer characters to match.
                        return -1;
                    }
                    if (sText[i] != sSearch[iMatches])
                    {
                        break; 
                    }
                    i++;
                } 
                if ((iMatches == sSearch.Length)) {
                    return iPosStart; 
                }
                // Goes on from just after the failed start, so overlapping candidates are still
                // tried.
                iPosStart = sText.IndexOf(sSearch[0], iPosStart + 1);
            }
            return -1;
        }
        public static int IndexOfString(string sText, string sSearch) {
            return IndexOfString(sText, sSearch, 0);
        }
    }
}
