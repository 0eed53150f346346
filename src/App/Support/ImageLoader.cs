namespace App.Diagnostics
{
	using System.Drawing;
	using System.IO;

	/// <summary>
	/// Loads image files into memory, so the file itself is not kept open.
	/// </summary>
	internal static class ImageLoader
	{
		/// <summary>
		/// Throws when the file is not an image.
		/// </summary>
		public static Bitmap LoadBitmap(string path)
		{
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (Image image = Image.FromStream(stream))
			{
				return new Bitmap(image);
			}
		}

		public static Bitmap LoadImage(string path)
		{
			return LoadBitmap(path);
		}
	}

	internal static class FileHelper
	{
		/// <summary>
		/// The Type column's text: the extension in capitals, without its dot.
		/// </summary>
		public static string GetExtension(string path)
		{
			return Path.GetExtension(path).TrimStart('.').ToUpperInvariant();
		}
	}
}
