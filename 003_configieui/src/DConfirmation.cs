/*
 * Asks how to settle one import conflict. Each button stores its action in DialogResultEx and
 * closes the dialog with OK. The caller sets InfoMessage and QuestionMessage before showing the
 * dialog, then reads ApplyToAll.
 */
using System;
using System.Windows.Forms;

namespace configieui
{
	/// <summary>
	/// Asked when an imported item already exists: merge with it, keep the existing one, add the
	/// imported one as new, or add it under another name; "apply to all" reuses the answer for the
	/// conflicts that follow.
	/// </summary>
	public class DConfirmation : Form
	{
		public Button btnMerge;
		public Button btnAutoRename;
		private Button btnKeepExisting;
		private Button btnAddNew;
		private Label lblInfo;
		private Label lblQuestion;
		private CheckBox chkApplyToAll;

		/// <summary>The answer; KeepExisting when the dialog is closed without one.</summary>
		public ActionType DialogResultEx = ActionType.KeepExisting;

		public DConfirmation()
		{
			InitializeComponent();
		}

		public string InfoMessage
		{
			set { lblInfo.Text = value; }
		}

		public string QuestionMessage
		{
			set { lblQuestion.Text = value; }
		}

		public bool ApplyToAll
		{
			get { return chkApplyToAll.Checked; }
		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog. Closing it any other way leaves
		/// DialogResultEx at KeepExisting and DialogResult not OK.
		/// </summary>
		private void Answer(ActionType action)
		{
			DialogResultEx = action;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblQuestion = new System.Windows.Forms.Label();
			this.btnMerge = new System.Windows.Forms.Button();
			this.btnKeepExisting = new System.Windows.Forms.Button();
			this.btnAddNew = new System.Windows.Forms.Button();
			this.btnAutoRename = new System.Windows.Forms.Button();
			this.chkApplyToAll = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.lblInfo.Location = new System.Drawing.Point(12, 12);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(436, 48);
			this.lblQuestion.Location = new System.Drawing.Point(12, 64);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(436, 20);
			this.btnMerge.Location = new System.Drawing.Point(12, 92);
			this.btnMerge.Name = "btnMerge";
			this.btnMerge.Size = new System.Drawing.Size(104, 23);
			this.btnMerge.Text = "&Merge";
			this.btnMerge.Click += delegate { Answer(ActionType.Merge); };
			this.btnKeepExisting.Location = new System.Drawing.Point(122, 92);
			this.btnKeepExisting.Name = "btnKeepExisting";
			this.btnKeepExisting.Size = new System.Drawing.Size(104, 23);
			this.btnKeepExisting.Text = "&Keep existing";
			this.btnKeepExisting.Click += delegate { Answer(ActionType.KeepExisting); };
			this.btnAddNew.Location = new System.Drawing.Point(232, 92);
			this.btnAddNew.Name = "btnAddNew";
			this.btnAddNew.Size = new System.Drawing.Size(104, 23);
			this.btnAddNew.Text = "&Add new";
			this.btnAddNew.Click += delegate { Answer(ActionType.AddNew); };
			this.btnAutoRename.Location = new System.Drawing.Point(342, 92);
			this.btnAutoRename.Name = "btnAutoRename";
			this.btnAutoRename.Size = new System.Drawing.Size(104, 23);
			this.btnAutoRename.Text = "&Rename";
			this.btnAutoRename.Click += delegate { Answer(ActionType.Rename); };
			this.chkApplyToAll.AutoSize = true;
			this.chkApplyToAll.Location = new System.Drawing.Point(12, 126);
			this.chkApplyToAll.Name = "chkApplyToAll";
			this.chkApplyToAll.Text = "Apply to &all";
			this.ClientSize = new System.Drawing.Size(460, 156);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblQuestion);
			this.Controls.Add(this.btnMerge);
			this.Controls.Add(this.btnKeepExisting);
			this.Controls.Add(this.btnAddNew);
			this.Controls.Add(this.btnAutoRename);
			this.Controls.Add(this.chkApplyToAll);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DConfirmation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
