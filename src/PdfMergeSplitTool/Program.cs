/*
 * Starts the program after installing global exception hooks and setting control text. The command
 * line then either runs a command without any window or opens the main form.
 */
namespace PdfMergeSplitTool
{
	using System;
	using System.Windows.Forms;
	using App.Diagnostics;

	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			GlobalExceptionHooks.Install();
			AppHost.Arguments = args;
			AppHost.InitialFilesToAdd = args;
			LanguageManager.SetMenuAndControlText();
			if (CommandLineProcessor.IsOptionsOnlyCommand())
			{
				CommandLineProcessor.ProcessArguments();
				CommandLineProcessor.RunSelectedCommand();
			}
			else
			{
				Application.Run(new frmMain());
			}
		}
	}
}
