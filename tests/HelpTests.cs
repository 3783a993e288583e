/*
 * Drives the main window's help button and checks, through Application.OpenForms, that clicking
 * again reuses the open pictureHelp window rather than adding one, and that once it is closed a
 * new click opens a fresh window.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 表达式图像程序.Tests
{
	public class HelpTests
	{
		static pictureHelp[] HelpWindows()
		{
			return Application.OpenForms.OfType<pictureHelp>().ToArray();
		}

		[Fact]
		public void HelpButtonOpensOneHelpWindowUntilItIsClosed()
		{
			var main = new Form1();
			main.Show();
			var button = (Button)main.Controls["button1"];

			button.PerformClick();
			pictureHelp help = Assert.Single(HelpWindows());
			Assert.Contains("常用函数表示", help.Controls["panel1"].Controls["richTextBox1"].Text);

			button.PerformClick();
			Assert.Same(help, Assert.Single(HelpWindows()));

			help.Close();
			// button1_Click only ever sets this flag, so the test expects closing the help window
			// to reset it.
			Assert.False(Form1.pictureHelpCreated);

			button.PerformClick();
			Assert.Single(HelpWindows()).Close();
			main.Close();
		}
	}
}
