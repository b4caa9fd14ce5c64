/*
 * Builds a fixed-size dialog entirely in code: the constructor sets the form's style, lays out
 * five captioned rows and two check boxes, then adds the OK and Cancel buttons. The input controls
 * are public fields, so the code that shows the dialog reads them directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OpenRemoteDesktop
{
    /// <summary>
    /// Asks for the computer, the credentials and the settings of a new remote desktop connection;
    /// OK connects.
    /// </summary>
    public class frmNewConnection : Form
    {
        public TextBox txtMachineName = new TextBox();
        public TextBox txtDomainName = new TextBox();
        public TextBox txtUserName = new TextBox();
        public TextBox txtPassword = new TextBox();
        public ComboBox cmbColorDepth = new ComboBox();
        public CheckBox chkShareDiskDrives = new CheckBox();
        public CheckBox chkSharePrinters = new CheckBox();

        public frmNewConnection()
        {
            Text = "New Connection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 250);
            // Shows the system's masking character in place of the typed password.
            txtPassword.UseSystemPasswordChar = true;
            // With DropDownList the user can only pick one of the list's items and can never type
            // a value.
            cmbColorDepth.DropDownStyle = ComboBoxStyle.DropDownList;
            chkShareDiskDrives.Text = "Share disk drives";
            chkSharePrinters.Text = "Share printers";

            // The rows sit 30 pixels apart, from 12 to 132. AddRow puts each caption at x 12 and
            // its field at x 110.
            AddRow("Computer:", txtMachineName, 12);
            AddRow("Domain:", txtDomainName, 42);
            AddRow("User name:", txtUserName, 72);
            AddRow("Password:", txtPassword, 102);
            AddRow("Colors:", cmbColorDepth, 132);
            // The check boxes continue the field column at x 110, below the last row's field,
            // which ends at 132 + 22 = 154.
            chkShareDiskDrives.SetBounds(110, 162, 230, 22);
            chkSharePrinters.SetBounds(110, 186, 230, 22);
            Controls.Add(chkShareDiskDrives);
            Controls.Add(chkSharePrinters);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            // Each button carries a DialogResult, so a click closes the modal dialog with that
            // result and no click handlers are needed.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(184, 216, 80, 26);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(270, 216, 80, 26);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // Enter presses OK and Esc presses Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void AddRow(string caption, Control field, int top)
        {
            Label label = new Label();
            label.Text = caption;
            // The caption sits 3 pixels below its field's top, so its text lines up with the text
            // in the 22-pixel field. Its 95-pixel width ends at x 107, just left of the field at x
            // 110.
            label.SetBounds(12, top + 3, 95, 20);
            field.SetBounds(110, top, 238, 22);
            Controls.Add(label);
            Controls.Add(field);
        }
    }
}
