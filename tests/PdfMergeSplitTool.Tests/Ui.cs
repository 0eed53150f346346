using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PdfMergeSplitTool.Tests
{
	/// <summary>
	/// Drives the forms as a user would: clicks named buttons and answers the modal dialogs that
	/// an action opens, recording each dialog's type and caption.
	/// </summary>
	static class Ui
	{
		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		public static void Click(Control root, string name)
		{
			Find<Button>(root, name).PerformClick();
		}

		public static List<string> AnswerDialogs(Action action, Action<Form> answer = null)
		{
			List<string> seen = new List<string>();
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					seen.Add(form.GetType().Name + ": " + form.Text);
					if (answer != null)
						answer(form);
					else
						form.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return seen;
		}
	}
}
