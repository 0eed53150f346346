/*
 * Exposes the footer options as public controls that the caller reads. The panel's only logic
 * fills the image path from a file dialog. The designer sets the page span and the default
 * positions.
 */
using System;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// Footer text and image stamped on the output pages, with the page span and positions.
	/// </summary>
	public class FooterPanel : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TextBox txtFooter;
		public System.Windows.Forms.TextBox txtFooterImage;
		public System.Windows.Forms.NumericUpDown nudFrom;
		/// <summary>
		/// Both page boxes accept 1 to 100000 and start at 1 and 100000, so the default span is the
		/// widest the boxes allow. Each box is checked only against its own range.
		/// </summary>
		public System.Windows.Forms.NumericUpDown nudTo;
		public System.Windows.Forms.CheckBox chkContinueNumbering;
		/// <summary>
		/// These are check boxes, not radio buttons, so any number of them, none included, can be
		/// ticked at once. Text starts at Center.
		/// </summary>
		public System.Windows.Forms.CheckBox chkTextPositionLeft;
		public System.Windows.Forms.CheckBox chkTextPositionCenter;
		public System.Windows.Forms.CheckBox chkTextPositionRight;
		/// <summary>
		/// Image starts at Left, in a separate group from the text positions.
		/// </summary>
		public System.Windows.Forms.CheckBox chkImagePositionLeft;
		public System.Windows.Forms.CheckBox chkImagePositionCenter;
		public System.Windows.Forms.CheckBox chkImagePositionRight;
		private System.Windows.Forms.Label lblFooter;
		private System.Windows.Forms.Label lblFooterImage;
		private System.Windows.Forms.Button btnBrowseImage;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.GroupBox grpTextPosition;
		private System.Windows.Forms.GroupBox grpImagePosition;

		public FooterPanel()
		{
			InitializeComponent();
		}

		private void btnBrowseImage_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff|All files|*.*";
				// A cancelled dialog leaves the current image path untouched.
				if (dlg.ShowDialog(this) == DialogResult.OK)
					txtFooterImage.Text = dlg.FileName;
			}
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFooter = new System.Windows.Forms.Label();
			this.txtFooter = new System.Windows.Forms.TextBox();
			this.lblFooterImage = new System.Windows.Forms.Label();
			this.txtFooterImage = new System.Windows.Forms.TextBox();
			this.btnBrowseImage = new System.Windows.Forms.Button();
			this.lblFrom = new System.Windows.Forms.Label();
			this.nudFrom = new System.Windows.Forms.NumericUpDown();
			this.lblTo = new System.Windows.Forms.Label();
			this.nudTo = new System.Windows.Forms.NumericUpDown();
			this.chkContinueNumbering = new System.Windows.Forms.CheckBox();
			this.grpTextPosition = new System.Windows.Forms.GroupBox();
			this.chkTextPositionLeft = new System.Windows.Forms.CheckBox();
			this.chkTextPositionCenter = new System.Windows.Forms.CheckBox();
			this.chkTextPositionRight = new System.Windows.Forms.CheckBox();
			this.grpImagePosition = new System.Windows.Forms.GroupBox();
			this.chkImagePositionLeft = new System.Windows.Forms.CheckBox();
			this.chkImagePositionCenter = new System.Windows.Forms.CheckBox();
			this.chkImagePositionRight = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.nudFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTo)).BeginInit();
			this.grpTextPosition.SuspendLayout();
			this.grpImagePosition.SuspendLayout();
			this.SuspendLayout();
			this.lblFooter.Location = new System.Drawing.Point(12, 13);
			this.lblFooter.Name = "lblFooter";
			this.lblFooter.Size = new System.Drawing.Size(88, 16);
			this.lblFooter.Text = "Footer text:";
			this.txtFooter.Location = new System.Drawing.Point(105, 10);
			this.txtFooter.Name = "txtFooter";
			this.txtFooter.Size = new System.Drawing.Size(335, 20);
			this.txtFooter.TabIndex = 0;
			this.lblFooterImage.Location = new System.Drawing.Point(12, 59);
			this.lblFooterImage.Name = "lblFooterImage";
			this.lblFooterImage.Size = new System.Drawing.Size(88, 16);
			this.lblFooterImage.Text = "Footer image:";
			this.txtFooterImage.Location = new System.Drawing.Point(105, 56);
			this.txtFooterImage.Name = "txtFooterImage";
			this.txtFooterImage.Size = new System.Drawing.Size(300, 20);
			this.txtFooterImage.TabIndex = 1;
			this.btnBrowseImage.Location = new System.Drawing.Point(410, 55);
			this.btnBrowseImage.Name = "btnBrowseImage";
			this.btnBrowseImage.Size = new System.Drawing.Size(30, 22);
			this.btnBrowseImage.TabIndex = 2;
			this.btnBrowseImage.Text = "...";
			this.btnBrowseImage.UseVisualStyleBackColor = true;
			this.btnBrowseImage.Click += new System.EventHandler(this.btnBrowseImage_Click);
			this.lblFrom.Location = new System.Drawing.Point(12, 91);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(88, 16);
			this.lblFrom.Text = "On pages from:";
			this.nudFrom.Location = new System.Drawing.Point(105, 88);
			this.nudFrom.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudFrom.Name = "nudFrom";
			this.nudFrom.Size = new System.Drawing.Size(70, 20);
			this.nudFrom.TabIndex = 3;
			this.nudFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.lblTo.Location = new System.Drawing.Point(182, 91);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(22, 16);
			this.lblTo.Text = "to";
			this.nudTo.Location = new System.Drawing.Point(207, 88);
			this.nudTo.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudTo.Name = "nudTo";
			this.nudTo.Size = new System.Drawing.Size(70, 20);
			this.nudTo.TabIndex = 4;
			this.nudTo.Value = new decimal(new int[] { 100000, 0, 0, 0 });
			this.chkContinueNumbering.Location = new System.Drawing.Point(105, 116);
			this.chkContinueNumbering.Name = "chkContinueNumbering";
			this.chkContinueNumbering.Size = new System.Drawing.Size(335, 20);
			this.chkContinueNumbering.TabIndex = 5;
			this.chkContinueNumbering.Text = "Continue page numbering across files";
			this.grpTextPosition.Controls.Add(this.chkTextPositionLeft);
			this.grpTextPosition.Controls.Add(this.chkTextPositionCenter);
			this.grpTextPosition.Controls.Add(this.chkTextPositionRight);
			this.grpTextPosition.Location = new System.Drawing.Point(12, 148);
			this.grpTextPosition.Name = "grpTextPosition";
			this.grpTextPosition.Size = new System.Drawing.Size(210, 50);
			this.grpTextPosition.TabIndex = 6;
			this.grpTextPosition.TabStop = false;
			this.grpTextPosition.Text = "Text position";
			this.chkTextPositionLeft.Location = new System.Drawing.Point(10, 20);
			this.chkTextPositionLeft.Name = "chkTextPositionLeft";
			this.chkTextPositionLeft.Size = new System.Drawing.Size(60, 20);
			this.chkTextPositionLeft.TabIndex = 0;
			this.chkTextPositionLeft.Text = "Left";
			this.chkTextPositionCenter.Checked = true;
			this.chkTextPositionCenter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTextPositionCenter.Location = new System.Drawing.Point(72, 20);
			this.chkTextPositionCenter.Name = "chkTextPositionCenter";
			this.chkTextPositionCenter.Size = new System.Drawing.Size(66, 20);
			this.chkTextPositionCenter.TabIndex = 1;
			this.chkTextPositionCenter.Text = "Center";
			this.chkTextPositionRight.Location = new System.Drawing.Point(142, 20);
			this.chkTextPositionRight.Name = "chkTextPositionRight";
			this.chkTextPositionRight.Size = new System.Drawing.Size(60, 20);
			this.chkTextPositionRight.TabIndex = 2;
			this.chkTextPositionRight.Text = "Right";
			this.grpImagePosition.Controls.Add(this.chkImagePositionLeft);
			this.grpImagePosition.Controls.Add(this.chkImagePositionCenter);
			this.grpImagePosition.Controls.Add(this.chkImagePositionRight);
			this.grpImagePosition.Location = new System.Drawing.Point(230, 148);
			this.grpImagePosition.Name = "grpImagePosition";
			this.grpImagePosition.Size = new System.Drawing.Size(210, 50);
			this.grpImagePosition.TabIndex = 7;
			this.grpImagePosition.TabStop = false;
			this.grpImagePosition.Text = "Image position";
			this.chkImagePositionLeft.Checked = true;
			this.chkImagePositionLeft.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkImagePositionLeft.Location = new System.Drawing.Point(10, 20);
			this.chkImagePositionLeft.Name = "chkImagePositionLeft";
			this.chkImagePositionLeft.Size = new System.Drawing.Size(60, 20);
			this.chkImagePositionLeft.TabIndex = 0;
			this.chkImagePositionLeft.Text = "Left";
			this.chkImagePositionCenter.Location = new System.Drawing.Point(72, 20);
			this.chkImagePositionCenter.Name = "chkImagePositionCenter";
			this.chkImagePositionCenter.Size = new System.Drawing.Size(66, 20);
			this.chkImagePositionCenter.TabIndex = 1;
			this.chkImagePositionCenter.Text = "Center";
			this.chkImagePositionRight.Location = new System.Drawing.Point(142, 20);
			this.chkImagePositionRight.Name = "chkImagePositionRight";
			this.chkImagePositionRight.Size = new System.Drawing.Size(60, 20);
			this.chkImagePositionRight.TabIndex = 2;
			this.chkImagePositionRight.Text = "Right";
			this.Controls.Add(this.lblFooter);
			this.Controls.Add(this.txtFooter);
			this.Controls.Add(this.lblFooterImage);
			this.Controls.Add(this.txtFooterImage);
			this.Controls.Add(this.btnBrowseImage);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.nudFrom);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.nudTo);
			this.Controls.Add(this.chkContinueNumbering);
			this.Controls.Add(this.grpTextPosition);
			this.Controls.Add(this.grpImagePosition);
			this.Name = "FooterPanel";
			this.Size = new System.Drawing.Size(460, 300);
			((System.ComponentModel.ISupportInitialize)(this.nudFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTo)).EndInit();
			this.grpTextPosition.ResumeLayout(false);
			this.grpImagePosition.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
