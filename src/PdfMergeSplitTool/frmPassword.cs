/*
 * Prompts for a PDF's password. The constructor shows the given path in lblFile, and txtPassword
 * masks what is typed. Callers read the public text box and check box after OK or Cancel, whose
 * DialogResult closes the form.
 */
namespace PdfMergeSplitTool
{
	using System.Windows.Forms;
	using App.Diagnostics;

	/// <summary>
	/// Asks for the password of a protected PDF.
	/// </summary>
	public class frmPassword : CustomForm
	{
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblPassword;
		public System.Windows.Forms.TextBox txtPassword;
		public System.Windows.Forms.CheckBox chkPassword;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public frmPassword(string path)
		{
			InitializeComponent();
			lblFile.Text = path;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.chkPassword = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.AutoEllipsis = true;
			this.lblFile.BackColor = System.Drawing.Color.Transparent;
			this.lblFile.Location = new System.Drawing.Point(12, 12);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(380, 20);
			// 
			// lblPassword
			// 
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblPassword.Location = new System.Drawing.Point(12, 42);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(80, 20);
			this.lblPassword.Text = "Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(96, 40);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(296, 20);
			this.txtPassword.TabIndex = 0;
			// 
			// chkPassword
			// 
			this.chkPassword.BackColor = System.Drawing.Color.Transparent;
			this.chkPassword.Location = new System.Drawing.Point(96, 68);
			this.chkPassword.Name = "chkPassword";
			this.chkPassword.Size = new System.Drawing.Size(296, 20);
			this.chkPassword.TabIndex = 1;
			this.chkPassword.Text = "Use this password for the other files too";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Image = AppResources.check;
			this.btnOk.Location = new System.Drawing.Point(236, 100);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 26);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = AppResources.exit1;
			this.btnCancel.Location = new System.Drawing.Point(317, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// frmPassword
			// 
			this.ClientSize = new System.Drawing.Size(404, 138);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.chkPassword);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPassword";
			this.Text = "Password";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
