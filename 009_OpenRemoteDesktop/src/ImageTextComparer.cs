/*
 * Sorts ListView items first by their ImageIndex and then, when the indexes are equal, by their
 * Text using the number-aware comparer, so items that share an icon stay grouped and are ordered
 * within the group.
 */
using System.Collections;
using System.Windows.Forms;

namespace OpenRemoteDesktop
{
    public class ImageTextComparer : IComparer
    {
        /// <summary>
        /// Typed as NumberCaseInsensitiveComparer rather than a base type because its Compare hides
        /// the base method with new, so only calls through this type take the numeric path.
        /// </summary>
        private NumberCaseInsensitiveComparer ObjectCompare;

        public ImageTextComparer()
        { 
            ObjectCompare = new NumberCaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            ListViewItem TempX, TempY;
            int nX, nY;

            // The casts throw if either argument is not a ListViewItem.
            TempX = (ListViewItem)x;
            nX = TempX.ImageIndex;
            TempY = (ListViewItem)y;
            nY = TempY.ImageIndex;

            // Example: indexes 1 and 1 with texts "10" and "9" fall through to the text
            // comparison, which compares them as 10 and 9, so "9" sorts first.
            if (nX < nY)
                return -1; 
            if (nX == nY)
                return ObjectCompare.Compare(TempX.Text, TempY.Text);

            // nX > nY
            return 1; 
        }
    }
}
