/*
 * xUnit tests drive the WinForms windows by control name through the FormTest helpers, then check
 * the text and list rows each window shows. The tests cover four behaviours: filters saved in the
 * filter window decide what the next preview scans, a recent search refills the main window,
 * folders chosen in dialogs survive reactivation, and the preview result can appear in its own
 * window.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RefactoringMachine.Tests
{
	public class WindowTests : FormTest
	{
		[Fact]
		public void FiltersSavedInTheFilterWindowAreWhatTheNextRunScans()
		{
			string root = Tree("src");
			var oMain = Main(root, "foo", "bar");
			Menu(oMain, "filtersToolStripMenuItem");
			var oFilter = Opened<frmFilter>();
			foreach (string extension in new[] { "txt", "md" })
			{
				Control<TextBox>(oFilter, "txtFilter").Text = extension;
				Click(oFilter, "btnAdd");
			}
			Click(oFilter, "btnSave");
			oFilter.Close();

			Click(oMain, "btnPreview");
			// Both files pass the preview only because the filters were saved before btnPreview
			// was clicked.
			Assert.Equal(new[] { "These fles will be affected: b.txt", "These fles will be affected: c.md" }, Listed(Control<TextBox>(oMain, "txtLastFilesAffected").Text, root));

			Menu(oMain, "filtersToolStripMenuItem");
			oFilter = Opened<frmFilter>();
			var filters = Control<ListBox>(oFilter, "lstFilter");
			// Rows are DataRowView items read by their "Name" column, in the order the filters
			// were added.
			Assert.Equal(new[] { "txt", "md" }, filters.Items.Cast<DataRowView>().Select(row => row["Name"].ToString()));
			// Index 1 is "md", so after saving only b.txt should remain in the next preview.
			filters.SelectedIndex = 1;
			Click(oFilter, "btnRemove");
			Click(oFilter, "btnSave");

			Click(oMain, "btnPreview");
			Assert.Equal(new[] { "These fles will be affected: b.txt" }, Listed(Control<TextBox>(oMain, "txtLastFilesAffected").Text, root));

			// The second filter window stays open, so the same list is reused to remove the last
			// filter.
			filters.SelectedIndex = 0;
			Click(oFilter, "btnRemove");
			Click(oFilter, "btnSave");
			// With no filters saved, btnOK reports a message instead of running.
			Assert.Contains("Before start, add the filters", Click(oMain, "btnOK"));
		}

		[Fact]
		public void ASearchChosenInRecentRefactoringRefillsTheMainWindow()
		{
			var oMain = Main("/one", "alpha", "beta");
			Menu(oMain, "saveSearchToolStripMenuItem");
			Control<TextBox>(oMain, "txtDirectoryPath").Text = "/two";
			Control<TextBox>(oMain, "txtExpressionToFind").Text = "gamma";
			Control<TextBox>(oMain, "txtReplaceWith").Text = "delta";
			Menu(oMain, "saveSearchToolStripMenuItem");
			Control<TextBox>(oMain, "txtReplaceWith").Text = "";
			// The third save is rejected because ReplaceWith is empty, so only two searches are
			// stored.
			Assert.Equal(new[] { "Path, ExpressionToFind, ReplaceWith must be filled" }, Menu(oMain, "saveSearchToolStripMenuItem"));

			Menu(oMain, "recentSearchToolStripMenuItem");
			var oRecent = Opened<frmLastSearch>();
			var searches = Control<ListBox>(oRecent, "lstLastSearch");
			Assert.Equal(new[] { "Search : 0", "Search : 1" }, searches.Items.Cast<DataRowView>().Select(row => row["Name"].ToString()));
			searches.SelectedIndex = 0;
			Click(oRecent, "btnOpen");
			// The fields are checked only after the main window is activated again.
			Activate(oMain);

			// Search 0 was saved first, so its fields "/one", "alpha" and "beta" come back.
			Assert.Equal(new[] { "/one", "alpha", "beta" }, new[] { "txtDirectoryPath", "txtExpressionToFind", "txtReplaceWith" }.Select(name => Control<TextBox>(oMain, name).Text));
		}

		[Fact]
		public void FoldersChosenInTheDialogsStayWhenTheWindowIsActivatedAgain()
		{
			var oMain = Main("/one", "alpha", "beta");
			Choose(oMain, "/two");
			Menu(oMain, "openToolStripMenuItem");
			Activate(oMain);
			Assert.Equal("/two", Control<TextBox>(oMain, "txtDirectoryPath").Text);

			Control<CheckBox>(oMain, "chkPerformDifferentPlace").Checked = true;
			Choose(oMain, "/three");
			Click(oMain, "btnPerformDifferentPlace");
			Activate(oMain);
			Assert.Equal("/three", Control<TextBox>(oMain, "txtPerformDifferentPlace").Text);
		}

		[Fact]
		public void ThePreviewWindowListsThePreviewResult()
		{
			Filters("cs", "txt");
			string root = Tree("src");
			var oMain = Main(root, "foo", "bar");
			Control<CheckBox>(oMain, "chkNewWindow").Checked = true;

			Click(oMain, "btnPreview");

			// Files from subfolders such as sub and subfoo are listed too, relative to root.
			Assert.Equal(new[] { "These fles will be affected: a.cs", "These fles will be affected: b.txt", "These fles will be affected: sub/foo_e.cs", "These fles will be affected: subfoo/d.cs" },
				Listed(Control<TextBox>(Opened<frmPreviewResult>(), "txtPreviewFilesAffected").Text, root));
		}
	}
}
