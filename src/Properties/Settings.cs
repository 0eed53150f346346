namespace PdfMergeSplitTool.Properties
{
	using System;
	using System.Configuration;

	/// <summary>
	/// The user's settings, kept across runs.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool OptAddExistingBookmarks
		{
			get { return (bool)this["OptAddExistingBookmarks"]; }
			set { this["OptAddExistingBookmarks"] = value; }
		}

		/// <summary>
		/// Where UpdateHelper reads the newest version, relative to the program's folder unless
		/// it is a full address.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("stubs/version.txt")]
		public string UpdateVersionUrl
		{
			get { return (string)this["UpdateVersionUrl"]; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("2000-01-01")]
		public DateTime LastVersionCheck
		{
			get { return (DateTime)this["LastVersionCheck"]; }
			set { this["LastVersionCheck"] = value; }
		}
	}
}
