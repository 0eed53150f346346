/*
 * A licence dialog whose only control is an OK button; clicking it closes the dialog with an OK
 * result.
 */
namespace PdfMergeSplitTool
{
	using App.Diagnostics;

	/// <summary>
	/// The licence dialog.
	/// </summary>
	public class frmAdeia : CustomForm
	{
		private System.Windows.Forms.Button btnOk;

		public frmAdeia()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Image = AppResources.check;
			this.btnOk.Location = new System.Drawing.Point(197, 226);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 26);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// frmAdeia
			// 
			this.Controls.Add(this.btnOk);
			this.Name = "frmAdeia";
			this.Text = "License";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
