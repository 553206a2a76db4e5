/*
 * Checks that the main window opens with its title, a 16-by-16 icon and its four menus.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RefactoringMachine.Tests
{
	public class MainWindowTests : FormTest
	{
		[Fact]
		public void TheWindowMainRunsHasItsIconAndMenus()
		{
			var oMain = new frmMain();
			oMain.Show();

			Assert.Equal("Refactoring Machine", oMain.Text);
			Assert.Equal(new Size(16, 16), oMain.Icon.Size);
			// Each menu becomes one string of its text and its item texts joined by commas, so
			// both order and spelling count.
			Assert.Equal(new[] { "File: Open, Recent Refactoring, Save, Exit", "Options: Filters", "View: Results", "Help: About Refactoring Machine" },
				Control<MenuStrip>(oMain, "menuStrip1").Items.Cast<ToolStripMenuItem>()
					.Select(menu => menu.Text + ": " + string.Join(", ", menu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text))));
		}
	}
}
