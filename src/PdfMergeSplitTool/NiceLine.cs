/*
 * Paints a flat two-row separator on a transparent background, and the line never takes tab focus.
 */
namespace PdfMergeSplitTool
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A thin sunken separator line.
	/// </summary>
	public class NiceLine : Control
	{
		public NiceLine()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			TabStop = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// A dark top row over a light row 1 makes the etched look; any height below stays
			// unpainted.
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
			e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, Width, 1);
		}
	}
}
