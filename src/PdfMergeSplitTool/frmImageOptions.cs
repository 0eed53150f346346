/*
 * Lets the user choose how an image is sized and placed, editing the settings held in the
 * PageRange passed to the constructor. The constructor keeps that PageRange and puts the image
 * path in a read-only box. On Load, FormLoad opens the image for a preview and fills the option
 * controls from the stored values or from defaults; it cancels the dialog if the image can't be
 * loaded. Two handlers make the size boxes and the position boxes behave like radio groups in
 * which one box stays checked. Only OKFormClick copies the controls back into the PageRange before
 * closing the dialog.
 */
namespace PdfMergeSplitTool {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using App.Diagnostics;

	/// <summary>
	/// Summary description for frmImageOptions.
	/// </summary>
	public class frmImageOptions : CustomForm
	{
		/// <summary>
		/// Read by FormLoad to fill the controls and written by OKFormClick; no other method
		/// touches it.
		/// </summary>
		private PageRange mRange;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpImageInfo;
		private System.Windows.Forms.TextBox txtImageFile;
		private System.Windows.Forms.Label lblImageFile;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.NumericUpDown numUpDownScaledHeight;
		private System.Windows.Forms.Label lblSizeBy;
		private System.Windows.Forms.NumericUpDown numUpDownScaledWidth;
		private System.Windows.Forms.CheckBox rdbSizeScaled;
		private System.Windows.Forms.Label lblPercent;
		private System.Windows.Forms.NumericUpDown numUpDownScaledPerWidth;
		private System.Windows.Forms.CheckBox rdbScaledPer;
		private System.Windows.Forms.Label lblSizeHint;
		private System.Windows.Forms.NumericUpDown numUpDownAbsY;
		private System.Windows.Forms.Label lblPosSeparator;
		private System.Windows.Forms.NumericUpDown numUpDownAbsX;
		private System.Windows.Forms.CheckBox rdbAbsolutePos;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.PictureBox picImage;
		private System.Windows.Forms.Label lblPreview;
		private System.Windows.Forms.Label lblImageWidth;
		private System.Windows.Forms.Label lblImageHeight;
		private System.Windows.Forms.TextBox txtImageHeight;
		private System.Windows.Forms.TextBox txtImageWidth;
		private System.Windows.Forms.Label lblWidthUnit;
		private System.Windows.Forms.Label lblHeightUnit;
		private System.Windows.Forms.CheckBox chkHorizAlign;
		private System.Windows.Forms.ComboBox cmbHoriz;
		private System.Windows.Forms.ComboBox cmbVerti;
		private System.Windows.Forms.CheckBox chkVertiAlign;
		private System.Windows.Forms.GroupBox grpSize;
		private System.Windows.Forms.GroupBox grpPosition;
		private System.Windows.Forms.CheckBox chkScaleToFit;

		public frmImageOptions(PageRange pagerange, string filepath) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// mRange is changed only in OKFormClick. Cancelling leaves the stored settings as they
			// were.
			mRange = pagerange;

			// FormLoad loads the preview from this text, so the path must be set here, before the
			// form is shown.
			txtImageFile.Text = filepath;
		}



		private void CancelFormClick (object sender, System.EventArgs e)
		{
			// Closes the modal dialog with Cancel and leaves mRange untouched.
			DialogResult = DialogResult.Cancel;
		}


		private void OKFormClick (object sender, System.EventArgs e)
		{
			// Every setting is saved, including the values of size and position modes left
			// unchecked, so they come back the next time the dialog opens. SelectedIndex is -1
			// when nothing is chosen in a list.
			mRange.VertiAlignValue = cmbVerti.SelectedIndex;
			mRange.VertiAlign = chkVertiAlign.Checked;

			mRange.ScaledWidth = (int)numUpDownScaledWidth.Value;
			mRange.ScaledSize = rdbSizeScaled.Checked;

			mRange.ScaledPercetnageValue = (int)numUpDownScaledPerWidth.Value;
			mRange.ScaledPercentage = rdbScaledPer.Checked;
			mRange.ScaledHeight = (int)numUpDownScaledHeight.Value;

			mRange.HorizAlignValue = cmbHoriz.SelectedIndex;
			mRange.HorizAlign = chkHorizAlign.Checked;

			mRange.AbsolutePosition = rdbAbsolutePos.Checked;
			mRange.AbsX = (int)numUpDownAbsX.Value;
			mRange.AbsY = (int)numUpDownAbsY.Value;

			mRange.ScaleToFit = chkScaleToFit.Checked;
			// Setting DialogResult closes a form shown with ShowDialog.
			DialogResult = DialogResult.OK;
		}
		

