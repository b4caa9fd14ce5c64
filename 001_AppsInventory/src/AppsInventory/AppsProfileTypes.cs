using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AppsInventory
{
    /// <summary>
    /// List filling mode enumerator
    /// </summary>
    public enum ApplicationsListType : int
    {
        /// <summary>
        /// Lists unanthorized applications
        /// </summary>
        ListsUnauthorized,
        /// <summary>
        /// Lists authorized applications
        /// </summary>
        ListsAuthorized
    };

    /// <summary>
    /// Columns index enumerator.
    /// </summary>
    public enum ColumnsIndices : int
    {
            /// <summary>
            /// Name column
            /// </summary>
        Name		= 0,
            /// <summary>
            /// Version column
            /// </summary>
        Version		= 1,
            /// <summary>
            /// Publisher column
            /// </summary>
        Publisher   = 2,
            /// <summary>
            /// Unauthorized column
            /// </summary>
        Unauthorized = 3
    };
}
