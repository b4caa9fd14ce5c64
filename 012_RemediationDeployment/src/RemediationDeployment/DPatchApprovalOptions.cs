/*
 * When the dialog is built, a new AutoremediationConfigClass supplies the two auto-approve flags,
 * which fill the check boxes. On OK, a second instance receives both flags and saves them. The
 * values are the strings "1" and "0". Cancel only carries DialogResult.Cancel, so it closes the
 * dialog without writing anything.
 */
namespace RemediationDeployment
{
    using CRMIMODULELib;
    using NorveRio;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Advanced options of patch approval: whether patches and service packs are approved
    /// automatically as they become available. They are kept in the autoremediation config, where
    /// the page reads them back on its next load.
    /// </summary>
    public class DPatchApprovalOptions : Form
    {
        /// <summary>
        /// The page that opened the dialog.
        /// </summary>
        public CPatchApproval parent;

        public DPatchApprovalOptions()
        {
            this.InitializeComponent();
            AutoremediationConfig config = new AutoremediationConfigClass();
            string value;
            config.GetProperty("AutoApprovePatches", out value);
            // Only the exact string "1" checks the box; any other value, or null, leaves it clear.
            this.chkAutoApprovePatches.Checked = value == "1";
            config.GetProperty("AutoApproveServicePacks", out value);
            this.chkAutoApproveSPs.Checked = value == "1";
        }

        /// <summary>
        /// Saves both options and closes with OK, so the page reloads its list.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                AutoremediationConfig config = new AutoremediationConfigClass();
                config.SetProperty("AutoApprovePatches", this.chkAutoApprovePatches.Checked ? "1" : "0");
                config.SetProperty("AutoApproveServicePacks", this.chkAutoApproveSPs.Checked ? "1" : "0");
                config.SaveConfig();
            }
            catch (Exception exception)
            {
                // A failure is only logged, and the dialog still closes with OK below, even when
                // nothing was saved.
                LANDETROLog.LogError("Exception caught: {0}", exception.Message);
            }
            // btnOk has no DialogResult of its own, so this assignment is what closes the modal
            // dialog; without it, OK would save and leave the dialog open.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.chkAutoApprovePatches = new System.Windows.Forms.CheckBox();
            this.chkAutoApproveSPs = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.chkAutoApprovePatches.AutoSize = true;
            this.chkAutoApprovePatches.Location = new System.Drawing.Point(16, 16);
            this.chkAutoApprovePatches.Name = "chkAutoApprovePatches";
            this.chkAutoApprovePatches.Text = "Auto-approve all patches as they become available";
            this.chkAutoApproveSPs.AutoSize = true;
            this.chkAutoApproveSPs.Location = new System.Drawing.Point(16, 44);
            this.chkAutoApproveSPs.Name = "chkAutoApproveSPs";
            this.chkAutoApproveSPs.Text = "Auto-approve all service packs as they become available";
            this.btnOk.Location = new System.Drawing.Point(232, 84);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.chkAutoApprovePatches);
            this.Controls.Add(this.chkAutoApproveSPs);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DPatchApprovalOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkAutoApprovePatches;
        private System.Windows.Forms.CheckBox chkAutoApproveSPs;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
