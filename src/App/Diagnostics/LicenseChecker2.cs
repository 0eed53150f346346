/*
 * Reads an encrypted license file from the common application data folder, decrypts it with
 * TripleDES and splits it into fields. It then builds a machine code by encrypting the first field
 * together with the system volume serial number. The license key field is decrypted repeatedly,
 * for a number of rounds taken from characters of that machine code, and compared with the code
 * through the Levenshtein instance. When that comparison is not exact, two timestamps from the
 * license are checked against the clock and a day limit, and the process exits if a check fails.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using PdfMergeSplitTool;
namespace App.Diagnostics
{    

	internal class LicenseChecker2
	{
		[DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
		private static extern long GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, uint volumeNameSize, ref uint volumeSerialNumber, ref uint maximumComponentLength, ref uint fileSystemFlags, StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);
		public static string CachedLicenseKey = "";
		public static string CachedLicenseStatus = "";

		/// <summary>
		/// Returns normally when the date checks pass or are skipped. A failed date check ends the
		/// process through Environment.Exit, which the outer catch does not intercept.
		/// </summary>
		public static void ValidateLicense()
		{
			try
			{
				string licenseText = "";
				try
				{
					// The path is the CommonApplicationData folder joined with a formatted table
					// string; any read failure becomes a generic exception.
					using (StreamReader streamReader = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + MessageFormatter.Format(StringTable.ReadString(7173))))
					{
						licenseText = streamReader.ReadToEnd();
					}
				}
				catch (Exception)
				{
					throw new Exception(MessageFormatter.Format(StringTable.ReadString(7221)) + StringTable.ReadString(7246));
				}
				string rootPath = MessageFormatter.Format(StringTable.ReadString(7271));
				uint volumeSerial = 0U;
				uint maxComponentLength = 0U;
				StringBuilder volumeName = new StringBuilder(256);
				uint fileSystemFlags = 0U;
				StringBuilder fileSystemName = new StringBuilder(256);
				try
				{
					// The return value is not inspected, so only an exception from the call itself
					// reaches the catch; otherwise volumeSerial keeps its initial 0 unless the
					// call writes it.
					long result = LicenseChecker2.GetVolumeInformation(rootPath, volumeName, (uint)volumeName.Capacity, ref volumeSerial, ref maxComponentLength, ref fileSystemFlags, fileSystemName, (uint)fileSystemName.Capacity);
				}
				catch
				{
					throw new Exception(MessageFormatter.Format(StringTable.ReadString(7221)) + StringTable.ReadString(7306));
				}
				try
				{
					byte[] encryptedBytes = Convert.FromBase64String(licenseText);
					licenseText = Encoding.ASCII.GetString(encryptedBytes);
					byte[] key = Encoding.ASCII.GetBytes(MessageFormatter.Format(StringTable.ReadString(7329)));
					byte[] iv = Encoding.ASCII.GetBytes(MessageFormatter.Format(StringTable.ReadString(7358)));
					byte[] cipherBytes = encryptedBytes;
					byte[] plainBytes = new byte[0];
					TripleDES tripleDES = TripleDES.Create();
					tripleDES.IV = iv;
					tripleDES.Key = key;
					tripleDES.Mode = CipherMode.CBC;
					// Zero padding lets decrypted text end in NUL characters; only the key field
					// is trimmed of them later.
					tripleDES.Padding = PaddingMode.Zeros;
					ICryptoTransform decryptor = tripleDES.CreateDecryptor();
					plainBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
					licenseText = Encoding.ASCII.GetString(plainBytes);
				}
				catch (Exception)
				{
					throw new Exception(MessageFormatter.Format(StringTable.ReadString(7221)) + StringTable.ReadString(7403));
				}
				string licenseContent = licenseText;
				// At least five fields are required; fewer raise an IndexOutOfRangeException that
				// the outer catch turns into the generic error.
				string[] fields = licenseContent.Split(new string[] { MessageFormatter.Format(StringTable.ReadString(7426)) }, StringSplitOptions.None);
				string licenseField = fields[0];
				PdfMergeSplitTool.frmAbout.LDT = licenseField;
				string licenseKey = fields[1];
				string serialText = Convert.ToString(volumeSerial);
				string startDateText = fields[2];
				string lastDateText = fields[3];
				string extraField = fields[4];
				string separator = MessageFormatter.Format(StringTable.ReadString(7465));
				// The machine text holds the separator around the first field, the serial in
				// decimal and a fixed table string, so it changes whenever the volume serial
				// changes.
				string machineText = separator + licenseField + MessageFormatter.Format(StringTable.ReadString(7465)) + serialText + MessageFormatter.Format(StringTable.ReadString(7465)) + MessageFormatter.Format(StringTable.ReadString(7490)) + MessageFormatter.Format(StringTable.ReadString(7465));
				string machineCode = "";
				try
				{
					string plainText = machineText;
					byte[] key2 = Encoding.ASCII.GetBytes(MessageFormatter.Format(StringTable.ReadString(7521)));
					byte[] iv2 = Encoding.ASCII.GetBytes(MessageFormatter.Format(StringTable.ReadString(7558)));
					byte[] machineBytes = Encoding.ASCII.GetBytes(plainText);
					byte[] encrypted = new byte[0];
					TripleDES tripleDES2 = TripleDES.Create();
					tripleDES2.IV = iv2;
					tripleDES2.Key = key2;
					tripleDES2.Mode = CipherMode.CBC;
					tripleDES2.Padding = PaddingMode.Zeros;
					ICryptoTransform encryptor = tripleDES2.CreateEncryptor();
					encrypted = encryptor.TransformFinalBlock(machineBytes, 0, machineBytes.Length);
					machineCode = Convert.ToBase64String(encrypted);
				}
				catch (Exception)
				{
					throw new Exception(MessageFormatter.Format(StringTable.ReadString(28266)));
				}
				int offset = -230 + 42;
				// offset is -188, so the array length is (188 >> 1) + 6 = 100 and its upper bound
				// is 99.
				string[] slots = new string[(-(offset) >> 1) + 6];
				// The substring reads need machineCode to have at least 13 characters, or they
				// throw.
				int firstChar = char.Parse(machineCode.Substring(3, 1));
				char marker = char.Parse(machineCode.Substring(12, 1));
				int thirdLastChar = char.Parse(machineCode.Substring(machineCode.Length - 3, 1));
				int twelfthLastChar = char.Parse(machineCode.Substring(machineCode.Length - 12, 1));
				// Each character read counts as its UTF-16 code; the sum is taken modulo 12 and 3
				// is added, so rounds lies between 3 and 14.
				int rounds = (((thirdLastChar ^ firstChar % 5) % 24 + twelfthLastChar % 12) % 12 + 3);
				byte[] keyBytes = new byte[0];
				char[] trimChars;
				// Each pass decrypts the current licenseKey again as Base64 TripleDES and trims
				// NUL padding, so the key is unwrapped rounds times; a failing pass replaces the
				// key with a table string and leaves the loop.
				do
				{
					try
					{
						byte[] keyCipher = null;
						keyCipher = Convert.FromBase64String(licenseKey);
						byte[] key3 = Encoding.ASCII.GetBytes(MessageFormatter.Format(StringTable.ReadString(7630)));
						byte[] iv3 = Encoding.ASCII.GetBytes(MessageFormatter.Format(StringTable.ReadString(7669)));
						TripleDES tripleDES3 = TripleDES.Create();
						tripleDES3.IV = iv3;
						tripleDES3.Key = key3;
						tripleDES3.Mode = CipherMode.CBC;
						tripleDES3.Padding = PaddingMode.Zeros;
						ICryptoTransform decryptor3 = tripleDES3.CreateDecryptor();
						keyBytes = decryptor3.TransformFinalBlock(keyCipher, 0, keyCipher.Length);
						licenseKey = Encoding.ASCII.GetString(keyBytes);
						trimChars = new char[1];
						licenseKey = licenseKey.Trim(trimChars);
						keyBytes = Encoding.ASCII.GetBytes(licenseKey);
					}
					catch (Exception)
					{
						licenseKey = StringTable.ReadString(28315);
						break;
					}
					// Math.Min(340 * 340, 1) is 1 and (int)Math.Sin(0.0) is 0, so the loop counts
					// rounds down to zero.
					rounds -= Math.Min(340 * 340, 1);
				}
				while (rounds > (int)Math.Sin(0.0));
				Levenshtein levenshtein = new PdfMergeSplitTool.Levenshtein();
				// similarity is 100 minus the iLD result, so an iLD result of 0 gives 100.
				int similarity = 100 - levenshtein.iLD(machineCode + MessageFormatter.Format(StringTable.ReadString(7702)), licenseKey);
				// With an upper bound of 99, this test is true for every similarity except 100, so
				// the date checks run only when iLD returns a nonzero value.
				if (similarity - 1 < slots.GetUpperBound(0) || similarity - 1 > slots.GetUpperBound(0))
				{
					DateTime startDate = DateTime.Now;
					try
					{
						startDate = LicenseChecker2.ParseTimestamp(startDateText);
					}
					catch
					{
						// If the start timestamp cannot be parsed, the process exits when this
						// HKEY_CURRENT_USER subkey opens; otherwise startDate stays at the current
						// time.
						RegistryKey currentUser = Registry.CurrentUser;
						currentUser = currentUser.OpenSubKey(MessageFormatter.Format(StringTable.ReadString(27308)));
						if (currentUser != null)
						{
							Environment.Exit(0);
						}
					}
					DateTime lastDate = DateTime.Now;
					try
					{
						lastDate = LicenseChecker2.ParseTimestamp(lastDateText);
					}
					catch
					{
						// Same fallback as for the start timestamp: exit if the subkey opens, else
						// lastDate stays at the current time.
						RegistryKey currentUser2 = Registry.CurrentUser;
						currentUser2 = currentUser2.OpenSubKey(MessageFormatter.Format(StringTable.ReadString(27308)));
						if (currentUser2 != null)
						{
							Environment.Exit(0);
						}
					}
					DateTime currentTime = DateTime.Now;
					// Any of three failures marks LicenseState.Expired and exits: the clock is
					// before the start date, the clock is before the last recorded date, or more
					// than the table-given number of days have passed since the start.
					if (currentTime.CompareTo(startDate) < 0)
					{
						LicenseState.Expired = true;
						Environment.Exit(0);
					}
					else
					{
						DateTime currentTime2 = DateTime.Now;
						if (currentTime2.CompareTo(lastDate) < 0)
						{
							LicenseState.Expired = true;
							Environment.Exit(0);
						}
						else if (startDate.AddDays((double)int.Parse(MessageFormatter.Format(StringTable.ReadString(27329)))).CompareTo(DateTime.Now) < 0)
						{
							LicenseState.Expired = true;
							Environment.Exit(0);
						}
					}
				}
			}
			catch
			{
				// Replaces every failure above, including the specific messages thrown by inner
				// catches, with one exception built from a fixed prefix and suffix.
				throw new Exception(MessageFormatter.Format(StringTable.ReadString(7221)) + StringTable.ReadString(7762));
			}
		}


		/// <summary>
		/// Reads a fixed-position fourteen-digit string: four digits of year, then two each for
		/// month, day, hour, minute and second. Shorter input or non-digits throw, and out-of-range
		/// parts make the DateTime constructor throw.
		/// </summary>
		private static DateTime ParseTimestamp(string timestamp)
		{
			int year = int.Parse(timestamp.Substring(0, 4));
			int month = int.Parse(timestamp.Substring(4, 2));
			int day = int.Parse(timestamp.Substring(6, 2));
			int hour = int.Parse(timestamp.Substring(8, 2));
			int minute = int.Parse(timestamp.Substring(10, 2));
			int second = int.Parse(timestamp.Substring(12, 2));
			return new DateTime(year, month, day, hour, minute, second);
		}

	}
}
