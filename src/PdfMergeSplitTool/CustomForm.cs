/*
 * Base form that paints a diagonal white-to-grey gradient background and maps buttons named btnOk
 * and btnCancel to the form's accept and cancel keys. Painting stays off until OnLoad completes,
 * after which the form invalidates itself; it repaints on resize and on activation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PdfMergeSplitTool
{
	/// <summary>
	/// Generic form with custom background
	/// </summary>
	public class CustomForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays false until OnLoad's finally block, so nothing is painted before loading ends.
		/// </summary>
		bool _canPaint = false;
		private System.ComponentModel.IContainer components;

		public CustomForm()
		{
			InitializeComponent();

			this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw,true);
			this.ResizeRedraw = true;
            Icon = App.Diagnostics.AppResources.pdf_split48x48;

		}
	

	
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			if(!_canPaint)
				return;

			try
			{
				System.Drawing.Graphics g = e.Graphics;
				int iWidth = Width;
				int iHeight = Height;
				Point pTopLeft = new Point(0,0);
				Point pBottomRight = new Point(iWidth, iHeight); 
				Color cStart = Color.White;
				Color cEnd = Color.FromArgb(190, 190, 190);
				// Running from corner to corner across the full form size makes the gradient
				// diagonal.
				LinearGradientBrush br = new LinearGradientBrush(pTopLeft, pBottomRight, cStart, cEnd);
				br.GammaCorrection = true;
				g.FillRectangle(br, 0,0,iWidth,iHeight);
				br.Dispose();
			}
			catch
			{
				// If drawing fails, the standard background is painted instead.
				base.OnPaintBackground (e);
			}

		
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{

				base.OnLoad (e);
		
				// Only direct child controls are scanned; buttons nested in panels are not
				// matched.
				foreach(Control oCur in this.Controls)
				{
					if(oCur is System.Windows.Forms.Button)
						switch(oCur.Name)
					{
						case "btnOk":
							AcceptButton = (Button) oCur;
							break;
						case "btnCancel":
							CancelButton = (Button) oCur;
							break;
					}
				}
			}
			catch(Exception ex)
			{
				App.Diagnostics.AppHost.HandleException(ex);
			}
			finally
			{
				Cursor.Current = null;
				Application.UseWaitCursor = false;
				// Set in finally so painting is enabled even when loading throws.
				_canPaint = true;
				Invalidate();
			}
		}


		private void InvalidateBackground(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // CustomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "CustomForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CustomForm";
            this.Activated += new System.EventHandler(this.InvalidateBackground);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
