/*
 * Exposes the bookmark choices as public controls for the caller to read when building output. The
 * panel's only logic fills the text-file path from a file dialog.
 */
using System;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// Which bookmarks the output files get.
	/// </summary>
	public class BookmarksPanel : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox chkAddExisting;
		public System.Windows.Forms.CheckBox chkFilenames;
		public System.Windows.Forms.CheckBox chkFilePaths;
		public System.Windows.Forms.CheckBox chkTitles;
		public System.Windows.Forms.CheckBox chkListFile;
		public System.Windows.Forms.TextBox txtExternalFile;
		private System.Windows.Forms.GroupBox grpNew;
		private System.Windows.Forms.Button btnBrowseFile;

		public BookmarksPanel()
		{
			InitializeComponent();
		}

		private void btnBrowseFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Text files|*.txt|All files|*.*";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					txtExternalFile.Text = dlg.FileName;
					// Picking a file also ticks its box, so choosing a file and turning the option
					// on take one step. A cancelled dialog leaves both the path and the box as
					// they were.
					chkListFile.Checked = true;
				}
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.chkAddExisting = new System.Windows.Forms.CheckBox();
			this.grpNew = new System.Windows.Forms.GroupBox();
			this.chkFilenames = new System.Windows.Forms.CheckBox();
			this.chkFilePaths = new System.Windows.Forms.CheckBox();
			this.chkTitles = new System.Windows.Forms.CheckBox();
			this.chkListFile = new System.Windows.Forms.CheckBox();
			this.txtExternalFile = new System.Windows.Forms.TextBox();
			this.btnBrowseFile = new System.Windows.Forms.Button();
			this.grpNew.SuspendLayout();
			this.SuspendLayout();
			this.chkAddExisting.Location = new System.Drawing.Point(12, 12);
			this.chkAddExisting.Name = "chkAddExisting";
			this.chkAddExisting.Size = new System.Drawing.Size(300, 20);
			this.chkAddExisting.TabIndex = 0;
			this.chkAddExisting.Text = "Keep existing bookmarks";
			this.grpNew.Controls.Add(this.chkFilenames);
			this.grpNew.Controls.Add(this.chkFilePaths);
			this.grpNew.Controls.Add(this.chkTitles);
			this.grpNew.Controls.Add(this.chkListFile);
			this.grpNew.Controls.Add(this.txtExternalFile);
			this.grpNew.Controls.Add(this.btnBrowseFile);
			this.grpNew.Location = new System.Drawing.Point(12, 42);
			this.grpNew.Name = "grpNew";
			this.grpNew.Size = new System.Drawing.Size(428, 125);
			this.grpNew.TabIndex = 1;
			this.grpNew.TabStop = false;
			this.grpNew.Text = "Add a bookmark for each file from";
			this.chkFilenames.Location = new System.Drawing.Point(12, 20);
			this.chkFilenames.Name = "chkFilenames";
			this.chkFilenames.Size = new System.Drawing.Size(200, 20);
			this.chkFilenames.TabIndex = 0;
			this.chkFilenames.Text = "File names";
			this.chkFilePaths.Location = new System.Drawing.Point(12, 44);
			this.chkFilePaths.Name = "chkFilePaths";
			this.chkFilePaths.Size = new System.Drawing.Size(200, 20);
			this.chkFilePaths.TabIndex = 1;
			this.chkFilePaths.Text = "File paths";
			this.chkTitles.Location = new System.Drawing.Point(12, 68);
			this.chkTitles.Name = "chkTitles";
			this.chkTitles.Size = new System.Drawing.Size(200, 20);
			this.chkTitles.TabIndex = 2;
			this.chkTitles.Text = "Document titles";
			this.chkListFile.Location = new System.Drawing.Point(12, 94);
			this.chkListFile.Name = "chkListFile";
			this.chkListFile.Size = new System.Drawing.Size(150, 20);
			this.chkListFile.TabIndex = 3;
			this.chkListFile.Text = "Titles from a text file:";
			this.txtExternalFile.Location = new System.Drawing.Point(165, 93);
			this.txtExternalFile.Name = "txtExternalFile";
			this.txtExternalFile.Size = new System.Drawing.Size(215, 20);
			this.txtExternalFile.TabIndex = 4;
			this.btnBrowseFile.Location = new System.Drawing.Point(386, 92);
			this.btnBrowseFile.Name = "btnBrowseFile";
			this.btnBrowseFile.Size = new System.Drawing.Size(30, 22);
			this.btnBrowseFile.TabIndex = 5;
			this.btnBrowseFile.Text = "...";
			this.btnBrowseFile.UseVisualStyleBackColor = true;
			this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
			this.Controls.Add(this.chkAddExisting);
			this.Controls.Add(this.grpNew);
			this.Name = "BookmarksPanel";
			this.Size = new System.Drawing.Size(460, 300);
			this.grpNew.ResumeLayout(false);
			this.grpNew.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
