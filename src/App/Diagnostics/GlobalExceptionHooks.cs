/*
 * Routes exceptions that escape the program to AppHost.ShowUnhandledException; Install subscribes
 * both static handlers, which show the same StringTable entry 18522 text with the exception's full
 * ToString output.
 */
namespace App.Diagnostics
{
	using System;
	using System.Threading;
	using System.Windows.Forms;

	internal class GlobalExceptionHooks
	{
		public static void Install()
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			currentDomain.UnhandledException += GlobalExceptionHooks.OnUnhandledException;
			Application.ThreadException += GlobalExceptionHooks.OnThreadException;
		}

		private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// The cast relies on the thrown value being an Exception, since ExceptionObject is
			// typed as object.
			Exception ex = (Exception)e.ExceptionObject;
			AppHost.ShowUnhandledException(ListItemFactory.c9843a0ab8eaecc2a92c927f5087887e2(StringTable.ReadString(18522)), ex.ToString());
		}

		private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			AppHost.ShowUnhandledException(ListItemFactory.c9843a0ab8eaecc2a92c927f5087887e2(StringTable.ReadString(18522)), e.Exception.ToString());
		}
	}
}
