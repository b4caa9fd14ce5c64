using System;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace OpenRemoteDesktop
{
    /// <summary>
    /// Extends the CaseInsensitiveComparer class for values that are numeric
    /// </summary>
    public class NumberCaseInsensitiveComparer : System.Collections.CaseInsensitiveComparer
    {
        public NumberCaseInsensitiveComparer()
        {
        }
        
        /// <summary>
        /// Performs a case-insensitive comparison of two objects of the same type and returns a value indicating whether one is less than, equal to, or greater than the other.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>A signed integer that indicates the relative values of a and b</returns>
        new public int Compare(Object x, Object y)
        {
            // Only when both are digit-only strings do they compare as integers, so "9" sorts
            // before "10". A digit string beyond Int32 range makes Convert.ToInt32 throw.
            if (x is System.String && IsWholeNumber((string)x) && y is System.String && IsWholeNumber((string)y))
            {
                return base.Compare(Convert.ToInt32(x), Convert.ToInt32(y));
            }
            else
            {
                return base.Compare(x, y);
            }
        }

        /// <summary>
        /// An empty string, a sign or a decimal point fails this test, so "-5" and "1.5" compare as
        /// text.
        /// </summary>
        private bool IsWholeNumber(string strNumber)
        {
            Regex objNotWholePattern = new Regex("[^0-9]");
            return strNumber.Length > 0 && !objNotWholePattern.IsMatch(strNumber);
        }
    }
}
