/*
 * Shows the product name, the version and the static LDT text in a fixed dialog that OK closes.
 */
namespace PdfMergeSplitTool
{
	using System.Windows.Forms;
	using App.Diagnostics;

	/// <summary>
	/// The about box: product, version and the licence field LDT.
	/// </summary>
	public class frmAbout : CustomForm
	{
		public static string LDT = "";

		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.Button btnOk;

		public frmAbout()
		{
			// LDT is read only here, so it must be set before the box is built. Later changes do
			// not reach a box that is already open.
			InitializeComponent();
			lblProduct.Text = AppHost.ProductName;
			lblVersion.Text = "Version " + Application.ProductVersion;
			lblLicense.Text = LDT;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblLicense = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.BackColor = System.Drawing.Color.Transparent;
			this.lblProduct.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.lblProduct.Location = new System.Drawing.Point(12, 16);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(320, 20);
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Location = new System.Drawing.Point(12, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(320, 20);
			// 
			// lblLicense
			// 
			this.lblLicense.BackColor = System.Drawing.Color.Transparent;
			this.lblLicense.Location = new System.Drawing.Point(12, 72);
			this.lblLicense.Name = "lblLicense";
			this.lblLicense.Size = new System.Drawing.Size(320, 20);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Image = AppResources.check;
			this.btnOk.Location = new System.Drawing.Point(257, 104);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 26);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// frmAbout
			// 
			this.ClientSize = new System.Drawing.Size(344, 142);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblLicense);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
