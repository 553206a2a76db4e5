/*
 * Runs previews and replacements through frmMain's buttons over the tree FormTest builds, then
 * compares the files on disk with the lines the result box lists.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RefactoringMachine.Tests
{
	public class ReplaceTests : FormTest
	{
		/// <summary>
		/// a.cs, b.txt and subfoo/d.cs hold foo in their text, and sub/foo_e.cs holds it in its
		/// name. c.md falls outside the filters, and sub/f.txt holds no foo.
		/// </summary>
		private static readonly string[] AllFourFiles = { "These fles will be affected: a.cs", "These fles will be affected: b.txt", "These fles will be affected: sub/foo_e.cs", "These fles will be affected: subfoo/d.cs" };

		public ReplaceTests()
		{
			// The base constructor has already moved into the test's own folder, so Filter.xml is
			// written there.
			Filters("cs", "txt");
		}

		[Fact]
		public void PreviewListsTheFilesThatWouldChangeAndChangesNothing()
		{
			string root = Tree("src");
			string[] before = Content(root);
			var oMain = Main(root, "foo", "bar");

			Click(oMain, "btnPreview");

			Assert.Equal(AllFourFiles, Listed(Control<TextBox>(oMain, "txtLastFilesAffected").Text, root));
			Assert.Equal(before, Content(root));
		}

		[Fact]
		public void ReplaceInPlaceChangesTextsAndNamesWithinTheFilters()
		{
			string root = Tree("src");
			var oMain = Main(root, "foo", "bar");

			Click(oMain, "btnOK");

			// Texts change in the four filtered files, foo_e.cs becomes bar_e.cs and subfoo
			// becomes subbar, while c.md keeps foo.
			Assert.Equal(new[] { "a.cs:hello bar", "b.txt:bar bar", "c.md:foo", "sub/bar_e.cs:nothing", "sub/f.txt:none", "subbar/d.cs:x bar" }, Content(root));
			// d.cs is listed under subfoo because its path is recorded while the files of subfoo
			// are handled, and that directory is renamed only afterwards.
			Assert.Equal(new[] { "Files affected: a.cs", "Files affected: b.txt", "Files affected: sub/bar_e.cs", "Files affected: subfoo/d.cs", "Files not affected: sub/f.txt" },
				Listed(Control<TextBox>(oMain, "txtLastFilesAffected").Text, root));
		}

		[Fact]
		public void ReplaceInPlaceRenamesNothingWithTheRenameBoxesUnchecked()
		{
			string root = Tree("src");
			var oMain = Main(root, "foo", "bar");
			Control<CheckBox>(oMain, "chkChangeDirectoryName").Checked = false;
			Control<CheckBox>(oMain, "chkChangeFileName").Checked = false;

			Click(oMain, "btnOK");

			// With both boxes unchecked only texts change: foo_e.cs and subfoo keep their names.
			Assert.Equal(new[] { "a.cs:hello bar", "b.txt:bar bar", "c.md:foo", "sub/f.txt:none", "sub/foo_e.cs:nothing", "subfoo/d.cs:x bar" }, Content(root));
		}

		[Fact]
		public void ReplaceOnTheCopyLeavesTheSourceAndResultsShowTheSame()
		{
			string root = Tree("src");
			string[] before = Content(root);
			string target = Directory.CreateDirectory(Path.Combine(Folder, "target")).FullName;
			var oMain = Main(root, "foo", "bar");
			Control<CheckBox>(oMain, "chkPerformDifferentPlace").Checked = true;
			Control<TextBox>(oMain, "txtPerformDifferentPlace").Text = target;

			Click(oMain, "btnOK");

			// The edited copy is looked for in the directory that getRefactoringDirectory gives
			// for the target, not in the target itself.
			string workspace = new Engine().getRefactoringDirectory(target);
			Assert.Equal(before, Content(root));
			Assert.Equal(new[] { "a.cs:hello bar", "b.txt:bar bar", "c.md:foo", "sub/bar_e.cs:nothing", "sub/f.txt:none", "subbar/d.cs:x bar" }, Content(workspace));
			string box = Control<TextBox>(oMain, "txtLastFilesAffected").Text;
			Assert.Contains("Files not affected: sub/f.txt", Listed(box, workspace));
			// The Results menu opens frmResult, whose box must repeat the main window's box
			// exactly.
			Menu(oMain, "resultsToolStripMenuItem1");
			Assert.Equal(box, Control<TextBox>(Opened<frmResult>(), "txtLastFilesAffected").Text);
		}

		[Fact]
		public void ARunListsNoNotAffectedFilesOfEarlierRuns()
		{
			string other = Directory.CreateDirectory(Path.Combine(Folder, "other")).FullName;
			File.WriteAllText(Path.Combine(other, "x.cs"), "foo");
			var oMain = Main(Tree("src"), "foo", "bar");
			Click(oMain, "btnOK");
			Control<TextBox>(oMain, "txtExpressionToFind").Text = "nowhere";
			// The run that matches nothing yields only this message, which Click collects.
			Assert.Equal(new[] { "No files affected." }, Click(oMain, "btnOK"));

			Control<TextBox>(oMain, "txtExpressionToFind").Text = "foo";

			Control<TextBox>(oMain, "txtDirectoryPath").Text = other;
			Control<TextBox>(oMain, "txtPerformDifferentPlace").Text = other;
			Click(oMain, "btnOK");

			// Earlier runs in src left files not affected, such as sub/f.txt; a list holding only
			// x.cs shows that none of them carries over.
			Assert.Equal(new[] { "Files affected: x.cs" }, Listed(Control<TextBox>(oMain, "txtLastFilesAffected").Text, other));
		}

		[Fact]
		public void RefusedRunsShowTheirMessageAndChangeNothing()
		{
			string root = Tree("src");
			string[] before = Content(root);
			var oMain = Main(root, "", "bar");
			var expression = Control<TextBox>(oMain, "txtExpressionToFind");

			Assert.Equal(new[] { "Please fill the expression to find." }, Click(oMain, "btnOK"));
			expression.Text = "nowhere";
			Assert.Equal(new[] { "No files affected." }, Click(oMain, "btnOK"));
			expression.Text = "foo";
			Control<CheckBox>(oMain, "chkPerformDifferentPlace").Checked = true;
			// A target inside the source directory is refused, as sub is here.
			Control<TextBox>(oMain, "txtPerformDifferentPlace").Text = Path.Combine(root, "sub");
			Assert.Equal(new[] { "Sorry, you can't copy the source directory to itself. Change the path and try again." }, Click(oMain, "btnOK"));

			Assert.Equal(before, Content(root));
		}
	}
}
