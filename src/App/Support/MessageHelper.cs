namespace App.Diagnostics
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The window messages another instance sends to hand on its files.
	/// </summary>
	internal static class MessageHelper
	{
		public const int WM_COPYDATA = 0x004A;
		public const int WM_ACTIVATEAPP = 0x001C;

		[StructLayout(LayoutKind.Sequential)]
		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			[MarshalAs(UnmanagedType.LPStr)]
			public string lpData;
		}
	}
}
