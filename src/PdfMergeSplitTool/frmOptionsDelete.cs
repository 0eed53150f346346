/*
 * Dialog that collects page-deletion settings on six tabbed panels and runs the operation from its
 * OK button. The form publishes itself through the static Instance so that its public panels can
 * be reached from elsewhere. Cancel closes the dialog through its preset DialogResult and has no
 * handler.
 */
using System;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// Settings for deleting pages from the documents.
	/// </summary>
	public class frmOptionsDelete : CustomForm
	{
		/// <summary>
		/// Holds the most recently constructed dialog; each new form overwrites it.
		/// </summary>
		public static frmOptionsDelete Instance;
		public PagesPanel DeleteExtractPages;
		public PropertiesPanel Properties;
		public HeaderPanel Header;
		public FooterPanel Footer;
		public OutputFilePanel OutputFile;
		public MiscPanel Misc;
		private System.Windows.Forms.TabControl tabOptions;
		private System.Windows.Forms.TabPage tabPages;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.TabPage tabHeader;
		private System.Windows.Forms.TabPage tabFooter;
		private System.Windows.Forms.TabPage tabOutputFile;
		private System.Windows.Forms.TabPage tabMisc;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public frmOptionsDelete()
		{
			InitializeComponent();
			Instance = this;
			// Must follow InitializeComponent, which creates the OutputFile panel written here.
			OutputFile.txtOutputPattern.Text = "[FILENAME]_deleted";
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// The dialog closes with OK only when processing returns true; on false or an
				// exception it stays open, and the finally block restores the cursor either way.
				if (App.Diagnostics.PdfSplitWorker.ProcessFiles()) DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				App.Diagnostics.AppHost.HandleException(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabOptions = new System.Windows.Forms.TabControl();
			this.tabPages = new System.Windows.Forms.TabPage();
			this.DeleteExtractPages = new PdfMergeSplitTool.PagesPanel();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.Properties = new PdfMergeSplitTool.PropertiesPanel();
			this.tabHeader = new System.Windows.Forms.TabPage();
			this.Header = new PdfMergeSplitTool.HeaderPanel();
			this.tabFooter = new System.Windows.Forms.TabPage();
			this.Footer = new PdfMergeSplitTool.FooterPanel();
			this.tabOutputFile = new System.Windows.Forms.TabPage();
			this.OutputFile = new PdfMergeSplitTool.OutputFilePanel();
			this.tabMisc = new System.Windows.Forms.TabPage();
			this.Misc = new PdfMergeSplitTool.MiscPanel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabOptions.SuspendLayout();
			this.tabPages.SuspendLayout();
			this.tabProperties.SuspendLayout();
			this.tabHeader.SuspendLayout();
			this.tabFooter.SuspendLayout();
			this.tabOutputFile.SuspendLayout();
			this.tabMisc.SuspendLayout();
			this.SuspendLayout();
			this.tabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabOptions.Controls.Add(this.tabPages);
			this.tabOptions.Controls.Add(this.tabProperties);
			this.tabOptions.Controls.Add(this.tabHeader);
			this.tabOptions.Controls.Add(this.tabFooter);
			this.tabOptions.Controls.Add(this.tabOutputFile);
			this.tabOptions.Controls.Add(this.tabMisc);
			this.tabOptions.Location = new System.Drawing.Point(8, 8);
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.SelectedIndex = 0;
			this.tabOptions.Size = new System.Drawing.Size(498, 340);
			this.tabOptions.TabIndex = 0;
			this.tabPages.Controls.Add(this.DeleteExtractPages);
			this.tabPages.Location = new System.Drawing.Point(4, 22);
			this.tabPages.Name = "tabPages";
			this.tabPages.Padding = new System.Windows.Forms.Padding(3);
			this.tabPages.Size = new System.Drawing.Size(490, 314);
			this.tabPages.TabIndex = 0;
			this.tabPages.Text = "Pages";
			this.tabPages.UseVisualStyleBackColor = true;
			this.DeleteExtractPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DeleteExtractPages.Location = new System.Drawing.Point(3, 3);
			this.DeleteExtractPages.Name = "DeleteExtractPages";
			this.DeleteExtractPages.Size = new System.Drawing.Size(484, 308);
			this.DeleteExtractPages.TabIndex = 0;
			this.tabProperties.Controls.Add(this.Properties);
			this.tabProperties.Location = new System.Drawing.Point(4, 22);
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.Padding = new System.Windows.Forms.Padding(3);
			this.tabProperties.Size = new System.Drawing.Size(490, 314);
			this.tabProperties.TabIndex = 1;
			this.tabProperties.Text = "Properties";
			this.tabProperties.UseVisualStyleBackColor = true;
			this.Properties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Properties.Location = new System.Drawing.Point(3, 3);
			this.Properties.Name = "Properties";
			this.Properties.Size = new System.Drawing.Size(484, 308);
			this.Properties.TabIndex = 0;
			this.tabHeader.Controls.Add(this.Header);
			this.tabHeader.Location = new System.Drawing.Point(4, 22);
			this.tabHeader.Name = "tabHeader";
			this.tabHeader.Padding = new System.Windows.Forms.Padding(3);
			this.tabHeader.Size = new System.Drawing.Size(490, 314);
			this.tabHeader.TabIndex = 2;
			this.tabHeader.Text = "Header";
			this.tabHeader.UseVisualStyleBackColor = true;
			this.Header.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Header.Location = new System.Drawing.Point(3, 3);
			this.Header.Name = "Header";
			this.Header.Size = new System.Drawing.Size(484, 308);
			this.Header.TabIndex = 0;
			this.tabFooter.Controls.Add(this.Footer);
			this.tabFooter.Location = new System.Drawing.Point(4, 22);
			this.tabFooter.Name = "tabFooter";
			this.tabFooter.Padding = new System.Windows.Forms.Padding(3);
			this.tabFooter.Size = new System.Drawing.Size(490, 314);
			this.tabFooter.TabIndex = 3;
			this.tabFooter.Text = "Footer";
			this.tabFooter.UseVisualStyleBackColor = true;
			this.Footer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Footer.Location = new System.Drawing.Point(3, 3);
			this.Footer.Name = "Footer";
			this.Footer.Size = new System.Drawing.Size(484, 308);
			this.Footer.TabIndex = 0;
			this.tabOutputFile.Controls.Add(this.OutputFile);
			this.tabOutputFile.Location = new System.Drawing.Point(4, 22);
			this.tabOutputFile.Name = "tabOutputFile";
			this.tabOutputFile.Padding = new System.Windows.Forms.Padding(3);
			this.tabOutputFile.Size = new System.Drawing.Size(490, 314);
			this.tabOutputFile.TabIndex = 4;
			this.tabOutputFile.Text = "Output file";
			this.tabOutputFile.UseVisualStyleBackColor = true;
			this.OutputFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OutputFile.Location = new System.Drawing.Point(3, 3);
			this.OutputFile.Name = "OutputFile";
			this.OutputFile.Size = new System.Drawing.Size(484, 308);
			this.OutputFile.TabIndex = 0;
			this.tabMisc.Controls.Add(this.Misc);
			this.tabMisc.Location = new System.Drawing.Point(4, 22);
			this.tabMisc.Name = "tabMisc";
			this.tabMisc.Padding = new System.Windows.Forms.Padding(3);
			this.tabMisc.Size = new System.Drawing.Size(490, 314);
			this.tabMisc.TabIndex = 5;
			this.tabMisc.Text = "Misc";
			this.tabMisc.UseVisualStyleBackColor = true;
			this.Misc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Misc.Location = new System.Drawing.Point(3, 3);
			this.Misc.Name = "Misc";
			this.Misc.Size = new System.Drawing.Size(484, 308);
			this.Misc.TabIndex = 0;
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Image = App.Diagnostics.AppResources.check;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOk.Location = new System.Drawing.Point(326, 355);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 28);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = App.Diagnostics.AppResources.exit1;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(421, 355);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(514, 391);
			this.Controls.Add(this.tabOptions);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptionsDelete";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Delete pages";
			this.tabPages.ResumeLayout(false);
			this.tabProperties.ResumeLayout(false);
			this.tabHeader.ResumeLayout(false);
			this.tabFooter.ResumeLayout(false);
			this.tabOutputFile.ResumeLayout(false);
			this.tabMisc.ResumeLayout(false);
			this.tabOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
