/*
 * Natural-order string comparison, in which runs of digits compare by numeric value, so "file2"
 * sorts before "file10". NumericComparer adapts it to the non-generic IComparer.
 * StringLogicalComparer walks both strings one character at a time and hands digit runs to
 * CompareNum, which uses ScanNumEnd to find where each run ends and where its first non-zero digit
 * is.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ns
{
    public class NumericComparer : IComparer
    {
        public NumericComparer()
        { }

        public int Compare(object x, object y)
        {
            // Any argument that is not a string makes the result -1.
            return x is string && y is string ?
                StringLogicalComparer.Compare((string)x, (string)y) : -1;
        }
    }
    /// <summary>
    /// 字符串比较：数字字符串判断
    /// </summary>
    public class StringLogicalComparer
    {
        /// <summary>
        /// 比较方法
        /// </summary>
        public static int Compare(string s1, string s2)
        {
            // Null sorts before the empty string, and the empty string sorts before any other
            // string.
            if (s1 == null && s2 == null) return 0;
            else if (s1 == null) return -1;
            else if (s2 == null) return 1;

            if (s1.Equals(string.Empty) && s2.Equals(string.Empty)) return 0;
            else if (s1.Equals(string.Empty)) return -1;
            else if (s2.Equals(string.Empty)) return 1;
            else
            {
                // A string that starts with a letter or digit sorts after one that starts with any
                // other character.
                bool isLetterOrDigit1 = Char.IsLetterOrDigit(s1, 0);
                bool isLetterOrDigit2 = Char.IsLetterOrDigit(s2, 0);

                if (isLetterOrDigit1 == true && isLetterOrDigit2 == false)
                    return 1;
                else if (isLetterOrDigit1 != true && isLetterOrDigit2 == true)
                    return -1;
                else
                {
                    int i1 = 0, i2 = 0;
                    int result = 0;
                    do
                    {
                        bool isDigit1 = Char.IsDigit(s1, i1);
                        bool isDigit2 = Char.IsDigit(s2, i2);

                        // When neither character is a digit, two letters compare
                        // case-insensitively and two non-letters compare by character code; a
                        // non-letter sorts before a letter.
                        if (!isDigit1 && !isDigit2)
                        {
                            bool isLetter1 = Char.IsLetter(s1, i1);
                            bool isLetter2 = Char.IsLetter(s2, i2);
                            if ((isLetter1 && isLetter2) || (!isLetter1 && !isLetter2))
                            {
                                result = isLetter1 && isLetter2
                                    ? Char.ToLower(s1[i1]).CompareTo(Char.ToLower(s2[i2])) :
                                    s1[i1].CompareTo(s2[i2]);

                                if (result != 0)
                                    return result;
                            }
                            else if (!isLetter1 || isLetter2)
                                return -1;
                            else if (isLetter1 && !isLetter2)
                                return 1;
                        }
                        else if (isDigit1 && isDigit2)
                        {
                            // When both characters are digits, the whole numeric runs are
                            // compared, and i1 and i2 come back on each run's last digit so that
                            // the increment below moves past them. A digit sorts before a
                            // non-digit.
                            result = CompareNum(s1, ref i1, s2, ref i2);
                            if (result != 0)
                                return result;
                        }
                        else if (isDigit1)
                            return -1;
                        else if (isDigit2)
                            return 1;

                        i1++; i2++;

                        // A string that runs out first sorts before the longer one, and strings
                        // that end together compare equal.
                        if ((i1 >= s1.Length) && (i2 >= s2.Length))
                            return 0;
                        else if (i1 >= s1.Length)
                            return -1;
                        else if (i2 >= s2.Length)
                            return 1;
                    }
                    while (true);
                }
            }
        }

        /// <summary>
        /// A number with more digits after its leading zeros is larger, and numbers of equal length
        /// compare digit by digit. When the values are equal, the run with more leading zeros sorts
        /// first: "a007" against "a7" gives (1).CompareTo(3) = -1.
        /// </summary>
        private static int CompareNum(string s1, ref int i1, string s2, ref int i2)
        {
            int nzStart1 = i1, nzStart2 = i2;
            int end1 = i1, end2 = i2;
            ScanNumEnd(s1, i1, ref end1, ref nzStart1);
            ScanNumEnd(s2, i2, ref end2, ref nzStart2);
            int start1 = i1;
            i1 = end1 - 1;
            int start2 = i2;
            i2 = end2 - 1;

            int nzLength1 = end1 - nzStart1;
            int nzLength2 = end2 - nzStart2;
            if (nzLength1 < nzLength2)
                return -1;
            else if (nzLength1 > nzLength2)
                return 1;
            else
                for (int j1 = nzStart1, j2 = nzStart2; j1 <= i1; j1++, j2++)
                {
                    int result = s1[j1].CompareTo(s2[j2]);
                    if (result != 0)
                        return result;
                }
            return (end2 - start2).CompareTo(end1 - start1);
        }

        /// <summary>
        /// Sets end one past the last digit of the run that begins at start, and sets nzStart at
        /// the run's first non-zero digit. For a run of only zeros, nzStart equals end, which gives
        /// a zero-length value. Stopping at the end of the string keeps Char.IsDigit in range.
        /// </summary>
        private static void ScanNumEnd(string s, int start, ref int end, ref int nzStart)
        {
            nzStart = start;
            end = start;
            bool countZeros = true;
            while (Char.IsDigit(s, end))
            {
                if (countZeros && s[end].Equals('0'))
                    nzStart++;
                else countZeros = false;
                end++;
                if (end >= s.Length) break;
            }
            return;
        }
    }
}
