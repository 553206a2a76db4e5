using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RefactoringMachine;
using Xunit;

// The XML files resolve against the working directory and LastSearch is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RefactoringMachine.Tests
{
	/// <summary>
	/// Runs each test in a folder of its own, which is the working directory, and drives the
	/// windows as a person would, through their controls.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected readonly string Folder = Path.Combine(Path.GetTempPath(), "rm-test-" + Guid.NewGuid().ToString("N"));
		private readonly string oldDirectory = Environment.CurrentDirectory;

		protected FormTest()
		{
			Directory.CreateDirectory(Folder);
			Environment.CurrentDirectory = Folder;
		}

		public void Dispose()
		{
			foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
				oForm.Dispose();
			Environment.CurrentDirectory = oldDirectory;
			Directory.Delete(Folder, true);
		}

		/// <summary>Filter.xml with these extensions, as the filter window saves it.</summary>
		protected static void Filters(params string[] extensions)
		{
			var oDataSet = new Engine().createFilterDataset();
			foreach (string extension in extensions)
				oDataSet.Tables[Constants.FilterTableName].Rows.Add(extension);
			oDataSet.WriteXml(Constants.FilterFileName);
		}

		/// <summary>
		/// A tree with the expression "foo" in file texts, a file name and a directory name, and a
		/// file whose extension (.md) is outside the filters.
		/// </summary>
		protected string Tree(string name)
		{
			string root = Path.Combine(Folder, name);
			Directory.CreateDirectory(Path.Combine(root, "sub"));
			Directory.CreateDirectory(Path.Combine(root, "subfoo"));
			File.WriteAllText(Path.Combine(root, "a.cs"), "hello foo");
			File.WriteAllText(Path.Combine(root, "b.txt"), "foo bar");
			File.WriteAllText(Path.Combine(root, "c.md"), "foo");
			File.WriteAllText(Path.Combine(root, "subfoo", "d.cs"), "x foo");
			File.WriteAllText(Path.Combine(root, "sub", "foo_e.cs"), "nothing");
			File.WriteAllText(Path.Combine(root, "sub", "f.txt"), "none");
			return root;
		}

		/// <summary>Every file under root, relative and with its text.</summary>
		protected static string[] Content(string root)
		{
			return Directory.GetFiles(root, "*", SearchOption.AllDirectories)
				.Select(file => file.Substring(root.Length + 1) + ":" + File.ReadAllText(file))
				.OrderBy(line => line, StringComparer.Ordinal).ToArray();
		}

		/// <summary>
		/// The paths a result box lists, each behind its heading and relative to root, sorted.
		/// </summary>
		protected static string[] Listed(string text, string root)
		{
			string heading = string.Empty;
			var lines = new List<string>();
			foreach (string line in text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
				if (line.StartsWith("---"))
					heading = line.Trim('-', ' ');
				else
					lines.Add(heading + ": " + line.Substring(root.Length + 1));
			return lines.OrderBy(line => line, StringComparer.Ordinal).ToArray();
		}

		/// <summary>
		/// The main window as left after choosing the directory with "..." and typing the
		/// expressions: the target mirrors the source.
		/// </summary>
		protected static frmMain Main(string path, string expressionToFind, string replaceWith)
		{
			LastSearch.Path = path;
			LastSearch.ExpressionToFind = expressionToFind;
			LastSearch.ReplaceWith = replaceWith;
			LastSearch.PerformOperationInADifferentPlace = path;
			var oMain = new frmMain();
			oMain.Show();
			Control<TextBox>(oMain, "txtPerformDifferentPlace").Text = path;
			return oMain;
		}

		protected static T Control<T>(Form form, string name) where T : Control
		{
			return (T) form.Controls.Find(name, true).Single();
		}

		/// <summary>Clicks the button and returns the texts of the message boxes it showed.</summary>
		protected static List<string> Click(Form form, string name)
		{
			return Messages(() => Control<Button>(form, name).PerformClick());
		}

		/// <summary>Clicks the menu item and returns the texts of the message boxes it showed.</summary>
		protected static List<string> Menu(frmMain main, string name)
		{
			return Messages(() => Control<MenuStrip>(main, "menuStrip1").Items.Cast<ToolStripMenuItem>()
				.SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).Single(item => item.Name == name).PerformClick());
		}

		/// <summary>The folder that the next folder dialog returns when it is closed with OK.</summary>
		protected static void Choose(frmMain main, string folder)
		{
			((FolderBrowserDialog) typeof(frmMain).GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).SelectedPath = folder;
		}

		/// <summary>Activates the window again, as when a person comes back to it.</summary>
		protected static void Activate(frmMain main)
		{
			typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { EventArgs.Empty });
		}

		protected static T Opened<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Single();
		}

		/// <summary>
		/// Runs the action, closing each message box it shows and each folder dialog with OK, so
		/// that none waits for a person.
		/// </summary>
		private static List<string> Messages(Action action)
		{
			var shown = new List<string>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form oBox in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
				{
					// Mono's message box keeps its text in this field.
					shown.Add((string) oBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oBox));
					oBox.Close();
				}
				foreach (Form oDialog in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "DialogForm").ToList())
					oDialog.DialogResult = DialogResult.OK;
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			return shown;
		}
	}
}
