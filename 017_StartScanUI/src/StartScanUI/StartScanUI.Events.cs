namespace StartScanUI
{
    partial class StartScanUI
    {
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnPage3ChangeSettings_Leave(object sender, System.EventArgs e)
        {
            customPanelPage3ChangeSettings.BorderColor = System.Drawing.Color.White;
            customPanelPage3ChangeSettings.BackColor2 = System.Drawing.Color.White;
            customPanelPage3ChangeSettings.Refresh();
        }

        private void panelPage3_MouseEnter(object sender, System.EventArgs e)
        {
            customPanelPage3Analize.BorderColor = System.Drawing.Color.White;
            customPanelPage3Analize.BackColor2 = System.Drawing.Color.White;
            customPanelPage3Analize.Refresh();
            customPanelPage3Remediate.BorderColor = System.Drawing.Color.White;
            customPanelPage3Remediate.BackColor2 = System.Drawing.Color.White;
            customPanelPage3Remediate.Refresh();
            customPanelPage3NewScan.BorderColor = System.Drawing.Color.White;
            customPanelPage3NewScan.BackColor2 = System.Drawing.Color.White;
            customPanelPage3NewScan.Refresh();
            customPanelPage3ChangeSettings.BorderColor = System.Drawing.Color.White;
            customPanelPage3ChangeSettings.BackColor2 = System.Drawing.Color.White;
            customPanelPage3ChangeSettings.Refresh();
        }

        private void panel3_Resize(object sender, System.EventArgs e)
        {
        }

        private void panelPage1_Resize(object sender, System.EventArgs e)
        {
            if (panelPage1.Height > c_nPanelPage1Height)
            {
                imgHelpMeChoose.Top = c_nHelpMeChooseImgTop + (this.panelPage1.Height - c_nPanelPage1Height);
                lblHelpMeChoose.Top = c_nHelpMeChooseLabelTop + (this.panelPage1.Height - c_nPanelPage1Height);
                pictureBoxDefaultSettings.Top = c_nHelpMeChooseImgTop + (this.panelPage1.Height - c_nPanelPage1Height);
                linkLabelModifyDefaultSettings.Top = c_nHelpMeChooseLabelTop + (this.panelPage1.Height - c_nPanelPage1Height);
            }
            else
            {
                imgHelpMeChoose.Top = c_nHelpMeChooseImgTop;
                lblHelpMeChoose.Top = c_nHelpMeChooseLabelTop;
                pictureBoxDefaultSettings.Top = c_nHelpMeChooseImgTop;
                linkLabelModifyDefaultSettings.Top = c_nHelpMeChooseLabelTop;
            }
        }

        private void actionLinkLabelFAQ_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Utils.HelpLauncher.Launch(this, IDS_FAQ_TopicID);
        }

        private void lblLinkCustomScan_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

        }

        private void lblLinkScheduleScan_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void CustomPanelScanFullLocal_MouseEnter(object sender, System.EventArgs e)
        {
            if(CustomPanelScanFullLocal.BorderColor != MainColor)
            {
                CustomPanelScanFullLocal.BorderColor = MainColor;
                CustomPanelScanFullLocal.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                CustomPanelScanFullLocal.Refresh();

                if(CustomPanelScanQuickLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanQuickLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.Refresh();
                }

                if(customPanelQuickScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelQuickScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.Refresh();
                }

                if(customPanelFullScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelFullScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.Refresh();
                }

                if(customPanelLaunchCustomScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.Refresh();
                }
                
                if(customPanelSetupScheduleScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.Refresh();
                }
            }
        }

        private void btnScanFullThisComputer_Click(object sender, System.EventArgs e)
        {
            CallSecurityScannerUI(ACTION_SCAN_LOCAL);
        }

        private void btnScanFullThisComputer_Enter(object sender, System.EventArgs e)
        {
            if (CustomPanelScanFullLocal.BorderColor != MainColor)
            {
                CustomPanelScanFullLocal.BorderColor = MainColor;
                CustomPanelScanFullLocal.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                CustomPanelScanFullLocal.Refresh();
            }
        }

        private void btnScanFullThisComputer_Leave(object sender, System.EventArgs e)
        {
            CustomPanelScanFullLocal.BorderColor = System.Drawing.Color.White;
            CustomPanelScanFullLocal.BackColor2 = System.Drawing.Color.White;
            CustomPanelScanFullLocal.Refresh();
        }

        private void CustomPanelScanFullLocal_Click(object sender, System.EventArgs e)
        {
            strDefaultProfile = Properties.Resources.IDS_FullScan;
            CallSecurityScannerUI(ACTION_CHANGE_DEFAULT_PROFILE);
            CallSecurityScannerUI(ACTION_SCAN_LOCAL);
        }

        private void customPanelFullScanEntireNetwork_Click(object sender, System.EventArgs e)
        {
            strDefaultProfile = Properties.Resources.IDS_FullScan;
            CallSecurityScannerUI(ACTION_CHANGE_DEFAULT_PROFILE);
            CallSecurityScannerUI(ACTION_SCAN_NETWORK);
        }

        private void btnScanFullEntireNetwork_Enter(object sender, System.EventArgs e)
        {
            if (customPanelFullScanEntireNetwork.BorderColor != MainColor)
            {
                customPanelFullScanEntireNetwork.BorderColor = MainColor;
                customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelFullScanEntireNetwork.Refresh();
            }
        }

        private void btnScanFullEntireNetwork_Leave(object sender, System.EventArgs e)
        {
            customPanelFullScanEntireNetwork.BorderColor = System.Drawing.Color.White;
            customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
            customPanelFullScanEntireNetwork.Refresh();
        }

        private void customPanelFullScanEntireNetwork_MouseEnter(object sender, System.EventArgs e)
        {
            if (customPanelFullScanEntireNetwork.BorderColor != MainColor)
            {
                customPanelFullScanEntireNetwork.BorderColor = MainColor;
                customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelFullScanEntireNetwork.Refresh();

                if (CustomPanelScanQuickLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanQuickLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.Refresh();
                }

                if (CustomPanelScanFullLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanFullLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.Refresh();
                }

                if (customPanelQuickScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelQuickScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.Refresh();
                }

                if (customPanelLaunchCustomScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.Refresh();
                }

                if (customPanelSetupScheduleScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.Refresh();
                }
            }
        }

        private void CustomPanelScanQuickLocal_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void lblQuickScanLink_Click(object sender, System.EventArgs e)
        {
            CallSecurityScannerUI(ACTION_QUICK_SCAN);
        }

        private void btnQuickScan_Enter(object sender, System.EventArgs e)
        {
            if (customPanelQuickScan.BorderColor != MainColor)
            {
                customPanelQuickScan.BorderColor = MainColor;
                customPanelQuickScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelQuickScan.Refresh();

                if (CustomPanelScanQuickLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanQuickLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.Refresh();
                }

                if (customPanelLaunchCustomScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.Refresh();
                }

                if (CustomPanelScanFullLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanFullLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.Refresh();
                }

                if (customPanelQuickScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelQuickScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.Refresh();
                }

                if (customPanelFullScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelFullScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.Refresh();
                }

                if (customPanelSetupScheduleScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.Refresh();
                }
            }
        }

        private void customPanelQuickScan_MouseEnter(object sender, System.EventArgs e)
        {
            if (customPanelQuickScan.BorderColor != MainColor)
            {
                customPanelQuickScan.BorderColor = MainColor;
                customPanelQuickScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelQuickScan.Refresh();
                
                if(customPanelFullScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelFullScan.BorderColor = System.Drawing.Color.White;
                    customPanelFullScan.BackColor2 = System.Drawing.Color.White;
                    customPanelFullScan.Refresh();
                }

                if (CustomPanelScanQuickLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanQuickLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.Refresh();
                }

                if (customPanelLaunchCustomScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.Refresh();
                }

                if (CustomPanelScanFullLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanFullLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.Refresh();
                }

                if (customPanelQuickScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelQuickScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.Refresh();
                }

                if (customPanelFullScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelFullScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.Refresh();
                }

                if (customPanelSetupScheduleScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.Refresh();
                }
            }
        }

        private void btnQuickScan_Leave(object sender, System.EventArgs e)
        {
            if (customPanelQuickScan.BorderColor != System.Drawing.Color.White)
            {
                customPanelQuickScan.BorderColor = System.Drawing.Color.White;
                customPanelQuickScan.BackColor2 = System.Drawing.Color.White;
                customPanelQuickScan.Refresh();
            }
        }

        private void customPanelFullScan_MouseEnter(object sender, System.EventArgs e)
        {
            if (customPanelFullScan.BorderColor != MainColor)
            {
                customPanelFullScan.BorderColor = MainColor;
                customPanelFullScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelFullScan.Refresh();

                if (customPanelQuickScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelQuickScan.BorderColor = System.Drawing.Color.White;
                    customPanelQuickScan.BackColor2 = System.Drawing.Color.White;
                    customPanelQuickScan.Refresh();
                }

                if (CustomPanelScanQuickLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanQuickLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanQuickLocal.Refresh();
                }

                if (customPanelLaunchCustomScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelLaunchCustomScan.BorderColor = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.BackColor2 = System.Drawing.Color.White;
                    customPanelLaunchCustomScan.Refresh();
                }

                if (CustomPanelScanFullLocal.BorderColor != System.Drawing.Color.White)
                {
                    CustomPanelScanFullLocal.BorderColor = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.BackColor2 = System.Drawing.Color.White;
                    CustomPanelScanFullLocal.Refresh();
                }

                if (customPanelQuickScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelQuickScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelQuickScanEntireNetwork.Refresh();
                }

                if (customPanelFullScanEntireNetwork.BorderColor != System.Drawing.Color.White)
                {
                    customPanelFullScanEntireNetwork.BorderColor = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.BackColor2 = System.Drawing.Color.White;
                    customPanelFullScanEntireNetwork.Refresh();
                }

                if (customPanelSetupScheduleScan.BorderColor != System.Drawing.Color.White)
                {
                    customPanelSetupScheduleScan.BorderColor = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.BackColor2 = System.Drawing.Color.White;
                    customPanelSetupScheduleScan.Refresh();
                }
            }
        }

        private void lblFullScanLink_Click(object sender, System.EventArgs e)
        {
            strDefaultProfile = Properties.Resources.IDS_FullScan;
            CallSecurityScannerUI(ACTION_CHANGE_DEFAULT_PROFILE);
            CallSecurityScannerUI(ACTION_FULL_SCAN);
        }

        private void btnFullScan_Enter(object sender, System.EventArgs e)
        {
            if (customPanelFullScan.BorderColor != MainColor)
            {
                customPanelFullScan.BorderColor = MainColor;
                customPanelFullScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                customPanelFullScan.Refresh();
            }
        }

        private void btnFullScan_Leave(object sender, System.EventArgs e)
        {
            if (customPanelFullScan.BorderColor != System.Drawing.Color.White)
            {
                customPanelFullScan.BorderColor = System.Drawing.Color.White;
                customPanelFullScan.BackColor2 = System.Drawing.Color.White;
                customPanelFullScan.Refresh();
            }
        }

        private void pnlStopScan_MouseEnter(object sender, System.EventArgs e)
        {
            if(pnlStopScan.BorderColor != MainColor)
            {
                pnlStopScan.BorderColor = MainColor;
                pnlStopScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                pnlStopScan.Refresh();

                customPanelProgressAnalize.BorderColor = System.Drawing.Color.White;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.White;
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = System.Drawing.Color.White;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.White;
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

        private void lblStopScan_Click(object sender, System.EventArgs e)
        {
            CallSecurityScannerUI(2);
        }

        private void btnStopS_Enter(object sender, System.EventArgs e)
        {
            if (pnlStopScan.BorderColor != MainColor)
            {
                pnlStopScan.BorderColor = MainColor;
                pnlStopScan.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 237);
                pnlStopScan.Refresh();

                customPanelProgressAnalize.BorderColor = System.Drawing.Color.White;
                customPanelProgressAnalize.BackColor2 = System.Drawing.Color.White;
                customPanelProgressAnalize.Refresh();

                customPanelProgressRemediate.BorderColor = System.Drawing.Color.White;
                customPanelProgressRemediate.BackColor2 = System.Drawing.Color.White;
                customPanelProgressRemediate.Refresh();

                customPanelProgressNewScan.BorderColor = System.Drawing.Color.White;
                customPanelProgressNewScan.BackColor2 = System.Drawing.Color.White;
                customPanelProgressNewScan.Refresh();

                customPanelProgressChangeSettings.BorderColor = System.Drawing.Color.White;
                customPanelProgressChangeSettings.BackColor2 = System.Drawing.Color.White;
                customPanelProgressChangeSettings.Refresh();
            }
        }

        private void btnStopS_Leave(object sender, System.EventArgs e)
        {
            pnlStopScan.BorderColor = System.Drawing.Color.White;
            pnlStopScan.BackColor2 = System.Drawing.Color.White;
            pnlStopScan.Refresh();
        }

        private void btnStopS_Click(object sender, System.EventArgs e)
        {
            CallSecurityScannerUI(2);
        }

        private void UpdatesHistory_Load(object sender, System.EventArgs e)
        {

        }
    }
}
