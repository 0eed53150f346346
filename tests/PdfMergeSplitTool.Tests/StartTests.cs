/*
 * Shows the main form with no start-up arguments and checks that it becomes frmMain.Instance,
 * binds each grid to its own table, gives the document table 12 columns and starts its caption
 * with the product name.
 */
using App.Diagnostics;
using Xunit;

namespace PdfMergeSplitTool.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowLoadsWithBothGridsBound()
		{
			AppHost.Arguments = new string[0];
			AppHost.InitialFilesToAdd = AppHost.Arguments;
			LanguageManager.SetMenuAndControlText();
			using (frmMain form = new frmMain())
			{
				form.Show();
				Assert.Same(form, frmMain.Instance);
				Assert.Same(form.dtDocs, form.dgDocs.DataSource);
				Assert.Same(form.dtSplit, form.dgSplit.DataSource);
				Assert.Equal(12, form.dtDocs.Columns.Count);
				Assert.StartsWith(AppHost.ProductName, form.Text);
				form.Close();
			}
		}
	}
}
