namespace App.Diagnostics
{
	using System;
	using System.IO;

	// Plain stand-ins for the parts that hide the program's own strings from a reader. They
	// decode nothing: the string table's resource is not part of this project, so every job that
	// reads a hidden string stops there.

	/// <summary>
	/// Stand-in: hands back the bytes of the stream as they are, without decoding them. With no
	/// string-table resource in the assembly there is no stream, and it throws.
	/// </summary>
	internal static class StreamDecryptor
	{
		public static byte[] c7190ac71223a5073ae938ff3bb014c3e(long key, Stream stream)
		{
			if (stream == null)
				throw new InvalidOperationException("The string table resource is not part of this project.");
			using (MemoryStream memory = new MemoryStream())
			{
				stream.CopyTo(memory);
				return memory.ToArray();
			}
		}
	}

	/// <summary>
	/// Stand-in: returns the text unchanged.
	/// </summary>
	internal static class MessageFormatter
	{
		public static string Format(string text)
		{
			return text;
		}
	}

	internal static class ListItemFactory
	{
		/// <summary>
		/// Stand-in: returns the text unchanged.
		/// </summary>
		public static string c9843a0ab8eaecc2a92c927f5087887e2(string text)
		{
			return text;
		}

		/// <summary>
		/// A combo box item that shows the text.
		/// </summary>
		public static object Create(string text)
		{
			return text;
		}
	}

	internal static class LicenseState
	{
		public static bool Expired = false;
	}
}
