/*
 * A Windows Forms window that finds and replaces text in the files of a directory tree, once for
 * each file extension listed in the filter file, and can also rename directories and files.
 * Preview and Replace both validate the inputs, run replaceFiles, write the affected-file lists
 * that NOTCelIO collects into XML result files, and then show those files in the bottom text box
 * or in a separate result window. The typed values are mirrored into the LastSearch members by the
 * Validated and browse handlers, and fillTextAutomatic copies them back whenever the form loads or
 * is activated. With the copy option on, a real replace first copies the source tree into a
 * workspace folder named by Engine.getRefactoringDirectory and then works on that copy.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using STArt.Core.Home.GrpOTCelIO.Control;
namespace RefactoringMachine
{
	public class frmMain : System.Windows.Forms.Form
	{

		#region Fields

		private Label lblReplaceWith;
		private Label lblExpressionToFind;
		private Button btnOK;
		private TextBox txtExpressionToFind;
		private TextBox txtReplaceWith;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private TextBox txtDirectoryPath;
		private Label lblDirectoryPath;
		private Button btnBrowse;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem optionsToolStripMenuItem;
		private ToolStripMenuItem filtersToolStripMenuItem;
		private ToolStripMenuItem recentSearchToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem resultsToolStripMenuItem1;
		private ToolStripMenuItem saveSearchToolStripMenuItem;
		private Button btnPreview;
		private CheckBox chkChangeRecursevely;
		private CheckBox chkChangeDirectoryName;
		private CheckBox chkChangeFileName;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem aboutRefactoringMachineToolStripMenuItem;
		private TextBox txtPerformDifferentPlace;
		private CheckBox chkPerformDifferentPlace;
		private Button btnPerformDifferentPlace;
		private TextBox txtTargetRefactoringDirectory;
		private ToolStripMenuItem exitToolStripMenuItem;
		private TextBox txtLastFilesAffected;
		/// <summary>
		/// Filled only by fillResultBox and fillResultBoxPreview; saveFilesAffected and
		/// saveFilesNotAffected declare locals with these names, so they never touch these fields.
		/// </summary>
		private DataSet DSResult;
		private DataSet DSResultNotAffected;
		private DataSet DSPreviewResult;
		private CheckBox chkNewWindow;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor

		public frmMain()
		{
			InitializeComponent();

		}

		#endregion

		#region Methods

		/// <summary>
		/// Order matters: clear the box, then validate, which may copy the tree. Next clear
		/// NOTCelIO's lists, run the replace, stop if nothing changed, and write both lists to XML,
		/// which also empties them. Last, record the search and show the results.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.txtLastFilesAffected.Text = "";

			// validateReplace(false) performs the workspace copy when that option is on, so it
			// must run before replaceFiles, which then points at the copy.
			if (validateReplace(false) == false)
				return;

			// The affected and not-affected lists are cleared first so that the count checked below
			// and the lists saved after it hold only files from this run.
			NOTCelIO.clearFilesAffected();
			NOTCelIO.clearFilesNotAffected();
			this.replaceFiles(false, chkChangeDirectoryName.Checked, chkChangeFileName.Checked );

			// On this early return no result file is rewritten and the search is not saved, so the
			// files from an earlier run stay on disk.
			if (NOTCelIO.getFilesAffected().Count == 0)
			{
				MessageBox.Show("No files affected.");
				return;
			}

			// Both save methods clear their list after writing, so from here on the results exist
			// only in the XML files that fillResultBox and frmResult read.
			this.saveFilesAffected();
			this.saveFilesNotAffected();
			saveLastSearch();

			frmResult oFrmResult = new frmResult();

			// Only one of the two outputs is filled: the separate window when the box is checked,
			// otherwise the text box at the bottom of this form.
			if (this.chkNewWindow.Checked == true)
				oFrmResult.Show();
			else
				fillResultBox();

		}

		/// <summary>
		/// Checks run in a fixed order: source exists, target exists, find text not blank, replace
		/// text not blank. The first failure shows a message, focuses the offending box and returns
		/// false. The target box is checked even with the copy option off; in that case btnBrowse
		/// keeps it equal to the source. Blank means empty after Trim, but the untrimmed text is
		/// what gets used later.
		/// </summary>
		private bool validateReplace(bool pBlnPreview)
		{
			string strPath = this.txtDirectoryPath.Text;
			string strDirectoryToPerformOperation = this.txtPerformDifferentPlace.Text;

			if (NOTCelIO.directoryExists(strPath) == false)
			{
				MessageBox.Show("Directory doesn't seem to be valid");
				this.txtDirectoryPath.Focus();
				return false;
			}
			else if (NOTCelIO.directoryExists(strDirectoryToPerformOperation) == false)
			{
				MessageBox.Show("Directory doesn't seem to be valid");
				this.txtPerformDifferentPlace.Focus();
				return false;
			}
			else if (this.txtExpressionToFind.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show("Please fill the expression to find.");
				this.txtExpressionToFind.Focus();
				return false;
			}
			else if (this.txtReplaceWith.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show("Please fill the expression to find.");
				this.txtReplaceWith.Focus();
				return false;
			}

			if (pBlnPreview == false && this.chkPerformDifferentPlace.Checked == true)
			{

				// Rejects a target that starts with the source path, compared case-insensitively
				// after trimming. For example, source "C:\Src" with target "c:\src\out" is
				// refused, and so is the source itself. This check runs only for a real replace
				// with the copy option on, because a preview never copies and a replace without
				// the option works in place.
				if (strDirectoryToPerformOperation.Trim().ToUpper().IndexOf(strPath.Trim().ToUpper()) == 0)
				{
					MessageBox.Show("Sorry, you can't copy the source directory to itself. Change the path and try again.");
					this.txtPerformDifferentPlace.Focus();
					return false;
				}
				else
				{
					try	{
						// With the copy option on, a successful validation copies the source tree
						// into the workspace as a side effect. That makes validateReplace(false)
						// the step that prepares the files before replaceFiles runs, and a copy
						// that fails stops the replace.
						if (copyToRefactoringWorkspace() == false)
							return false;
					}catch(Exception oExc){
						// This catch also receives exceptions from copyToRefactoringWorkspace that
						// occur outside its own try, such as failing to create the workspace
						// directory.
						MessageBox.Show("Sorry, you chose a path that doesn't allow me to create a copy in it. Please, try another path" + (char)10 + (char)13 + oExc.Message);
						return false;
					}
				}
			}

			return true;

		}

		/// <summary>
		/// The root is the source box, except on a real replace with the copy option on. There it
		/// is the workspace derived from the target box by the same getRefactoringDirectory call
		/// that copyToRefactoringWorkspace used, so the edits land on the copy and the source is
		/// left as it was.
		/// </summary>
		private void replaceFiles(bool pBlnPreview, bool pblnReplaceDirectoryName, bool pblnReplaceFileName)
		{
			string strPath = this.txtDirectoryPath.Text;
			DataSet DSFilter = new DataSet();
			Engine oEngine = new Engine();

			if (pBlnPreview == false)
				if (this.chkPerformDifferentPlace.Checked == true)
					strPath = oEngine.getRefactoringDirectory(this.txtPerformDifferentPlace.Text);

			DSFilter = new DataSet();
			// The filter file is read anew on every run, so changes to it take effect on the next
			// Preview or Replace.
			oEngine.verifyFileFilter();
			DSFilter.Reset();
			DSFilter.ReadXml(Constants.FilterFileName);

			// Returning here touches no files, so the caller then finds an empty list and also
			// shows its own "no files" message.
			if (DSFilter.Tables[Constants.FilterTableName] == null)
			{
				MessageBox.Show("Before start, add the filters");
				return;
			}

			// Each filter row starts a separate walk of the whole tree with the pattern "*." plus
			// the row's first column; for example a row holding "txt" gives "*.txt". The preview
			// flag is passed through, and a preview run fills the list that
			// getPreviewFilesAffected returns.
			foreach (DataRow DRFilter in DSFilter.Tables[Constants.FilterTableName].Rows)
			{
				NOTCelIO.replaceExpressionDirectoryRecursevely(strPath, this.txtExpressionToFind.Text, this.txtReplaceWith.Text, "*." + DRFilter[0].ToString(), false, pBlnPreview, pblnReplaceDirectoryName, pblnReplaceFileName);
			}
		}

		/// <summary>
		/// Writes one row per affected path into ResultFileName, skipping empty strings, on a
		/// dataset whose table comes from createResultDataset. The list is cleared whether or not
		/// anything was written; an empty list writes nothing and leaves the previous file in
		/// place.
		/// </summary>
		private void saveFilesAffected()
		{
			ArrayList alFilesAffected = NOTCelIO.getFilesAffected();

			if (alFilesAffected.Count > 0)
			{
				new Engine().verifyFileResult();
				IEnumerator arrayEnumerator = alFilesAffected.GetEnumerator();
				DataSet DSResult = new DataSet();

				NOTCelIO.createFile(Constants.ResultFileName);
				DSResult = new Engine().createResultDataset();


				while (arrayEnumerator.MoveNext())
				{
					string value = arrayEnumerator.Current.ToString();
					if (value.Length > 0)
					{
						object[] arFileAffected = { value };
						DSResult.Tables[Constants.ResultTableName].Rows.Add(arFileAffected);
						DSResult.Tables[Constants.ResultTableName].AcceptChanges();
					}

				}
				DSResult.WriteXml(Constants.ResultFileName);
			}
			NOTCelIO.clearFilesAffected();
		}

		/// <summary>
		/// Same pattern as saveFilesAffected, for ResultNotAffectedFileName, except that an empty
		/// list removes the old file.
		/// </summary>
		private void saveFilesNotAffected()
		{
			ArrayList alFilesNotAffected = NOTCelIO.getFilesNotAffected();

			if (alFilesNotAffected.Count > 0)
			{

				new Engine().verifyFileResultNotAffected();
				IEnumerator arrayEnumerator = alFilesNotAffected.GetEnumerator();
				DataSet DSResultNotAffected = new DataSet();

				NOTCelIO.createFile(Constants.ResultNotAffectedFileName);
				DSResultNotAffected = new Engine().createResultNotAffectedDataset();


				while (arrayEnumerator.MoveNext())
				{
					string value = arrayEnumerator.Current.ToString();
					if (value.Length > 0)
					{
						object[] arFileNotAffected = { value };
						DSResultNotAffected.Tables[Constants.ResultNotAffectedTableName].Rows.Add(arFileNotAffected);
						DSResultNotAffected.Tables[Constants.ResultNotAffectedTableName].AcceptChanges();
					}
				}
				DSResultNotAffected.WriteXml(Constants.ResultNotAffectedFileName);
			}
			// A run that affected every file drops the list of an earlier run, so it is not shown
			// as this run's.
			else if (NOTCelIO.fileExists(Constants.ResultNotAffectedFileName) == true)
				NOTCelIO.deleteFile(Constants.ResultNotAffectedFileName);
			NOTCelIO.clearFilesNotAffected();
		}

		/// <summary>
		/// Same pattern for PreviewResultFileName. No delete branch is needed because
		/// btnPreview_Click removes the old preview file before each run.
		/// </summary>
		private void savePreviewFilesAffected()
		{
			ArrayList alFilesAffected = NOTCelIO.getPreviewFilesAffected();

			if (alFilesAffected.Count > 0)
			{
				new Engine().verifyFilePreviewResult();
				IEnumerator arrayEnumerator = alFilesAffected.GetEnumerator();
				DataSet DSPreviewResult = new DataSet();
				NOTCelIO.createFile(Constants.PreviewResultFileName);
				DSPreviewResult = new Engine().createPreviewResultDataset();

				while (arrayEnumerator.MoveNext())
				{
					string value = arrayEnumerator.Current.ToString();
					if (value.Length > 0)
					{
						object[] arFileAffected = { value };
						DSPreviewResult.Tables[Constants.PreviewResultTableName].Rows.Add(arFileAffected);
						DSPreviewResult.Tables[Constants.PreviewResultTableName].AcceptChanges();
					}
				}
				DSPreviewResult.WriteXml(Constants.PreviewResultFileName);
			}
			NOTCelIO.clearPreviewFilesAffected();
		}


		/// <summary>
		/// With the copy option off, the target box and LastSearch follow the chosen source. This
		/// keeps validateReplace's target-exists check passing for an in-place run.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			this.folderBrowserDialog1.ShowDialog();
			this.txtDirectoryPath.Text = this.folderBrowserDialog1.SelectedPath;

			LastSearch.Path = this.txtDirectoryPath.Text;
			if (this.chkPerformDifferentPlace.Checked == false)
			{
				this.txtPerformDifferentPlace.Text = this.folderBrowserDialog1.SelectedPath;
				LastSearch.PerformOperationInADifferentPlace = this.txtPerformDifferentPlace.Text;
			}
		}

		private void filtersToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			frmFilter oFrmFilter = new frmFilter();
			oFrmFilter.Show();
		}

		private void resultsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Unlike btnBrowse_Click, this sets only the source box and LastSearch.Path; the target
		/// box keeps its value.
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.folderBrowserDialog1.ShowDialog();

			this.txtDirectoryPath.Text = this.folderBrowserDialog1.SelectedPath;
			LastSearch.Path = this.txtDirectoryPath.Text;
		}

		/// <summary>
		/// Loads the whole last-search file, appends one row and rewrites the file. The index is
		/// the row count before adding: with 3 saved rows the new row gets index "3" and name
		/// "Search : 3". The emptiness check uses untrimmed lengths, and when it fails the file is
		/// read but not rewritten.
		/// </summary>
		private void saveLastSearch()
		{

			string strPath = this.txtDirectoryPath.Text;
			string strExpressionToFind = this.txtExpressionToFind.Text;
			string strReplaceWith = this.txtReplaceWith.Text;

			DataSet DSLastSearch = new DataSet();

			new Engine().verifyFileLastSearch();
			DSLastSearch.Reset();
			DSLastSearch = new Engine().createLastSearchDataset();

			DSLastSearch.ReadXml(Constants.LastSearchFileName);
			string strIndex = DSLastSearch.Tables[Constants.LastSearchTableName].Rows.Count.ToString();
			string strSearchName = "Search : " + strIndex;



			if (!(strPath.Length > 0 && strExpressionToFind.Length > 0 && strReplaceWith.Length > 0))
			{
				MessageBox.Show("Path, ExpressionToFind, ReplaceWith must be filled");
			}
			else
			{
				object[] arLastSearch = { strIndex, strSearchName, strPath, strExpressionToFind, strReplaceWith };

				DSLastSearch.Tables[Constants.LastSearchTableName].Rows.Add(arLastSearch);
				DSLastSearch.Tables[Constants.LastSearchTableName].AcceptChanges();
				DSLastSearch.WriteXml(Constants.LastSearchFileName);

			}
		}

		private void btnSaveSearch_Click(object sender, System.EventArgs e)
		{
			saveLastSearch();
		}

		private void recentSearchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			frmLastSearch oFrmLastSearch = new frmLastSearch();
			oFrmLastSearch.Show();
		}

		/// <summary>
		/// Load, GotFocus and Activated all refill the boxes. That makes LastSearch the lasting
		/// copy of the inputs, and each box writes back to it in its Validated handler.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			fillTextAutomatic();
		}

		private void frmMain_GotFocus(object sender, System.EventArgs e)
		{
			fillTextAutomatic();
		}

		private void frmMain_Activated(object sender, System.EventArgs e)
		{
			fillTextAutomatic();
		}

		/// <summary>
		/// The target box is refreshed only when the copy option is on and the stored target is not
		/// blank. Otherwise it keeps whatever it showed.
		/// </summary>
		private void fillTextAutomatic()
		{
			this.txtDirectoryPath.Text = LastSearch.Path;
			this.txtExpressionToFind.Text = LastSearch.ExpressionToFind;
			this.txtReplaceWith.Text = LastSearch.ReplaceWith;

			if (chkPerformDifferentPlace.Checked == true)
				if (LastSearch.PerformOperationInADifferentPlace.Trim().Equals(string.Empty) == false)
					txtPerformDifferentPlace.Text = LastSearch.PerformOperationInADifferentPlace;


		}

		private void txtDirectoryPath_TextChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// These Validated handlers are what push typed text into LastSearch; without them
		/// fillTextAutomatic would restore older values on the next activation.
		/// </summary>
		public void txtExpressionToFind_Validated(object sender, System.EventArgs e)
		{
			LastSearch.ExpressionToFind = this.txtExpressionToFind.Text;

		}

		public void txtReplaceWith_Validated(object sender, System.EventArgs e)
		{
			LastSearch.ReplaceWith = this.txtReplaceWith.Text;
		}

		public void txtDirectoryPath_Validated(object sender, System.EventArgs e)
		{
			LastSearch.Path = this.txtDirectoryPath.Text;
		}

		private void resultsToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			frmResult oFrmResult = new frmResult();
			oFrmResult.Show();
		}

		private void saveSearchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			saveLastSearch();
		}

		/// <summary>
		/// The old preview file is deleted before validation, so a preview that fails validation or
		/// finds nothing leaves no preview file to show. validateReplace(true) skips the copy, and
		/// replaceFiles(true) scans the source directory itself.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			this.txtLastFilesAffected.Text = "";
			NOTCelIO.clearPreviewFilesAffected();


			if (NOTCelIO.fileExists(Constants.PreviewResultFileName) == true)
			{
				NOTCelIO.deleteFile(Constants.PreviewResultFileName);
			}

			if (validateReplace(true) == false)
				return;

			this.replaceFiles(true, this.chkChangeDirectoryName.Checked, this.chkChangeFileName.Checked);

			if (NOTCelIO.getPreviewFilesAffected().Count == 0)
			{
				MessageBox.Show("No files will be affected.");
				return;
			}

			this.savePreviewFilesAffected();

			saveLastSearch();

			frmPreviewResult oFrmResult = new frmPreviewResult();

			if (this.chkNewWindow.Checked == true)
				oFrmResult.Show();
			else
				fillResultBoxPreview();
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		private void aboutRefactoringMachineToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AboutRefactoringMachine oAboutRefactoringMachine = new AboutRefactoringMachine();
			oAboutRefactoringMachine.Show();
		}

		private void btnPerformDifferentPlace_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.ShowDialog();
			txtPerformDifferentPlace.Text = folderBrowserDialog1.SelectedPath;
			LastSearch.PerformOperationInADifferentPlace = txtPerformDifferentPlace.Text;

		}

		/// <summary>
		/// A blank target is stored in LastSearch as "c:\" while the box stays blank. The derived
		/// workspace path appears in the read-only box only when the copy option is on.
		/// </summary>
		private void txtPerformDifferentPlace_Validated(object sender, System.EventArgs e)
		{
			LastSearch.PerformOperationInADifferentPlace = txtPerformDifferentPlace.Text;

			if (LastSearch.PerformOperationInADifferentPlace.Trim().Equals(string.Empty) == true)
				LastSearch.PerformOperationInADifferentPlace = "c:\\";


			if (this.chkPerformDifferentPlace.Checked == true)
				this.txtTargetRefactoringDirectory.Text = new Engine().getRefactoringDirectory(LastSearch.PerformOperationInADifferentPlace);

		}

		/// <summary>
		/// The target box and its browse button are enabled only while the option is checked. On
		/// checking, the workspace path shown is derived from the LastSearch value, not the current
		/// box text.
		/// </summary>
		private void chkPerformDifferentPlace_CheckedChanged(object sender, System.EventArgs e)
		{
			this.btnPerformDifferentPlace.Enabled = this.chkPerformDifferentPlace.Checked;
			this.txtPerformDifferentPlace.Enabled = this.chkPerformDifferentPlace.Checked;

			if (this.chkPerformDifferentPlace.Checked == true)
			{
				if (this.txtPerformDifferentPlace.Text.Trim().Equals(string.Empty))
				{
					MessageBox.Show("The path you chose is empty.");
					this.txtPerformDifferentPlace.Focus();
				}
				else
					this.txtTargetRefactoringDirectory.Text = new Engine().getRefactoringDirectory(LastSearch.PerformOperationInADifferentPlace);
			}
		}

		/// <summary>
		/// Sets LastSearch from the target box first, so the workspace path is derived from what is
		/// shown even if the box never raised Validated. Returns false when the copy fails.
		/// </summary>
		private bool copyToRefactoringWorkspace()
		{

			LastSearch.PerformOperationInADifferentPlace = this.txtPerformDifferentPlace.Text;
			string strRefactoringMachineDirectory = new Engine().getRefactoringDirectory(LastSearch.PerformOperationInADifferentPlace);


			// The workspace directory is created outside the try below. A failure here propagates
			// to the catch in validateReplace instead of the one in this method.
			if (NOTCelIO.directoryExists(strRefactoringMachineDirectory) == false)
				NOTCelIO.createDirectory(strRefactoringMachineDirectory);

			try
			{
				// Copy errors are shown here and not rethrown; the false returned makes
				// validateReplace refuse the replace.
				NOTCelIO.copyDirectory(this.txtDirectoryPath.Text, strRefactoringMachineDirectory, false);
			}
			catch (Exception Exc)
			{
				MessageBox.Show("I'm having a hard time trying to copy" + (char)10 + (char)13 + Exc.Message);
				return false;
			}
			return true;
		}

		private void txtPerformDifferentPlace_TextChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Application.Exit closes every open form of the application, not just this one.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Rebuilds the bottom box from the XML files: an affected section and then a not-affected
		/// section, each with a header line and one path per CR LF line. A missing file leaves out
		/// its section, so the section for the not-affected files, whose file saveFilesNotAffected
		/// deletes when empty, drops out once a run leaves no file unchanged.
		/// </summary>
		private void fillResultBox()
		{
			txtLastFilesAffected.Text = string.Empty;

			if (NOTCelIO.fileExists(Constants.ResultFileName) == true)
			{
				this.DSResult = new Engine().createResultDataset();
				this.DSResult.ReadXml(Constants.ResultFileName);

				IEnumerator oEnumerator = this.DSResult.Tables[Constants.ResultTableName].Rows.GetEnumerator();

				this.txtLastFilesAffected.Text = this.txtLastFilesAffected.Text + "------------------------------------- Files affected -------------------------------------" + (char)13 + (char)10;

				while (oEnumerator.MoveNext())
				{
					this.txtLastFilesAffected.Text = this.txtLastFilesAffected.Text + ((DataRow)oEnumerator.Current)[0].ToString() + (char)13 + (char)10;
				}
			}

			if (NOTCelIO.fileExists(Constants.ResultNotAffectedFileName) == true)
			{
				this.DSResultNotAffected = new Engine().createResultNotAffectedDataset();
				this.DSResultNotAffected.ReadXml(Constants.ResultNotAffectedFileName);

				IEnumerator oEnumerator = this.DSResultNotAffected.Tables[Constants.ResultNotAffectedTableName].Rows.GetEnumerator();

				this.txtLastFilesAffected.Text = this.txtLastFilesAffected.Text + "------------------------------------- Files not affected -------------------------------------" + (char)13 + (char)10;

				while (oEnumerator.MoveNext())
				{
					this.txtLastFilesAffected.Text = this.txtLastFilesAffected.Text + ((DataRow)oEnumerator.Current)[0].ToString() + (char)13 + (char)10;
				}
			}

		}

		/// <summary>
		/// Shows only the preview list; it returns an empty box when btnPreview_Click has deleted
		/// the file and no new one was written.
		/// </summary>
		private void fillResultBoxPreview()
		{
			txtLastFilesAffected.Text = string.Empty;

			if (NOTCelIO.fileExists(Constants.PreviewResultFileName) == true)
			{
				this.DSPreviewResult = new Engine().createPreviewResultDataset();
				this.DSPreviewResult.ReadXml(Constants.PreviewResultFileName);

				IEnumerator oEnumerator = this.DSPreviewResult.Tables[Constants.PreviewResultTableName].Rows.GetEnumerator();

				this.txtLastFilesAffected.Text = this.txtLastFilesAffected.Text + "------------------------------------- These fles will be affected -------------------------------------" + (char)13 + (char)10;

				while (oEnumerator.MoveNext())
				{
					this.txtLastFilesAffected.Text = this.txtLastFilesAffected.Text + ((DataRow)oEnumerator.Current)[0].ToString() + (char)13 + (char)10;
				}
			}

		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.lblReplaceWith = new System.Windows.Forms.Label();
			this.lblExpressionToFind = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtExpressionToFind = new System.Windows.Forms.TextBox();
			this.txtReplaceWith = new System.Windows.Forms.TextBox();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.txtDirectoryPath = new System.Windows.Forms.TextBox();
			this.lblDirectoryPath = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filtersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resultsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutRefactoringMachineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnPreview = new System.Windows.Forms.Button();
			this.chkChangeRecursevely = new System.Windows.Forms.CheckBox();
			this.chkChangeDirectoryName = new System.Windows.Forms.CheckBox();
			this.chkChangeFileName = new System.Windows.Forms.CheckBox();
			this.txtPerformDifferentPlace = new System.Windows.Forms.TextBox();
			this.chkPerformDifferentPlace = new System.Windows.Forms.CheckBox();
			this.btnPerformDifferentPlace = new System.Windows.Forms.Button();
			this.txtTargetRefactoringDirectory = new System.Windows.Forms.TextBox();
			this.txtLastFilesAffected = new System.Windows.Forms.TextBox();
			this.DSResult = new System.Data.DataSet();
			this.DSResultNotAffected = new System.Data.DataSet();
			this.DSPreviewResult = new System.Data.DataSet();
			this.chkNewWindow = new System.Windows.Forms.CheckBox();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DSResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DSResultNotAffected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DSPreviewResult)).BeginInit();
			this.SuspendLayout();
			// 
			// lblReplaceWith
			// 
			this.lblReplaceWith.AutoSize = true;
			this.lblReplaceWith.Location = new System.Drawing.Point(30, 168);
			this.lblReplaceWith.Name = "lblReplaceWith";
			this.lblReplaceWith.Size = new System.Drawing.Size(69, 13);
			this.lblReplaceWith.TabIndex = 0;
			this.lblReplaceWith.Text = "Replace with";
			// 
			// lblExpressionToFind
			// 
			this.lblExpressionToFind.AutoSize = true;
			this.lblExpressionToFind.Location = new System.Drawing.Point(30, 74);
			this.lblExpressionToFind.Name = "lblExpressionToFind";
			this.lblExpressionToFind.Size = new System.Drawing.Size(93, 13);
			this.lblExpressionToFind.TabIndex = 1;
			this.lblExpressionToFind.Text = "Expression to Find";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(420, 397);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "Replace";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtExpressionToFind
			// 
			this.txtExpressionToFind.Location = new System.Drawing.Point(129, 74);
			this.txtExpressionToFind.Multiline = true;
			this.txtExpressionToFind.Name = "txtExpressionToFind";
			this.txtExpressionToFind.Size = new System.Drawing.Size(366, 83);
			this.txtExpressionToFind.TabIndex = 2;
			this.txtExpressionToFind.Validated += new System.EventHandler(this.txtExpressionToFind_Validated);
			// 
			// txtReplaceWith
			// 
			this.txtReplaceWith.Location = new System.Drawing.Point(129, 168);
			this.txtReplaceWith.Multiline = true;
			this.txtReplaceWith.Name = "txtReplaceWith";
			this.txtReplaceWith.Size = new System.Drawing.Size(366, 125);
			this.txtReplaceWith.TabIndex = 3;
			this.txtReplaceWith.Validated += new System.EventHandler(this.txtReplaceWith_Validated);
			// 
			// txtDirectoryPath
			// 
			this.txtDirectoryPath.Location = new System.Drawing.Point(129, 41);
			this.txtDirectoryPath.Name = "txtDirectoryPath";
			this.txtDirectoryPath.Size = new System.Drawing.Size(365, 20);
			this.txtDirectoryPath.TabIndex = 0;
			this.txtDirectoryPath.TextChanged += new System.EventHandler(this.txtDirectoryPath_TextChanged);
			this.txtDirectoryPath.Validated += new System.EventHandler(this.txtDirectoryPath_Validated);
			// 
			// lblDirectoryPath
			// 
			this.lblDirectoryPath.AutoSize = true;
			this.lblDirectoryPath.Location = new System.Drawing.Point(30, 41);
			this.lblDirectoryPath.Name = "lblDirectoryPath";
			this.lblDirectoryPath.Size = new System.Drawing.Size(49, 13);
			this.lblDirectoryPath.TabIndex = 6;
			this.lblDirectoryPath.Text = "Directory";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(500, 41);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(74, 20);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(623, 24);
			this.menuStrip1.TabIndex = 8;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.recentSearchToolStripMenuItem,
            this.saveSearchToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.openToolStripMenuItem.Text = "Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// recentSearchToolStripMenuItem
			// 
			this.recentSearchToolStripMenuItem.Name = "recentSearchToolStripMenuItem";
			this.recentSearchToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.recentSearchToolStripMenuItem.Text = "Recent Refactoring";
			this.recentSearchToolStripMenuItem.Click += new System.EventHandler(this.recentSearchToolStripMenuItem_Click);
			// 
			// saveSearchToolStripMenuItem
			// 
			this.saveSearchToolStripMenuItem.Name = "saveSearchToolStripMenuItem";
			this.saveSearchToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.saveSearchToolStripMenuItem.Text = "Save";
			this.saveSearchToolStripMenuItem.Click += new System.EventHandler(this.saveSearchToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filtersToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.optionsToolStripMenuItem.Text = "Options";
			// 
			// filtersToolStripMenuItem
			// 
			this.filtersToolStripMenuItem.Name = "filtersToolStripMenuItem";
			this.filtersToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
			this.filtersToolStripMenuItem.Text = "Filters";
			this.filtersToolStripMenuItem.Click += new System.EventHandler(this.filtersToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resultsToolStripMenuItem1});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// resultsToolStripMenuItem1
			// 
			this.resultsToolStripMenuItem1.Name = "resultsToolStripMenuItem1";
			this.resultsToolStripMenuItem1.Size = new System.Drawing.Size(111, 22);
			this.resultsToolStripMenuItem1.Text = "Results";
			this.resultsToolStripMenuItem1.Click += new System.EventHandler(this.resultsToolStripMenuItem1_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutRefactoringMachineToolStripMenuItem});
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.aboutToolStripMenuItem.Text = "Help";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// aboutRefactoringMachineToolStripMenuItem
			// 
			this.aboutRefactoringMachineToolStripMenuItem.Name = "aboutRefactoringMachineToolStripMenuItem";
			this.aboutRefactoringMachineToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.aboutRefactoringMachineToolStripMenuItem.Text = "About Refactoring Machine";
			this.aboutRefactoringMachineToolStripMenuItem.Click += new System.EventHandler(this.aboutRefactoringMachineToolStripMenuItem_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(340, 397);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(75, 25);
			this.btnPreview.TabIndex = 11;
			this.btnPreview.Text = "Preview";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// chkChangeRecursevely
			// 
			this.chkChangeRecursevely.AutoSize = true;
			this.chkChangeRecursevely.Checked = true;
			this.chkChangeRecursevely.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChangeRecursevely.Location = new System.Drawing.Point(129, 397);
			this.chkChangeRecursevely.Name = "chkChangeRecursevely";
			this.chkChangeRecursevely.Size = new System.Drawing.Size(85, 17);
			this.chkChangeRecursevely.TabIndex = 7;
			this.chkChangeRecursevely.Text = "Recursevely";
			this.chkChangeRecursevely.UseVisualStyleBackColor = true;
			// 
			// chkChangeDirectoryName
			// 
			this.chkChangeDirectoryName.AutoSize = true;
			this.chkChangeDirectoryName.Checked = true;
			this.chkChangeDirectoryName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChangeDirectoryName.Location = new System.Drawing.Point(130, 423);
			this.chkChangeDirectoryName.Name = "chkChangeDirectoryName";
			this.chkChangeDirectoryName.Size = new System.Drawing.Size(135, 17);
			this.chkChangeDirectoryName.TabIndex = 8;
			this.chkChangeDirectoryName.Text = "Change directory name";
			this.chkChangeDirectoryName.UseVisualStyleBackColor = true;
			// 
			// chkChangeFileName
			// 
			this.chkChangeFileName.AutoSize = true;
			this.chkChangeFileName.Checked = true;
			this.chkChangeFileName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChangeFileName.Location = new System.Drawing.Point(129, 449);
			this.chkChangeFileName.Name = "chkChangeFileName";
			this.chkChangeFileName.Size = new System.Drawing.Size(108, 17);
			this.chkChangeFileName.TabIndex = 9;
			this.chkChangeFileName.Text = "Change file name";
			this.chkChangeFileName.UseVisualStyleBackColor = true;
			// 
			// txtPerformDifferentPlace
			// 
			this.txtPerformDifferentPlace.BackColor = System.Drawing.SystemColors.Window;
			this.txtPerformDifferentPlace.Enabled = false;
			this.txtPerformDifferentPlace.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPerformDifferentPlace.Location = new System.Drawing.Point(129, 326);
			this.txtPerformDifferentPlace.Name = "txtPerformDifferentPlace";
			this.txtPerformDifferentPlace.Size = new System.Drawing.Size(365, 20);
			this.txtPerformDifferentPlace.TabIndex = 5;
			this.txtPerformDifferentPlace.Text = "c:\\";
			this.txtPerformDifferentPlace.TextChanged += new System.EventHandler(this.txtPerformDifferentPlace_TextChanged);
			this.txtPerformDifferentPlace.Validated += new System.EventHandler(this.txtPerformDifferentPlace_Validated);
			// 
			// chkPerformDifferentPlace
			// 
			this.chkPerformDifferentPlace.AutoSize = true;
			this.chkPerformDifferentPlace.Location = new System.Drawing.Point(129, 303);
			this.chkPerformDifferentPlace.Name = "chkPerformDifferentPlace";
			this.chkPerformDifferentPlace.Size = new System.Drawing.Size(318, 17);
			this.chkPerformDifferentPlace.TabIndex = 4;
			this.chkPerformDifferentPlace.Text = "Copy content into a different place and then perform operation";
			this.chkPerformDifferentPlace.UseVisualStyleBackColor = true;
			this.chkPerformDifferentPlace.CheckedChanged += new System.EventHandler(this.chkPerformDifferentPlace_CheckedChanged);
			// 
			// btnPerformDifferentPlace
			// 
			this.btnPerformDifferentPlace.Location = new System.Drawing.Point(500, 326);
			this.btnPerformDifferentPlace.Name = "btnPerformDifferentPlace";
			this.btnPerformDifferentPlace.Size = new System.Drawing.Size(74, 20);
			this.btnPerformDifferentPlace.TabIndex = 6;
			this.btnPerformDifferentPlace.Text = "...";
			this.btnPerformDifferentPlace.UseVisualStyleBackColor = true;
			this.btnPerformDifferentPlace.Click += new System.EventHandler(this.btnPerformDifferentPlace_Click);
			// 
			// txtTargetRefactoringDirectory
			// 
			this.txtTargetRefactoringDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtTargetRefactoringDirectory.Enabled = false;
			this.txtTargetRefactoringDirectory.Location = new System.Drawing.Point(128, 352);
			this.txtTargetRefactoringDirectory.Name = "txtTargetRefactoringDirectory";
			this.txtTargetRefactoringDirectory.Size = new System.Drawing.Size(366, 20);
			this.txtTargetRefactoringDirectory.TabIndex = 13;
			// 
			// txtLastFilesAffected
			// 
			this.txtLastFilesAffected.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtLastFilesAffected.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLastFilesAffected.Location = new System.Drawing.Point(0, 485);
			this.txtLastFilesAffected.Multiline = true;
			this.txtLastFilesAffected.Name = "txtLastFilesAffected";
			this.txtLastFilesAffected.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtLastFilesAffected.Size = new System.Drawing.Size(623, 99);
			this.txtLastFilesAffected.TabIndex = 14;
			// 
			// DSResult
			// 
			this.DSResult.DataSetName = "NewDataSet";
			// 
			// DSResultNotAffected
			// 
			this.DSResultNotAffected.DataSetName = "NewDataSet";
			// 
			// DSPreviewResult
			// 
			this.DSPreviewResult.DataSetName = "NewDataSet";
			// 
			// chkNewWindow
			// 
			this.chkNewWindow.AutoSize = true;
			this.chkNewWindow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.chkNewWindow.Location = new System.Drawing.Point(340, 428);
			this.chkNewWindow.Name = "chkNewWindow";
			this.chkNewWindow.Size = new System.Drawing.Size(162, 17);
			this.chkNewWindow.TabIndex = 15;
			this.chkNewWindow.Text = "Open result in a new window";
			this.chkNewWindow.UseVisualStyleBackColor = true;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(623, 584);
			this.Controls.Add(this.chkNewWindow);
			this.Controls.Add(this.txtLastFilesAffected);
			this.Controls.Add(this.txtTargetRefactoringDirectory);
			this.Controls.Add(this.btnPerformDifferentPlace);
			this.Controls.Add(this.chkPerformDifferentPlace);
			this.Controls.Add(this.txtPerformDifferentPlace);
			this.Controls.Add(this.chkChangeFileName);
			this.Controls.Add(this.chkChangeDirectoryName);
			this.Controls.Add(this.chkChangeRecursevely);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblDirectoryPath);
			this.Controls.Add(this.txtDirectoryPath);
			this.Controls.Add(this.txtReplaceWith);
			this.Controls.Add(this.txtExpressionToFind);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblExpressionToFind);
			this.Controls.Add(this.lblReplaceWith);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.Text = "Refactoring Machine";
			this.Activated += new System.EventHandler(this.frmMain_Activated);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.GotFocus += new System.EventHandler(this.frmMain_GotFocus);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DSResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DSResultNotAffected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DSPreviewResult)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
