/*
 * Declares a private struct nested in the UpdatesHistory page control that groups five public
 * integer progress fields, each defaulting to zero.
 */
using System.Windows.Forms;
using GfiAppFramework;
using GfiAppFramework.UI;
using Interop.CRMIMODULELib;

namespace OpenRemoteDesktop
{
    public partial class UpdatesHistory : PageControl
    {
        private struct PROGRESSDATASTRUCT
        {
            public int nProgress;
            public int nItems;
            public int nScannedComp;
            public int nTotalComp;
            public int nEstimatedTime;
        }
    }
}