		/// <summary>
		/// Fills the controls from mRange, where -1 in ScaledWidth, ScaledPercetnageValue or AbsX means
		/// no value has been stored yet.
		/// </summary>
		private void FormLoad (object sender, System.EventArgs e)
		{
			Bitmap bmp = null;
			try
			{
				// Any exception from loading or reading the bitmap goes to the catch below, which
				// ends Load before any option control is filled.
				bmp = ImageLoader.LoadImage(txtImageFile.Text);
				picImage.Image = bmp;
				txtImageWidth.Text = bmp.Width.ToString();
				txtImageHeight.Text = bmp.Height.ToString();
			}
			catch
			{
				AppHost.ShowInformationMessage(StringTable.ReadString(20423));
				DialogResult = DialogResult.Cancel;
				return;
			}

			cmbHoriz.Items.Add(ListItemFactory.Create(StringTable.ReadString(20478)));
			cmbHoriz.Items.Add(ListItemFactory.Create(StringTable.ReadString(20487)));
			cmbHoriz.Items.Add(ListItemFactory.Create(StringTable.ReadString(20526)));
			cmbHoriz.Items.Add(ListItemFactory.Create(StringTable.ReadString(20537)));
			cmbVerti.Items.Add(ListItemFactory.Create(StringTable.ReadString(20550)));
			cmbVerti.Items.Add(ListItemFactory.Create(StringTable.ReadString(20557)));
			cmbVerti.Items.Add(ListItemFactory.Create(StringTable.ReadString(20570)));

			// chkScaleToFit starts checked from InitializeComponent, so when nothing is stored it
			// stays the size mode unless a stored mode below checks another box and the size
			// handler clears it.
			if (mRange.ScaleToFit)
			{
				chkScaleToFit.Checked = true;
			}

			int maxWidth;
			int maxHeight;
			int heightAtMaxWidth;
			int widthAtMaxHeight;
			// With no stored size, the default fits the image inside 550 x 600 and keeps its
			// aspect ratio. heightAtMaxWidth is the height when the width is 550, and
			// widthAtMaxHeight is the width when the height is 600.
			if (mRange.ScaledWidth == -1)
			{
				maxWidth = 550;
				maxHeight = 600;
				// Integer division truncates. A 1000 x 700 image gives heightAtMaxWidth = 385 and
				// widthAtMaxHeight = 857, and 857 is over 550, so the default becomes 550 x 385.
				heightAtMaxWidth = maxWidth * bmp.Height / bmp.Width;
				widthAtMaxHeight = maxHeight * bmp.Width / bmp.Height;
			
				if ((bmp.Height <= maxHeight) && (bmp.Width <= maxWidth))
				{
					numUpDownScaledWidth.Value = bmp.Width;
					numUpDownScaledHeight.Value = bmp.Height;
				}
				else
				{
					// For example, a 1100 x 600 image gives widthAtMaxHeight = 1100, which is over
					// 550, so the size becomes 550 x 300. A 400 x 1200 image gives
					// widthAtMaxHeight = 200, so the size becomes 200 x 600.
					if (widthAtMaxHeight > maxWidth)
					{
						numUpDownScaledWidth.Value = maxWidth;
						numUpDownScaledHeight.Value = heightAtMaxWidth;
					}
					else
					{
						numUpDownScaledWidth.Value = widthAtMaxHeight;
						numUpDownScaledHeight.Value = maxHeight;
					}
				}
			}
			else
			{
				// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to
				// Maximum, which is why the -1 markers are replaced rather than assigned.
				numUpDownScaledWidth.Value = mRange.ScaledWidth;
				numUpDownScaledHeight.Value = mRange.ScaledHeight;
			}

			if (mRange.ScaledPercetnageValue == -1)
			{
				numUpDownScaledPerWidth.Value = 100;
			}
			else
			{
				numUpDownScaledPerWidth.Value = mRange.ScaledPercetnageValue;
			}

			if (mRange.ScaledSize)
			{
				rdbSizeScaled.Checked = true;
			}

			if (mRange.ScaledPercentage)
			{
				rdbScaledPer.Checked = true;
			}

			if (mRange.AbsX == -1)
			{
				numUpDownAbsX.Value = 0;
				numUpDownAbsY.Value = 0;
			}
			else
			{
				numUpDownAbsX.Value = mRange.AbsX;
				numUpDownAbsY.Value = mRange.AbsY;
			}

			// SelectedIndex must be -1 or a valid item index (four items in cmbHoriz, three in
			// cmbVerti), so both lists are filled earlier in this method.
			cmbHoriz.SelectedIndex = mRange.HorizAlignValue;
			cmbVerti.SelectedIndex = mRange.VertiAlignValue;
			// Set before the alignment box, so that a stored absolute position clears it and
			// the one-of rule does not check the alignment again.
			rdbAbsolutePos.Checked = mRange.AbsolutePosition;
			chkHorizAlign.Checked = mRange.HorizAlign;
			// chkVertiAlign has no CheckedChanged handler, so it is set freely and takes no part
			// in the one-of rule.
			chkVertiAlign.Checked = mRange.VertiAlign;
		}
		

