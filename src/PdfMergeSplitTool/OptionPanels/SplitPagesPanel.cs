/*
 * Lays out the split criteria as public check boxes, number boxes and text boxes for other code to
 * read. The panel holds no logic beyond building its controls.
 */
using System;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// Rules that decide where a document is split.
	/// </summary>
	public class SplitPagesPanel : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox chkEvery;
		public System.Windows.Forms.NumericUpDown nudEvery;
		public System.Windows.Forms.NumericUpDown nudEveryFrom;
		public System.Windows.Forms.NumericUpDown nudEveryTo;
		public System.Windows.Forms.TextBox txtPageRanges;
		public System.Windows.Forms.CheckBox chkBookmarks;
		public System.Windows.Forms.NumericUpDown nudBookmarkLevel;
		public System.Windows.Forms.CheckBox chkBlankPages;
		public System.Windows.Forms.NumericUpDown nudBlankPages;
		public System.Windows.Forms.CheckBox chkText;
		public System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label lblEveryFrom;
		private System.Windows.Forms.Label lblEveryTo;
		private System.Windows.Forms.Label lblPageRanges;

		public SplitPagesPanel()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Every number box allows 1 to 100000. The "to" box starts at 100000 and the others at 1,
		/// with BeginInit and EndInit bracketing the limit and value setup.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkEvery = new System.Windows.Forms.CheckBox();
			this.nudEvery = new System.Windows.Forms.NumericUpDown();
			this.lblEveryFrom = new System.Windows.Forms.Label();
			this.nudEveryFrom = new System.Windows.Forms.NumericUpDown();
			this.lblEveryTo = new System.Windows.Forms.Label();
			this.nudEveryTo = new System.Windows.Forms.NumericUpDown();
			this.lblPageRanges = new System.Windows.Forms.Label();
			this.txtPageRanges = new System.Windows.Forms.TextBox();
			this.chkBookmarks = new System.Windows.Forms.CheckBox();
			this.nudBookmarkLevel = new System.Windows.Forms.NumericUpDown();
			this.chkBlankPages = new System.Windows.Forms.CheckBox();
			this.nudBlankPages = new System.Windows.Forms.NumericUpDown();
			this.chkText = new System.Windows.Forms.CheckBox();
			this.txtText = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.nudEvery)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEveryFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEveryTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBookmarkLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBlankPages)).BeginInit();
			this.SuspendLayout();
			this.chkEvery.Location = new System.Drawing.Point(12, 12);
			this.chkEvery.Name = "chkEvery";
			this.chkEvery.Size = new System.Drawing.Size(60, 20);
			this.chkEvery.TabIndex = 0;
			this.chkEvery.Text = "Every";
			this.nudEvery.Location = new System.Drawing.Point(75, 12);
			this.nudEvery.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudEvery.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudEvery.Name = "nudEvery";
			this.nudEvery.Size = new System.Drawing.Size(55, 20);
			this.nudEvery.TabIndex = 1;
			this.nudEvery.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.lblEveryFrom.Location = new System.Drawing.Point(133, 15);
			this.lblEveryFrom.Name = "lblEveryFrom";
			this.lblEveryFrom.Size = new System.Drawing.Size(70, 16);
			this.lblEveryFrom.Text = "pages, from";
			this.nudEveryFrom.Location = new System.Drawing.Point(205, 12);
			this.nudEveryFrom.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudEveryFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudEveryFrom.Name = "nudEveryFrom";
			this.nudEveryFrom.Size = new System.Drawing.Size(70, 20);
			this.nudEveryFrom.TabIndex = 2;
			this.nudEveryFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.lblEveryTo.Location = new System.Drawing.Point(280, 15);
			this.lblEveryTo.Name = "lblEveryTo";
			this.lblEveryTo.Size = new System.Drawing.Size(22, 16);
			this.lblEveryTo.Text = "to";
			this.nudEveryTo.Location = new System.Drawing.Point(305, 12);
			this.nudEveryTo.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudEveryTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudEveryTo.Name = "nudEveryTo";
			this.nudEveryTo.Size = new System.Drawing.Size(70, 20);
			this.nudEveryTo.TabIndex = 3;
			this.nudEveryTo.Value = new decimal(new int[] { 100000, 0, 0, 0 });
			this.lblPageRanges.Location = new System.Drawing.Point(12, 46);
			this.lblPageRanges.Name = "lblPageRanges";
			this.lblPageRanges.Size = new System.Drawing.Size(190, 16);
			this.lblPageRanges.Text = "Page ranges (e.g. 1-3;5;8-10):";
			this.txtPageRanges.Location = new System.Drawing.Point(205, 43);
			this.txtPageRanges.Name = "txtPageRanges";
			this.txtPageRanges.Size = new System.Drawing.Size(235, 20);
			this.txtPageRanges.TabIndex = 4;
			this.chkBookmarks.Location = new System.Drawing.Point(12, 71);
			this.chkBookmarks.Name = "chkBookmarks";
			this.chkBookmarks.Size = new System.Drawing.Size(190, 20);
			this.chkBookmarks.TabIndex = 5;
			this.chkBookmarks.Text = "At bookmarks of level:";
			this.nudBookmarkLevel.Location = new System.Drawing.Point(205, 71);
			this.nudBookmarkLevel.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudBookmarkLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudBookmarkLevel.Name = "nudBookmarkLevel";
			this.nudBookmarkLevel.Size = new System.Drawing.Size(70, 20);
			this.nudBookmarkLevel.TabIndex = 6;
			this.nudBookmarkLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.chkBlankPages.Location = new System.Drawing.Point(12, 99);
			this.chkBlankPages.Name = "chkBlankPages";
			this.chkBlankPages.Size = new System.Drawing.Size(190, 20);
			this.chkBlankPages.TabIndex = 7;
			this.chkBlankPages.Text = "At blank pages, how many:";
			this.nudBlankPages.Location = new System.Drawing.Point(205, 99);
			this.nudBlankPages.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudBlankPages.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudBlankPages.Name = "nudBlankPages";
			this.nudBlankPages.Size = new System.Drawing.Size(70, 20);
			this.nudBlankPages.TabIndex = 8;
			this.nudBlankPages.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.chkText.Location = new System.Drawing.Point(12, 127);
			this.chkText.Name = "chkText";
			this.chkText.Size = new System.Drawing.Size(190, 20);
			this.chkText.TabIndex = 9;
			this.chkText.Text = "At pages containing the text:";
			this.txtText.Location = new System.Drawing.Point(205, 127);
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(235, 20);
			this.txtText.TabIndex = 10;
			this.Controls.Add(this.chkEvery);
			this.Controls.Add(this.nudEvery);
			this.Controls.Add(this.lblEveryFrom);
			this.Controls.Add(this.nudEveryFrom);
			this.Controls.Add(this.lblEveryTo);
			this.Controls.Add(this.nudEveryTo);
			this.Controls.Add(this.lblPageRanges);
			this.Controls.Add(this.txtPageRanges);
			this.Controls.Add(this.chkBookmarks);
			this.Controls.Add(this.nudBookmarkLevel);
			this.Controls.Add(this.chkBlankPages);
			this.Controls.Add(this.nudBlankPages);
			this.Controls.Add(this.chkText);
			this.Controls.Add(this.txtText);
			this.Name = "SplitPagesPanel";
			this.Size = new System.Drawing.Size(460, 300);
			((System.ComponentModel.ISupportInitialize)(this.nudEvery)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEveryFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEveryTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBookmarkLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBlankPages)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
