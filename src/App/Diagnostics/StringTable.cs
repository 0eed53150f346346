/*
 * Reads length-prefixed UTF-16 strings by byte offset from a blob that the static constructor
 * loads once from an embedded resource, so StringData is filled before ReadString first runs.
 */
namespace App.Diagnostics
{
	using System;
	using System.IO;
	using System.Reflection;
	using System.Text;

	internal class StringTable
	{
		static StringTable()
		{
			if (StringTable.StringData == null)
			{
				string text = "RnJlZVBERlNwbGl0dGVyTWVyZ2VyJA==";
				byte[] bytes = Convert.FromBase64String(text);
				text = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
				Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
				StringTable.StringData = StreamDecryptor.c7190ac71223a5073ae938ff3bb014c3e(97L, manifestResourceStream);
			}
		}

		internal static string ReadString(int index)
		{
			int num;
			// The prefix takes one, two or four bytes, chosen by the first byte's top two bits;
			// for example 0x81 0x02 gives (1 << 8) | 2 = 258 and moves index past both bytes.
			if ((StringTable.StringData[index] & 128) == 0)
			{
				num = (int)StringTable.StringData[index];
				index++;
			}
			else if ((StringTable.StringData[index] & 64) == 0)
			{
				num = (int)(StringTable.StringData[index] & 127) << 8;
				num |= (int)StringTable.StringData[index + 1];
				index += 2;
			}
			else
			{
				num = (int)(StringTable.StringData[index] & 63) << 24;
				num |= (int)StringTable.StringData[index + 1] << 16;
				num |= (int)StringTable.StringData[index + 2] << 8;
				num |= (int)StringTable.StringData[index + 3];
				index += 4;
			}
			if (num < 1)
			{
				return string.Empty;
			}
			// num counts bytes, not characters, so 258 bytes decode to 129 UTF-16 characters.
			string text = Encoding.Unicode.GetString(StringTable.StringData, index, num);
			return string.Intern(text);
		}

		internal static readonly byte[] StringData;
	}
}