		private void ChkBoxSizeCheckChanged (object sender, System.EventArgs e)
		{
			// Handles rdbSizeScaled, rdbScaledPer and chkScaleToFit. Checking one clears the other
			// two, and each cleared box re-enters this handler in the else branch. There the
			// sender is still checked, so nothing changes. Unchecking the only checked box checks
			// it again, so one size mode is always chosen.
			CheckBox chkBtn = (CheckBox)sender;
			if (chkBtn.Checked)
			{
				if (chkBtn != rdbSizeScaled)
				{
					rdbSizeScaled.Checked = false;
				}

				if (chkBtn != rdbScaledPer)
				{
					rdbScaledPer.Checked = false;
				}

				if (chkBtn != chkScaleToFit)
				{
					chkScaleToFit.Checked = false;
				}
			}
			else
			{
				if (!(
					(chkScaleToFit.Checked) || 
					(rdbScaledPer.Checked) || 
					(rdbSizeScaled.Checked)
					)
				) 
				{
					chkBtn.Checked = true;
				}
			}
		}
		

		private void ChkBoxPosChkChanged (object sender, System.EventArgs e)
		{
			// Same rule for chkHorizAlign and rdbAbsolutePos: checking one clears the other, and
			// the last checked box can't be unchecked.
			CheckBox chkBtn = (CheckBox)sender;
			if (chkBtn.Checked)
			{
				if (chkBtn != chkHorizAlign)
				{
					chkHorizAlign.Checked = false;
				}
				if (chkBtn != rdbAbsolutePos)
				{
					rdbAbsolutePos.Checked = false;
				}
			}else{
				if (!(
					(chkHorizAlign.Checked) || 
					(rdbAbsolutePos.Checked)
					)
				) 
				{
					chkBtn.Checked = true;
				}
			}
		}


		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// The bitmap shown here is created in FormLoad and belongs to this form, so it is
				// disposed with it.
				if (picImage.Image != null)
				{
					picImage.Image.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Wires the size handler to three boxes and the position handler to two. chkHorizAlign and
		/// chkScaleToFit start checked, so each group begins with one box checked. Control names
		/// and resource keys are read from StringTable.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImageOptions));
			this.grpImageInfo = new System.Windows.Forms.GroupBox();
			this.txtImageFile = new System.Windows.Forms.TextBox();
			this.lblImageWidth = new System.Windows.Forms.Label();
			this.lblImageHeight = new System.Windows.Forms.Label();
			this.txtImageHeight = new System.Windows.Forms.TextBox();
			this.txtImageWidth = new System.Windows.Forms.TextBox();
			this.lblWidthUnit = new System.Windows.Forms.Label();
			this.lblHeightUnit = new System.Windows.Forms.Label();
			this.lblImageFile = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.numUpDownScaledHeight = new System.Windows.Forms.NumericUpDown();
			this.lblSizeBy = new System.Windows.Forms.Label();
			this.numUpDownScaledWidth = new System.Windows.Forms.NumericUpDown();
			this.rdbSizeScaled = new System.Windows.Forms.CheckBox();
			this.lblPercent = new System.Windows.Forms.Label();
			this.numUpDownScaledPerWidth = new System.Windows.Forms.NumericUpDown();
			this.rdbScaledPer = new System.Windows.Forms.CheckBox();
			this.lblSizeHint = new System.Windows.Forms.Label();
			this.numUpDownAbsY = new System.Windows.Forms.NumericUpDown();
			this.lblPosSeparator = new System.Windows.Forms.Label();
			this.numUpDownAbsX = new System.Windows.Forms.NumericUpDown();
			this.rdbAbsolutePos = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.lblPreview = new System.Windows.Forms.Label();
			this.chkHorizAlign = new System.Windows.Forms.CheckBox();
			this.cmbHoriz = new System.Windows.Forms.ComboBox();
			this.cmbVerti = new System.Windows.Forms.ComboBox();
			this.chkVertiAlign = new System.Windows.Forms.CheckBox();
			this.grpSize = new System.Windows.Forms.GroupBox();
			this.chkScaleToFit = new System.Windows.Forms.CheckBox();
			this.grpPosition = new System.Windows.Forms.GroupBox();
			this.grpImageInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScaledHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScaledWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScaledPerWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownAbsY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownAbsX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.grpSize.SuspendLayout();
			this.grpPosition.SuspendLayout();
			this.SuspendLayout();
			//
			// grpImageInfo
			//
			this.grpImageInfo.BackColor = System.Drawing.Color.Transparent;
			this.grpImageInfo.Controls.Add(this.txtImageFile);
			this.grpImageInfo.Controls.Add(this.lblImageWidth);
			this.grpImageInfo.Controls.Add(this.lblImageHeight);
			this.grpImageInfo.Controls.Add(this.txtImageHeight);
			this.grpImageInfo.Controls.Add(this.txtImageWidth);
			this.grpImageInfo.Controls.Add(this.lblWidthUnit);
			this.grpImageInfo.Controls.Add(this.lblHeightUnit);
			this.grpImageInfo.Controls.Add(this.lblImageFile);
			resources.ApplyResources(this.grpImageInfo, StringTable.ReadString(18969));
			this.grpImageInfo.Name = StringTable.ReadString(18969);
			this.grpImageInfo.TabStop = false;
			//
			// txtImageFile
			//
			this.txtImageFile.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(this.txtImageFile, StringTable.ReadString(20583));
			this.txtImageFile.Name = StringTable.ReadString(20583);
			this.txtImageFile.ReadOnly = true;
			//
			// lblImageWidth
			//
			resources.ApplyResources(this.lblImageWidth, StringTable.ReadString(19711));
			this.lblImageWidth.BackColor = System.Drawing.Color.Transparent;
			this.lblImageWidth.Name = StringTable.ReadString(19711);
			//
			// lblImageHeight
			//
			resources.ApplyResources(this.lblImageHeight, StringTable.ReadString(19677));
			this.lblImageHeight.BackColor = System.Drawing.Color.Transparent;
			this.lblImageHeight.Name = StringTable.ReadString(19677);
			//
			// txtImageHeight
			//
			this.txtImageHeight.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(this.txtImageHeight, StringTable.ReadString(20600));
			this.txtImageHeight.Name = StringTable.ReadString(20600);
			this.txtImageHeight.ReadOnly = true;
			//
			// txtImageWidth
			//
			this.txtImageWidth.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(this.txtImageWidth, StringTable.ReadString(20619));
			this.txtImageWidth.Name = StringTable.ReadString(20619);
			this.txtImageWidth.ReadOnly = true;
			//
			// lblWidthUnit
			//
			resources.ApplyResources(this.lblWidthUnit, StringTable.ReadString(19575));
			this.lblWidthUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblWidthUnit.Name = StringTable.ReadString(19575);
			//
			// lblHeightUnit
			//
			resources.ApplyResources(this.lblHeightUnit, StringTable.ReadString(19490));
			this.lblHeightUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblHeightUnit.Name = StringTable.ReadString(19490);
			//
			// lblImageFile
			//
			resources.ApplyResources(this.lblImageFile, StringTable.ReadString(18941));
			this.lblImageFile.BackColor = System.Drawing.Color.Transparent;
			this.lblImageFile.Name = StringTable.ReadString(18941);
			//
			// numericUpDown1
			//
			resources.ApplyResources(this.numericUpDown1, StringTable.ReadString(19588));
			this.numericUpDown1.Name = StringTable.ReadString(19588);
			//
			// numericUpDown2
			//
			resources.ApplyResources(this.numericUpDown2, StringTable.ReadString(19612));
			this.numericUpDown2.Name = StringTable.ReadString(19612);
			//
			// numUpDownScaledHeight
			//
			resources.ApplyResources(this.numUpDownScaledHeight, StringTable.ReadString(20636));
			this.numUpDownScaledHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numUpDownScaledHeight.Name = StringTable.ReadString(20636);
			//
			// lblSizeBy
			//
			resources.ApplyResources(this.lblSizeBy, StringTable.ReadString(19599));
			this.lblSizeBy.BackColor = System.Drawing.Color.Transparent;
			this.lblSizeBy.Name = StringTable.ReadString(19599);
			//
			// numUpDownScaledWidth
			//
			resources.ApplyResources(this.numUpDownScaledWidth, StringTable.ReadString(20655));
			this.numUpDownScaledWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numUpDownScaledWidth.Name = StringTable.ReadString(20655);
			//
			// rdbSizeScaled
			//
			resources.ApplyResources(this.rdbSizeScaled, StringTable.ReadString(20672));
			this.rdbSizeScaled.BackColor = System.Drawing.Color.Transparent;
			this.rdbSizeScaled.Name = StringTable.ReadString(20672);
			this.rdbSizeScaled.UseVisualStyleBackColor = false;
			this.rdbSizeScaled.CheckedChanged += new System.EventHandler(this.ChkBoxSizeCheckChanged);
			//
			// lblPercent
			//
			resources.ApplyResources(this.lblPercent, StringTable.ReadString(18911));
			this.lblPercent.BackColor = System.Drawing.Color.Transparent;
			this.lblPercent.Name = StringTable.ReadString(18911);
			//
			// numUpDownScaledPerWidth
			//
			resources.ApplyResources(this.numUpDownScaledPerWidth, StringTable.ReadString(20701));
			this.numUpDownScaledPerWidth.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.numUpDownScaledPerWidth.Name = StringTable.ReadString(20701);
			//
			// rdbScaledPer
			//
			resources.ApplyResources(this.rdbScaledPer, StringTable.ReadString(20728));
			this.rdbScaledPer.BackColor = System.Drawing.Color.Transparent;
			this.rdbScaledPer.Name = StringTable.ReadString(20728);
			this.rdbScaledPer.UseVisualStyleBackColor = false;
			this.rdbScaledPer.CheckedChanged += new System.EventHandler(this.ChkBoxSizeCheckChanged);
			//
			// lblSizeHint
			//
			resources.ApplyResources(this.lblSizeHint, StringTable.ReadString(19354));
			this.lblSizeHint.BackColor = System.Drawing.Color.Transparent;
			this.lblSizeHint.Name = StringTable.ReadString(19354);
			//
			// numUpDownAbsY
			//
			resources.ApplyResources(this.numUpDownAbsY, StringTable.ReadString(20765));
			this.numUpDownAbsY.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.numUpDownAbsY.Name = StringTable.ReadString(20765);
			//
			// lblPosSeparator
			//
			resources.ApplyResources(this.lblPosSeparator, StringTable.ReadString(19394));
			this.lblPosSeparator.BackColor = System.Drawing.Color.Transparent;
			this.lblPosSeparator.Name = StringTable.ReadString(19394);
			//
			// numUpDownAbsX
			//
			resources.ApplyResources(this.numUpDownAbsX, StringTable.ReadString(20780));
			this.numUpDownAbsX.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.numUpDownAbsX.Name = StringTable.ReadString(20780);
			//
			// rdbAbsolutePos
			//
			resources.ApplyResources(this.rdbAbsolutePos, StringTable.ReadString(20795));
			this.rdbAbsolutePos.BackColor = System.Drawing.Color.Transparent;
			this.rdbAbsolutePos.Name = StringTable.ReadString(20795);
			this.rdbAbsolutePos.UseVisualStyleBackColor = false;
			this.rdbAbsolutePos.CheckedChanged += new System.EventHandler(this.ChkBoxPosChkChanged);
			//
			// btnCancel
			//
			this.btnCancel.Image = AppResources.exit1;
			resources.ApplyResources(this.btnCancel, StringTable.ReadString(8011));
			this.btnCancel.Name = StringTable.ReadString(8011);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.CancelFormClick);
			//
			// btnOK
			//
			this.btnOK.Image = AppResources.check;
			resources.ApplyResources(this.btnOK, StringTable.ReadString(8000));
			this.btnOK.Name = StringTable.ReadString(8000);
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OKFormClick);
			//
			// picImage
			//
			resources.ApplyResources(this.picImage, StringTable.ReadString(18843));
			this.picImage.Name = StringTable.ReadString(18843);
			this.picImage.TabStop = false;
			//
			// lblPreview
			//
			resources.ApplyResources(this.lblPreview, StringTable.ReadString(19441));
			this.lblPreview.BackColor = System.Drawing.Color.Transparent;
			this.lblPreview.Name = StringTable.ReadString(19441);
			//
			// chkHorizAlign
			//
			resources.ApplyResources(this.chkHorizAlign, StringTable.ReadString(20824));
			this.chkHorizAlign.BackColor = System.Drawing.Color.Transparent;
			this.chkHorizAlign.Checked = true;
			this.chkHorizAlign.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHorizAlign.Name = StringTable.ReadString(20824);
			this.chkHorizAlign.UseVisualStyleBackColor = false;
			this.chkHorizAlign.CheckedChanged += new System.EventHandler(this.ChkBoxPosChkChanged);
			//
			// cmbHoriz
			//
			this.cmbHoriz.FormattingEnabled = true;
			resources.ApplyResources(this.cmbHoriz, StringTable.ReadString(20869));
			this.cmbHoriz.Name = StringTable.ReadString(20869);
			//
			// cmbVerti
			//
			this.cmbVerti.FormattingEnabled = true;
			resources.ApplyResources(this.cmbVerti, StringTable.ReadString(20896));
			this.cmbVerti.Name = StringTable.ReadString(20896);
			//
			// chkVertiAlign
			//
			resources.ApplyResources(this.chkVertiAlign, StringTable.ReadString(20923));
			this.chkVertiAlign.BackColor = System.Drawing.Color.Transparent;
			this.chkVertiAlign.Name = StringTable.ReadString(20923);
			this.chkVertiAlign.UseVisualStyleBackColor = false;
			//
			// grpSize
			//
			this.grpSize.BackColor = System.Drawing.Color.Transparent;
			this.grpSize.Controls.Add(this.chkScaleToFit);
			this.grpSize.Controls.Add(this.lblSizeHint);
			this.grpSize.Controls.Add(this.numUpDownScaledPerWidth);
			this.grpSize.Controls.Add(this.rdbScaledPer);
			this.grpSize.Controls.Add(this.lblPercent);
			this.grpSize.Controls.Add(this.numUpDownScaledHeight);
			this.grpSize.Controls.Add(this.lblSizeBy);
			this.grpSize.Controls.Add(this.numUpDownScaledWidth);
			this.grpSize.Controls.Add(this.rdbSizeScaled);
			resources.ApplyResources(this.grpSize, StringTable.ReadString(19774));
			this.grpSize.Name = StringTable.ReadString(19774);
			this.grpSize.TabStop = false;
			//
			// chkScaleToFit
			//
			resources.ApplyResources(this.chkScaleToFit, StringTable.ReadString(20964));
			this.chkScaleToFit.BackColor = System.Drawing.Color.Transparent;
			this.chkScaleToFit.Checked = true;
			this.chkScaleToFit.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkScaleToFit.Name = StringTable.ReadString(20964);
			this.chkScaleToFit.UseVisualStyleBackColor = false;
			this.chkScaleToFit.CheckedChanged += new System.EventHandler(this.ChkBoxSizeCheckChanged);
			//
			// grpPosition
			//
			this.grpPosition.BackColor = System.Drawing.Color.Transparent;
			this.grpPosition.Controls.Add(this.cmbVerti);
			this.grpPosition.Controls.Add(this.chkVertiAlign);
			this.grpPosition.Controls.Add(this.cmbHoriz);
			this.grpPosition.Controls.Add(this.chkHorizAlign);
			this.grpPosition.Controls.Add(this.numUpDownAbsY);
			this.grpPosition.Controls.Add(this.lblPosSeparator);
			this.grpPosition.Controls.Add(this.numUpDownAbsX);
			this.grpPosition.Controls.Add(this.rdbAbsolutePos);
			resources.ApplyResources(this.grpPosition, StringTable.ReadString(20987));
			this.grpPosition.Name = StringTable.ReadString(20987);
			this.grpPosition.TabStop = false;
			//
			// frmImageOptions
			//
			resources.ApplyResources(this, StringTable.ReadString(18883));
			this.Controls.Add(this.grpPosition);
			this.Controls.Add(this.grpSize);
			this.Controls.Add(this.lblPreview);
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpImageInfo);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.numericUpDown2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.ReadString(21006);
			this.Load += new System.EventHandler(this.FormLoad);
			this.grpImageInfo.ResumeLayout(false);
			this.grpImageInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScaledHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScaledWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScaledPerWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownAbsY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownAbsX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.grpSize.ResumeLayout(false);
			this.grpSize.PerformLayout();
			this.grpPosition.ResumeLayout(false);
			this.grpPosition.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
}
