using System;

namespace AppsInventory
{
    /// <summary>
    /// CSS styles enumerator
    /// </summary>
    public enum SummaryCssStyles : int
    {
        /// <summary>
        /// White background color to remove the gray color of table and tr 
        /// and set three columns are "hr"
        /// </summary>
        NoStyleAff = 0,
        /// <summary>
        /// White background color to remove the gray color of table and tr 
        /// and set two "hr" cols are Application and Version
        /// </summary>
        NoStyleName = 1,
        /// <summary>
        /// White background color to remove the gray color of table and tr 
        /// and set two "hr" cols are Applcation and Publisher
        /// </summary>
        NoStylePub = 2,
        /// <summary>
        /// White background color to remove the gray color of table and tr 
        /// and set two "hr" cols are Application and Inauthorized
        /// </summary>
        NoStyleUath = 3,
        /// <summary>
        /// White background color to remove the gray color of table and tr 
        /// and set two "hr" cols are Application and Version
        /// </summary>
        NoStyleVer = 4,
        /// <summary>
        /// Alingn text to center.
        /// </summary>
        EmptyStyle = 5,
        /// <summary>
        /// Font color orange.
        /// </summary>
        ValueStyle = 6
    }
}
