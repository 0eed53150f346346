/*
 * Supplies the images and the icon that the forms use. Each property builds a new blank bitmap
 * through Blank when it is read, so every caller gets its own object. All bitmaps are 16 pixels
 * square except the icon, which is 48.
 */
namespace App.Diagnostics
{
	using System.Drawing;

	/// <summary>
	/// The images and the icon the forms name. No art ships with the project: each is a blank
	/// placeholder of the usual size.
	/// </summary>
	internal static class AppResources
	{
		static Bitmap Blank(int size)
		{
			// A square bitmap of the given size with default pixel format, left unpainted, so it
			// is fully transparent.
			return new Bitmap(size, size);
		}

		/// <summary>
		/// The icon is made from a 48-pixel blank bitmap through its Windows icon handle.
		/// </summary>
		public static Icon pdf_split48x48 { get { return Icon.FromHandle(Blank(48).GetHicon()); } }
		public static Bitmap @add { get { return Blank(16); } }
		public static Bitmap about { get { return Blank(16); } }
		public static Bitmap arrow_down_green { get { return Blank(16); } }
		public static Bitmap arrow_up_green { get { return Blank(16); } }
		public static Bitmap brush4 { get { return Blank(16); } }
		public static Bitmap bullet_ball_glass_blue { get { return Blank(16); } }
		public static Bitmap bullet_ball_glass_green { get { return Blank(16); } }
		public static Bitmap bullet_ball_glass_red { get { return Blank(16); } }
		public static Bitmap bullet_ball_glass_yellow { get { return Blank(16); } }
		public static Bitmap check { get { return Blank(16); } }
		public static Bitmap copy { get { return Blank(16); } }
		public static Bitmap delete { get { return Blank(16); } }
		public static Bitmap document_preferences { get { return Blank(16); } }
		public static Bitmap edit { get { return Blank(16); } }
		public static Bitmap exit { get { return Blank(16); } }
		public static Bitmap exit1 { get { return Blank(16); } }
		public static Bitmap folder { get { return Blank(16); } }
		public static Bitmap folder_add { get { return Blank(16); } }
		public static Bitmap help2 { get { return Blank(16); } }
		public static Bitmap navigate_beginning { get { return Blank(16); } }
		public static Bitmap navigate_end { get { return Blank(16); } }
	}
}
