/*
 * Holds the output file name pattern and the choice between the source's folder and another
 * folder, as public controls that the hosting form reads and sets. The browse button fills the
 * folder box from a folder picker.
 */
using System;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// Output file name pattern and destination folder.
	/// </summary>
	public class OutputFilePanel : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TextBox txtOutputPattern;
		public System.Windows.Forms.RadioButton chkSameFolder;
		public System.Windows.Forms.RadioButton chkOther;
		public System.Windows.Forms.TextBox txtOutputFolder;
		private System.Windows.Forms.Label lblOutputPattern;
		private System.Windows.Forms.GroupBox grpFolder;
		private System.Windows.Forms.Button btnBrowseFolder;

		public OutputFilePanel()
		{
			InitializeComponent();
		}

		private void btnBrowseFolder_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				// The picker opens at the typed folder. On OK the chosen path replaces the text
				// and selects Other, which clears Same folder because both radio buttons share one
				// group box.
				dlg.SelectedPath = txtOutputFolder.Text;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					txtOutputFolder.Text = dlg.SelectedPath;
					chkOther.Checked = true;
				}
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblOutputPattern = new System.Windows.Forms.Label();
			this.txtOutputPattern = new System.Windows.Forms.TextBox();
			this.grpFolder = new System.Windows.Forms.GroupBox();
			this.chkSameFolder = new System.Windows.Forms.RadioButton();
			this.chkOther = new System.Windows.Forms.RadioButton();
			this.txtOutputFolder = new System.Windows.Forms.TextBox();
			this.btnBrowseFolder = new System.Windows.Forms.Button();
			this.grpFolder.SuspendLayout();
			this.SuspendLayout();
			this.lblOutputPattern.Location = new System.Drawing.Point(12, 13);
			this.lblOutputPattern.Name = "lblOutputPattern";
			this.lblOutputPattern.Size = new System.Drawing.Size(88, 16);
			this.lblOutputPattern.Text = "File name:";
			this.txtOutputPattern.Location = new System.Drawing.Point(105, 10);
			this.txtOutputPattern.Name = "txtOutputPattern";
			this.txtOutputPattern.Size = new System.Drawing.Size(335, 20);
			this.txtOutputPattern.TabIndex = 0;
			this.grpFolder.Controls.Add(this.chkSameFolder);
			this.grpFolder.Controls.Add(this.chkOther);
			this.grpFolder.Controls.Add(this.txtOutputFolder);
			this.grpFolder.Controls.Add(this.btnBrowseFolder);
			this.grpFolder.Location = new System.Drawing.Point(12, 45);
			this.grpFolder.Name = "grpFolder";
			this.grpFolder.Size = new System.Drawing.Size(428, 80);
			this.grpFolder.TabIndex = 1;
			this.grpFolder.TabStop = false;
			this.grpFolder.Text = "Destination folder";
			this.chkSameFolder.Checked = true;
			this.chkSameFolder.Location = new System.Drawing.Point(12, 20);
			this.chkSameFolder.Name = "chkSameFolder";
			this.chkSameFolder.Size = new System.Drawing.Size(300, 20);
			this.chkSameFolder.TabIndex = 0;
			this.chkSameFolder.TabStop = true;
			this.chkSameFolder.Text = "Same folder as the source";
			this.chkOther.Location = new System.Drawing.Point(12, 46);
			this.chkOther.Name = "chkOther";
			this.chkOther.Size = new System.Drawing.Size(95, 20);
			this.chkOther.TabIndex = 1;
			this.chkOther.Text = "Other folder:";
			this.txtOutputFolder.Location = new System.Drawing.Point(110, 45);
			this.txtOutputFolder.Name = "txtOutputFolder";
			this.txtOutputFolder.Size = new System.Drawing.Size(270, 20);
			this.txtOutputFolder.TabIndex = 2;
			this.btnBrowseFolder.Location = new System.Drawing.Point(386, 44);
			this.btnBrowseFolder.Name = "btnBrowseFolder";
			this.btnBrowseFolder.Size = new System.Drawing.Size(30, 22);
			this.btnBrowseFolder.TabIndex = 3;
			this.btnBrowseFolder.Text = "...";
			this.btnBrowseFolder.UseVisualStyleBackColor = true;
			this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
			this.Controls.Add(this.lblOutputPattern);
			this.Controls.Add(this.txtOutputPattern);
			this.Controls.Add(this.grpFolder);
			this.Name = "OutputFilePanel";
			this.Size = new System.Drawing.Size(460, 300);
			this.grpFolder.ResumeLayout(false);
			this.grpFolder.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
