using System.Collections;
using System.Windows.Forms;

namespace OpenRemoteDesktop
{
    /// <summary>
    /// Sorts the rows of a ListView by the text of one column, whole numbers by value.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private NumberCaseInsensitiveComparer ObjectCompare = new NumberCaseInsensitiveComparer();

        /// <summary>
        /// The column to sort by.
        /// </summary>
        public int SortColumn = 0;

        /// <summary>
        /// The order; None leaves the rows as they are.
        /// </summary>
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            int compareResult = ObjectCompare.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text);

            if (Order == SortOrder.Ascending)
                return compareResult;
            if (Order == SortOrder.Descending)
                return -compareResult;
            return 0;
        }
    }
}
