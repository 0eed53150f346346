/*
 * Offers two after-job choices as public check boxes, both unticked at start. The panel holds no
 * logic of its own, and the caller reads the boxes.
 */
using System;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// What to do after a job has finished.
	/// </summary>
	public class MiscPanel : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox chkDeleteOriginals;
		public System.Windows.Forms.CheckBox chkOpenDestinationFolder;

		public MiscPanel()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.chkDeleteOriginals = new System.Windows.Forms.CheckBox();
			this.chkOpenDestinationFolder = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.chkDeleteOriginals.Location = new System.Drawing.Point(12, 12);
			this.chkDeleteOriginals.Name = "chkDeleteOriginals";
			this.chkDeleteOriginals.Size = new System.Drawing.Size(300, 20);
			this.chkDeleteOriginals.TabIndex = 0;
			this.chkDeleteOriginals.Text = "Delete the original files";
			this.chkOpenDestinationFolder.Location = new System.Drawing.Point(12, 38);
			this.chkOpenDestinationFolder.Name = "chkOpenDestinationFolder";
			this.chkOpenDestinationFolder.Size = new System.Drawing.Size(300, 20);
			this.chkOpenDestinationFolder.TabIndex = 1;
			this.chkOpenDestinationFolder.Text = "Open the destination folder";
			this.Controls.Add(this.chkDeleteOriginals);
			this.Controls.Add(this.chkOpenDestinationFolder);
			this.Name = "MiscPanel";
			this.Size = new System.Drawing.Size(460, 300);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
