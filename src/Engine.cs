using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using STArt.Core.Home.GrpOTCelIO.Control;

namespace RefactoringMachine
{
	/// <summary>
	/// Builds the empty tables and makes sure each XML file exists on disk before it is read.
	/// </summary>
	public class Engine
	{
		public DataSet createFilterDataset() {
			DataSet lDatSetFilter   = new DataSet();
			DataTable lDatTabFilter = new DataTable();
			
			lDatTabFilter.TableName = "Filter";
			lDatTabFilter.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetFilter.Tables.Add (lDatTabFilter);
			
			return lDatSetFilter;
		}
		
		public void verifyFileFilter() {
			// Relative file name, so the file lives in the process working directory; an existing
			// file is never overwritten, which keeps saved rows across runs.
			if (! NOTCelIO.fileExists("Filter.xml")) {
				// The file is created empty first and WriteXml then fills it with the empty table,
				// so a later ReadXml finds the table name and columns.
				NOTCelIO.createFile("Filter.xml");
				createFilterDataset().WriteXml("Filter.xml");
			}
		}
		
		public DataSet createResultDataset() {
			DataSet lDatSetResult   = new DataSet();
			DataTable lDatTabResult = new DataTable();
			
			lDatTabResult.TableName = "Result";
			lDatTabResult.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetResult.Tables.Add(lDatTabResult);
			
			return lDatSetResult;
		}
		
		public void verifyFileResult() {
			if (! NOTCelIO.fileExists("Result.xml")) {
				NOTCelIO.createFile("Result.xml");
				createResultDataset().WriteXml("Result.xml");
			}
		}
		
		public DataSet createLastSearchDataset() {
			DataSet lDatSetLastSearch   = new DataSet();
			DataTable lDatTabLastSearch = new DataTable();
			
			lDatTabLastSearch.TableName = "LastSearch";
			// ID is typed Int32 while the other columns stay strings, so rows read back from the
			// XML must carry whole numbers there.
			lDatTabLastSearch.Columns.Add("ID", System.Type.GetType("System.Int32"));
			lDatTabLastSearch.Columns.Add("Name", System.Type.GetType("System.String"));
			lDatTabLastSearch.Columns.Add("Path", System.Type.GetType("System.String"));
			lDatTabLastSearch.Columns.Add("ExpressionToFind", System.Type.GetType("System.String"));
			lDatTabLastSearch.Columns.Add("ReplaceWith", System.Type.GetType("System.String"));
    	
			lDatSetLastSearch.Tables.Add(lDatTabLastSearch);
			
			return lDatSetLastSearch;
		}
		
		public void verifyFileLastSearch() {
			if (! NOTCelIO.fileExists("LastSearch.xml")) {
				NOTCelIO.createFile("LastSearch.xml");
				createLastSearchDataset().WriteXml("LastSearch.xml");
			}
		}
		
		public DataSet createPreviewResultDataset() {
			DataSet lDatSetPreviewResult   = new DataSet();
			DataTable lDatTabPreviewResult = new DataTable();
			
			lDatTabPreviewResult.TableName = "PreviewResult";
			lDatTabPreviewResult.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetPreviewResult.Tables.Add(lDatTabPreviewResult);
			
			return lDatSetPreviewResult;
		}
		
		public void verifyFilePreviewResult() {
			if (! NOTCelIO.fileExists("PreviewResult.xml")) {
				NOTCelIO.createFile("PreviewResult.xml");
				createPreviewResultDataset().WriteXml("PreviewResult.xml");
			}
		}
		
		public string getRefactoringDirectory(string pStrPath) {
			// The trailing separator is taken off first so exactly one backslash joins the names,
			// e.g. "C:\src\" gives "C:\src\RefactoringWorkspace".
			return NOTCelIO.getPathWithoutLastSlash(pStrPath) + @"\RefactoringWorkspace";
		}
		
		public DataSet createResultNotAffectedDataset() {
			DataSet lDatSetResultNotAffected   = new DataSet();
			DataTable lDatTabResultNotAffected = new DataTable();
			
			lDatTabResultNotAffected.TableName = "ResultNotAffected";
			lDatTabResultNotAffected.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetResultNotAffected.Tables.Add(lDatTabResultNotAffected);
			
			return lDatSetResultNotAffected;
		}
		
		public void verifyFileResultNotAffected() {
			if (! NOTCelIO.fileExists("ResultNotAffected.xml")) {
				NOTCelIO.createFile("ResultNotAffected.xml");
				createResultNotAffectedDataset().WriteXml("ResultNotAffected.xml");
			}
		}
	}
}
