/*
 * Handlers that keep one of four tiles highlighted in each of two groups, the "Progress" panels
 * and the "Page3" panels, and a resize handler that moves controls on page 1. A tile is
 * highlighted by setting its BorderColor to MainColor and its BackColor2 to a light grey, and
 * cleared by setting both to white. The BorderColor is the only record of which tile is
 * highlighted, so the Enter handlers read it to decide whether anything must be repainted. The
 * Leave handlers and panelPage3_MouseEnter clear tiles without that check, so after they run the
 * next Enter handler finds no MainColor and highlights again. Every colour change is followed by
 * Refresh, which invalidates the panel and redraws it at once rather than waiting for the next
 * paint pass.
 */
using System;
using System.Windows.Forms;
using LandetroAppFramework.UI;
using System.Drawing;

namespace OpenRemoteDesktop
{
    public partial class UpdatesHistory : PageControl
    {
        #region Private methods
        /// <summary>
        /// If the NewScan tile already has MainColor, the group is taken to be in the right state
        /// already and all four repaints are skipped. Otherwise the tile is highlighted again,
        /// which happens after a Leave handler has reset it to white.
        /// </summary>
        private void btnProgressNewScan_Enter(object sender, EventArgs e)
        {
            if (customPanelProgressNewScan.BorderColor != MainColor)
            {
                // The other tiles are reset to white in both properties, so once this handler
                // runs, NewScan is the only tile of the four Progress panels that carries
                // MainColor.
                customPanelProgressAnalize.BorderColor = Color.White;
                customPanelProgressAnalize.BackColor2 = Color.White;
                customPanelProgressAnalize.Refresh();
               
                customPanelProgressRemediate.BorderColor = Color.White;
                customPanelProgressRemediate.BackColor2 = Color.White;
                customPanelProgressRemediate.Refresh();
                
                customPanelProgressNewScan.BorderColor = MainColor;
                // The same light grey (242, 242, 237) is used as BackColor2 for every highlighted
                // tile in both groups, and BackColor2 goes back to white whenever the border does.
                customPanelProgressNewScan.BackColor2 = Color.FromArgb(242, 242, 237);
                customPanelProgressNewScan.Refresh();
                
                customPanelProgressChangeSettings.BorderColor = Color.White;
                customPanelProgressChangeSettings.BackColor2 = Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// Same pattern as the NewScan handler, with ChangeSettings as the highlighted tile. The
        /// guard reads ChangeSettings' own border, so a second call in a row repaints nothing.
        /// </summary>
        private void btnProgressChangeSettings_Enter(object sender, EventArgs e)
        {
            if (customPanelProgressChangeSettings.BorderColor != MainColor)
            {
                customPanelProgressAnalize.BorderColor = Color.White;
                customPanelProgressAnalize.BackColor2 = Color.White;
                customPanelProgressAnalize.Refresh();
                
                customPanelProgressRemediate.BorderColor = Color.White;
                customPanelProgressRemediate.BackColor2 = Color.White;
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = Color.White;
                customPanelProgressNewScan.BackColor2 = Color.White;
                customPanelProgressNewScan.Refresh();
                
                customPanelProgressChangeSettings.BorderColor = MainColor;
                customPanelProgressChangeSettings.BackColor2 = Color.FromArgb(242, 242, 237);
                customPanelProgressChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// Leave handlers reset only their own tile and do not check its current colour. Leaving a
        /// tile that was never highlighted still costs one repaint. They do not highlight another
        /// tile, so the group can be left with none highlighted.
        /// </summary>
        private void btnProgressAnalize_Leave(object sender, EventArgs e)
        {
            customPanelProgressAnalize.BorderColor = Color.White;
            customPanelProgressAnalize.BackColor2 = Color.White;
            customPanelProgressAnalize.Refresh();
        }

        private void btnProgressRemediate_Leave(object sender, EventArgs e)
        {
            customPanelProgressRemediate.BorderColor = Color.White;
            customPanelProgressRemediate.BackColor2 = Color.White;
            customPanelProgressRemediate.Refresh();
        }

        private void btnProgressNewScan_Leave(object sender, EventArgs e)
        {
            customPanelProgressNewScan.BorderColor = Color.White;
            customPanelProgressNewScan.BackColor2 = Color.White;
            customPanelProgressNewScan.Refresh();
        }

        private void btnProgressChangeSettings_Leave(object sender, EventArgs e)
        {
            customPanelProgressChangeSettings.BorderColor = Color.White;
            customPanelProgressChangeSettings.BackColor2 = Color.White;
            customPanelProgressChangeSettings.Refresh();
        }

        /// <summary>
        /// Page3 group: same four-tile pattern as the Progress group. Here the highlighted tile is
        /// painted first and the other three are cleared after it. The end state matches because
        /// each tile gets exactly one pair of assignments.
        /// </summary>
        private void customPanelPage3Analize_MouseEnter(object sender, EventArgs e)
        {
            if (customPanelPage3Analize.BorderColor != MainColor)
            {
                customPanelPage3Analize.BorderColor = MainColor;
                customPanelPage3Analize.BackColor2 = Color.FromArgb(242, 242, 237);
                customPanelPage3Analize.Refresh();
                
                customPanelPage3Remediate.BorderColor = Color.White;
                customPanelPage3Remediate.BackColor2 = Color.White;
                customPanelPage3Remediate.Refresh();
                
                customPanelPage3NewScan.BorderColor = Color.White;
                customPanelPage3NewScan.BackColor2 = Color.White;
                customPanelPage3NewScan.Refresh();
                
                customPanelPage3ChangeSettings.BorderColor = Color.White;
                customPanelPage3ChangeSettings.BackColor2 = Color.White;
                customPanelPage3ChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// Highlights Remediate and clears Analize, NewScan and ChangeSettings. This is skipped
        /// when Remediate's border already equals MainColor.
        /// </summary>
        private void customPanelPage3Remediate_MouseEnter(object sender, EventArgs e)
        {
            if (customPanelPage3Remediate.BorderColor != MainColor)
            {
                customPanelPage3Analize.BorderColor = Color.White;
                customPanelPage3Analize.BackColor2 = Color.White;
                customPanelPage3Analize.Refresh();
                
                customPanelPage3Remediate.BorderColor = MainColor;
                customPanelPage3Remediate.BackColor2 = Color.FromArgb(242, 242, 237);
                customPanelPage3Remediate.Refresh();

                customPanelPage3NewScan.BorderColor = Color.White;
                customPanelPage3NewScan.BackColor2 = Color.White;
                customPanelPage3NewScan.Refresh();

                customPanelPage3ChangeSettings.BorderColor = Color.White;
                customPanelPage3ChangeSettings.BackColor2 = Color.White;
                customPanelPage3ChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// Highlights NewScan and clears the other three Page3 tiles. As in every Enter handler,
        /// the guard reads only this tile's border, not the others'.
        /// </summary>
        private void customPanelPage3NewScan_MouseEnter(object sender, EventArgs e)
        {
            if (customPanelPage3NewScan.BorderColor != MainColor)
            {
                customPanelPage3Analize.BorderColor = Color.White;
                customPanelPage3Analize.BackColor2 = Color.White;
                customPanelPage3Analize.Refresh();
                
                customPanelPage3Remediate.BorderColor = Color.White;
                customPanelPage3Remediate.BackColor2 = Color.White;
                customPanelPage3Remediate.Refresh();
                
                customPanelPage3NewScan.BorderColor = MainColor;
                customPanelPage3NewScan.BackColor2 = Color.FromArgb(242, 242, 237);
                customPanelPage3NewScan.Refresh();

                customPanelPage3ChangeSettings.BorderColor = Color.White;
                customPanelPage3ChangeSettings.BackColor2 = Color.White;
                customPanelPage3ChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// Highlights ChangeSettings and clears the other three Page3 tiles. A repeated call while
        /// ChangeSettings is still highlighted does nothing.
        /// </summary>
        private void customPanelPage3ChangeSettings_MouseEnter(object sender, EventArgs e)
        {
            if (customPanelPage3ChangeSettings.BorderColor != MainColor)
            {
                customPanelPage3Analize.BorderColor = Color.White;
                customPanelPage3Analize.BackColor2 = Color.White;
                customPanelPage3Analize.Refresh();
                
                customPanelPage3Remediate.BorderColor = Color.White;
                customPanelPage3Remediate.BackColor2 = Color.White;
                customPanelPage3Remediate.Refresh();
                
                customPanelPage3NewScan.BorderColor = Color.White;
                customPanelPage3NewScan.BackColor2 = Color.White;
                customPanelPage3NewScan.Refresh();
                
                customPanelPage3ChangeSettings.BorderColor = MainColor;
                customPanelPage3ChangeSettings.BackColor2 = Color.FromArgb(242, 242, 237);
                customPanelPage3ChangeSettings.Refresh();
            }
        }

        /// <summary>
        /// Clears the Analize tile of the Page3 group. After this, its border is white, so the next
        /// customPanelPage3Analize_MouseEnter passes its guard and repaints.
        /// </summary>
        private void btnPage3Analize_Leave(object sender, EventArgs e)
        {
            customPanelPage3Analize.BorderColor = Color.White;
            customPanelPage3Analize.BackColor2 = Color.White;
            customPanelPage3Analize.Refresh();
        }

        private void btnPage3Remediate_Leave(object sender, EventArgs e)
        {
            customPanelPage3Remediate.BorderColor = Color.White;
            customPanelPage3Remediate.BackColor2 = Color.White;
            customPanelPage3Remediate.Refresh();
        }

        private void btnPage3NewScan_Leave(object sender, EventArgs e)
        {
            customPanelPage3NewScan.BorderColor = Color.White;
            customPanelPage3NewScan.BackColor2 = Color.White;
            customPanelPage3NewScan.Refresh();
        }

        private void btnPage3ChangeSettings_Leave(object sender, EventArgs e)
        {
            customPanelPage3ChangeSettings.BorderColor = Color.White;
            customPanelPage3ChangeSettings.BackColor2 = Color.White;
            customPanelPage3ChangeSettings.Refresh();
        }

        /// <summary>
        /// Clears all four Page3 tiles at once, with no guard. All four are refreshed even when
        /// none was highlighted. This leaves every Page3 guard open for the next tile handler.
        /// </summary>
        private void panelPage3_MouseEnter(object sender, EventArgs e)
        {
            customPanelPage3Analize.BorderColor = Color.White;
            customPanelPage3Analize.BackColor2 = Color.White;
            customPanelPage3Analize.Refresh();

            customPanelPage3Remediate.BorderColor = Color.White;
            customPanelPage3Remediate.BackColor2 = Color.White;
            customPanelPage3Remediate.Refresh();

            customPanelPage3NewScan.BorderColor = Color.White;
            customPanelPage3NewScan.BackColor2 = Color.White;
            customPanelPage3NewScan.Refresh();

            customPanelPage3ChangeSettings.BorderColor = Color.White;
            customPanelPage3ChangeSettings.BackColor2 = Color.White;
            customPanelPage3ChangeSettings.Refresh();
        }

        private void panel3_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the two image/label pairs at a fixed distance from the bottom of panelPage1 once
        /// the panel grows past its base height.
        /// </summary>
        private void panelPage1_Resize(object sender, EventArgs e)
        {
            // The extra height is added to each base Top. For example, if panelPage1 is 40 px
            // taller than c_nPanelPage1Height, each image ends at c_nHelpMeChooseImgTop + 40 and
            // each label at c_nHelpMeChooseLabelTop + 40.
            if (panelPage1.Height > c_nPanelPage1Height)
            {
                imgHelpMeChoose.Top = c_nHelpMeChooseImgTop + (panelPage1.Height - c_nPanelPage1Height);
                lblHelpMeChoose.Top = c_nHelpMeChooseLabelTop + (panelPage1.Height - c_nPanelPage1Height);

                // pictureBoxDefaultSettings and linkLabelModifyDefaultSettings use the same base
                // constants as imgHelpMeChoose and lblHelpMeChoose, so both pairs always share the
                // same Top values.
                pictureBoxDefaultSettings.Top = c_nHelpMeChooseImgTop + (panelPage1.Height - c_nPanelPage1Height);
                linkLabelModifyDefaultSettings.Top = c_nHelpMeChooseLabelTop + (panelPage1.Height - c_nPanelPage1Height);
            }
            else
            {
                // At or below the base height, the controls return to their base tops instead of
                // moving up. A shrinking panel therefore never places them above those positions.
                imgHelpMeChoose.Top = c_nHelpMeChooseImgTop;
                lblHelpMeChoose.Top = c_nHelpMeChooseLabelTop;

                pictureBoxDefaultSettings.Top = c_nHelpMeChooseImgTop;
                linkLabelModifyDefaultSettings.Top = c_nHelpMeChooseLabelTop;
            }
        }
        #endregion Private methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the explicit path (disposing is true)
            // and only when it exists. On the finalizer path, managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in every case, after the container, so PageControl can release its
            // own resources whichever path was taken.
            base.Dispose(disposing);
        }
    }
}
