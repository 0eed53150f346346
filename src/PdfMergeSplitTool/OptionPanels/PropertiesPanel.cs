/*
 * Collects title, author, subject, keywords, user and owner passwords and eight permission check
 * boxes for the output documents, all as public controls. One check box switches between typing
 * the four text properties and taking them from the source; passwords and permissions stay
 * editable either way.
 */
using System;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// Document properties, passwords and permissions of the output files.
	/// </summary>
	public class PropertiesPanel : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox chkProperties;
		public System.Windows.Forms.TextBox txtTitle;
		public System.Windows.Forms.TextBox txtAuthor;
		public System.Windows.Forms.TextBox txtSubject;
		public System.Windows.Forms.TextBox txtKeywords;
		public System.Windows.Forms.TextBox txtUserPassword;
		public System.Windows.Forms.TextBox txtOwnerPassword;
		public System.Windows.Forms.CheckBox chkAnnotations;
		public System.Windows.Forms.CheckBox chkAssembly;
		public System.Windows.Forms.CheckBox chkCopy;
		public System.Windows.Forms.CheckBox chkFormFill;
		public System.Windows.Forms.CheckBox chkHighPrinting;
		public System.Windows.Forms.CheckBox chkLowPrinting;
		public System.Windows.Forms.CheckBox chkModifyContents;
		public System.Windows.Forms.CheckBox chkScreenReaders;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblAuthor;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label lblKeywords;
		private System.Windows.Forms.Label lblUserPassword;
		private System.Windows.Forms.Label lblOwnerPassword;
		private System.Windows.Forms.GroupBox grpPermissions;

		public PropertiesPanel()
		{
			InitializeComponent();
		}

		private void chkProperties_CheckedChanged(object sender, EventArgs e)
		{
			// Checked means the properties are copied from the source, so the four boxes are
			// disabled. They start enabled because the check box starts unchecked. Password and
			// permission fields are not touched.
			bool enabled = !chkProperties.Checked;
			txtTitle.Enabled = enabled;
			txtAuthor.Enabled = enabled;
			txtSubject.Enabled = enabled;
			txtKeywords.Enabled = enabled;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.chkProperties = new System.Windows.Forms.CheckBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblAuthor = new System.Windows.Forms.Label();
			this.txtAuthor = new System.Windows.Forms.TextBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.lblKeywords = new System.Windows.Forms.Label();
			this.txtKeywords = new System.Windows.Forms.TextBox();
			this.lblUserPassword = new System.Windows.Forms.Label();
			this.txtUserPassword = new System.Windows.Forms.TextBox();
			this.lblOwnerPassword = new System.Windows.Forms.Label();
			this.txtOwnerPassword = new System.Windows.Forms.TextBox();
			this.grpPermissions = new System.Windows.Forms.GroupBox();
			this.chkAnnotations = new System.Windows.Forms.CheckBox();
			this.chkAssembly = new System.Windows.Forms.CheckBox();
			this.chkCopy = new System.Windows.Forms.CheckBox();
			this.chkFormFill = new System.Windows.Forms.CheckBox();
			this.chkHighPrinting = new System.Windows.Forms.CheckBox();
			this.chkLowPrinting = new System.Windows.Forms.CheckBox();
			this.chkModifyContents = new System.Windows.Forms.CheckBox();
			this.chkScreenReaders = new System.Windows.Forms.CheckBox();
			this.grpPermissions.SuspendLayout();
			this.SuspendLayout();
			this.chkProperties.Location = new System.Drawing.Point(12, 10);
			this.chkProperties.Name = "chkProperties";
			this.chkProperties.Size = new System.Drawing.Size(330, 20);
			this.chkProperties.TabIndex = 0;
			this.chkProperties.Text = "Copy properties from the source document";
			this.chkProperties.CheckedChanged += new System.EventHandler(this.chkProperties_CheckedChanged);
			this.lblTitle.Location = new System.Drawing.Point(12, 40);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(90, 16);
			this.lblTitle.Text = "Title:";
			this.txtTitle.Location = new System.Drawing.Point(105, 37);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(335, 20);
			this.txtTitle.TabIndex = 1;
			this.lblAuthor.Location = new System.Drawing.Point(12, 66);
			this.lblAuthor.Name = "lblAuthor";
			this.lblAuthor.Size = new System.Drawing.Size(90, 16);
			this.lblAuthor.Text = "Author:";
			this.txtAuthor.Location = new System.Drawing.Point(105, 63);
			this.txtAuthor.Name = "txtAuthor";
			this.txtAuthor.Size = new System.Drawing.Size(335, 20);
			this.txtAuthor.TabIndex = 2;
			this.lblSubject.Location = new System.Drawing.Point(12, 92);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(90, 16);
			this.lblSubject.Text = "Subject:";
			this.txtSubject.Location = new System.Drawing.Point(105, 89);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(335, 20);
			this.txtSubject.TabIndex = 3;
			this.lblKeywords.Location = new System.Drawing.Point(12, 118);
			this.lblKeywords.Name = "lblKeywords";
			this.lblKeywords.Size = new System.Drawing.Size(90, 16);
			this.lblKeywords.Text = "Keywords:";
			this.txtKeywords.Location = new System.Drawing.Point(105, 115);
			this.txtKeywords.Name = "txtKeywords";
			this.txtKeywords.Size = new System.Drawing.Size(335, 20);
			this.txtKeywords.TabIndex = 4;
			this.lblUserPassword.Location = new System.Drawing.Point(12, 150);
			this.lblUserPassword.Name = "lblUserPassword";
			this.lblUserPassword.Size = new System.Drawing.Size(90, 16);
			this.lblUserPassword.Text = "User password:";
			this.txtUserPassword.Location = new System.Drawing.Point(105, 147);
			this.txtUserPassword.Name = "txtUserPassword";
			this.txtUserPassword.PasswordChar = '*';
			this.txtUserPassword.Size = new System.Drawing.Size(120, 20);
			this.txtUserPassword.TabIndex = 5;
			this.lblOwnerPassword.Location = new System.Drawing.Point(232, 150);
			this.lblOwnerPassword.Name = "lblOwnerPassword";
			this.lblOwnerPassword.Size = new System.Drawing.Size(90, 16);
			this.lblOwnerPassword.Text = "Owner password:";
			this.txtOwnerPassword.Location = new System.Drawing.Point(320, 147);
			this.txtOwnerPassword.Name = "txtOwnerPassword";
			this.txtOwnerPassword.PasswordChar = '*';
			this.txtOwnerPassword.Size = new System.Drawing.Size(120, 20);
			this.txtOwnerPassword.TabIndex = 6;
			this.grpPermissions.Controls.Add(this.chkAnnotations);
			this.grpPermissions.Controls.Add(this.chkAssembly);
			this.grpPermissions.Controls.Add(this.chkCopy);
			this.grpPermissions.Controls.Add(this.chkFormFill);
			this.grpPermissions.Controls.Add(this.chkHighPrinting);
			this.grpPermissions.Controls.Add(this.chkLowPrinting);
			this.grpPermissions.Controls.Add(this.chkModifyContents);
			this.grpPermissions.Controls.Add(this.chkScreenReaders);
			this.grpPermissions.Location = new System.Drawing.Point(12, 178);
			this.grpPermissions.Name = "grpPermissions";
			this.grpPermissions.Size = new System.Drawing.Size(428, 112);
			this.grpPermissions.TabIndex = 7;
			this.grpPermissions.TabStop = false;
			this.grpPermissions.Text = "Permissions";
			this.chkAnnotations.Location = new System.Drawing.Point(12, 18);
			this.chkAnnotations.Name = "chkAnnotations";
			this.chkAnnotations.Size = new System.Drawing.Size(190, 20);
			this.chkAnnotations.TabIndex = 0;
			this.chkAnnotations.Text = "Modify annotations";
			this.chkAssembly.Location = new System.Drawing.Point(12, 40);
			this.chkAssembly.Name = "chkAssembly";
			this.chkAssembly.Size = new System.Drawing.Size(190, 20);
			this.chkAssembly.TabIndex = 1;
			this.chkAssembly.Text = "Assemble document";
			this.chkCopy.Location = new System.Drawing.Point(12, 62);
			this.chkCopy.Name = "chkCopy";
			this.chkCopy.Size = new System.Drawing.Size(190, 20);
			this.chkCopy.TabIndex = 2;
			this.chkCopy.Text = "Copy";
			this.chkFormFill.Location = new System.Drawing.Point(12, 84);
			this.chkFormFill.Name = "chkFormFill";
			this.chkFormFill.Size = new System.Drawing.Size(190, 20);
			this.chkFormFill.TabIndex = 3;
			this.chkFormFill.Text = "Fill in forms";
			this.chkHighPrinting.Location = new System.Drawing.Point(220, 18);
			this.chkHighPrinting.Name = "chkHighPrinting";
			this.chkHighPrinting.Size = new System.Drawing.Size(190, 20);
			this.chkHighPrinting.TabIndex = 4;
			this.chkHighPrinting.Text = "High quality printing";
			this.chkLowPrinting.Location = new System.Drawing.Point(220, 40);
			this.chkLowPrinting.Name = "chkLowPrinting";
			this.chkLowPrinting.Size = new System.Drawing.Size(190, 20);
			this.chkLowPrinting.TabIndex = 5;
			this.chkLowPrinting.Text = "Low quality printing";
			this.chkModifyContents.Location = new System.Drawing.Point(220, 62);
			this.chkModifyContents.Name = "chkModifyContents";
			this.chkModifyContents.Size = new System.Drawing.Size(190, 20);
			this.chkModifyContents.TabIndex = 6;
			this.chkModifyContents.Text = "Modify contents";
			this.chkScreenReaders.Location = new System.Drawing.Point(220, 84);
			this.chkScreenReaders.Name = "chkScreenReaders";
			this.chkScreenReaders.Size = new System.Drawing.Size(190, 20);
			this.chkScreenReaders.TabIndex = 7;
			this.chkScreenReaders.Text = "Screen readers";
			this.Controls.Add(this.chkProperties);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.lblAuthor);
			this.Controls.Add(this.txtAuthor);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblKeywords);
			this.Controls.Add(this.txtKeywords);
			this.Controls.Add(this.lblUserPassword);
			this.Controls.Add(this.txtUserPassword);
			this.Controls.Add(this.lblOwnerPassword);
			this.Controls.Add(this.txtOwnerPassword);
			this.Controls.Add(this.grpPermissions);
			this.Name = "PropertiesPanel";
			this.Size = new System.Drawing.Size(460, 300);
			this.grpPermissions.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
