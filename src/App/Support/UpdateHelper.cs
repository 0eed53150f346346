namespace App.Diagnostics
{
	using System;
	using System.Net;
	using System.Windows.Forms;
	using PdfMergeSplitTool.Properties;

	/// <summary>
	/// Compares the running version with the newest one named by the version file at the address
	/// in Settings.UpdateVersionUrl.
	/// </summary>
	internal static class UpdateHelper
	{
		/// <summary>
		/// Checks quietly at most once a week; the date of the last check is kept in the settings.
		/// </summary>
		public static void InitializeCheckVersionWeek()
		{
			if (DateTime.Now - Settings.Default.LastVersionCheck < TimeSpan.FromDays(7))
				return;
			Settings.Default.LastVersionCheck = DateTime.Now;
			Settings.Default.Save();
			CheckVersion(true);
		}

		/// <summary>
		/// Tells the user when a newer version exists and returns true then. Unless quiet, also
		/// says when there is none. A missing or unreadable version file is reported.
		/// </summary>
		public static bool CheckVersion(bool quiet)
		{
			Version latest;
			try
			{
				Uri address;
				if (!Uri.TryCreate(Settings.Default.UpdateVersionUrl, UriKind.Absolute, out address))
					address = new Uri(System.IO.Path.Combine(Application.StartupPath, Settings.Default.UpdateVersionUrl));
				using (WebClient client = new WebClient())
				{
					latest = new Version(client.DownloadString(address).Trim());
				}
			}
			catch (Exception ex)
			{
				if (quiet)
					AppHost.LogError("Could not check for updates: " + ex.Message);
				else
					AppHost.ShowErrorMessage("Could not check for updates: " + ex.Message);
				return false;
			}
			Version current = typeof(UpdateHelper).Assembly.GetName().Version;
			if (latest > current)
			{
				AppHost.ShowInformationMessage("A newer version (" + latest + ") is available at " + AppHost.WebsiteUrl);
				return true;
			}
			if (!quiet)
				AppHost.ShowInformationMessage("You have the newest version (" + current + ").");
			return false;
		}
	}
}
