/*
 * Designer-built fixed dialog showing a picture and an AutoLinkLabel message, with position, size
 * and text loaded from the form's resources rather than set in code.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace OpenRemoteDesktop
{
    public class frmRDPCError : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-held components only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CommonUtils.AutoLinkLabel lblConnectionErrorMessage;
        /// <summary>
        /// ApplyResources copies the stored property values from the form's resources onto each
        /// control and the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRDPCError));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblConnectionErrorMessage = new CommonUtils.AutoLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblConnectionErrorMessage
            // 
            this.lblConnectionErrorMessage.AccessibleDescription = null;
            this.lblConnectionErrorMessage.AccessibleName = null;
            resources.ApplyResources(this.lblConnectionErrorMessage, "lblConnectionErrorMessage");
            this.lblConnectionErrorMessage.Font = null;
            this.lblConnectionErrorMessage.Name = "lblConnectionErrorMessage";
            this.lblConnectionErrorMessage.TabStop = true;
            this.lblConnectionErrorMessage.UseCompatibleTextRendering = true;
            // 
            // frmRDPCError
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblConnectionErrorMessage);
            this.Controls.Add(this.pictureBox1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "frmRDPCError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        public frmRDPCError() : base()
        {
            // Builds every control before the form can be shown.
            InitializeComponent();
        }
    }
}
