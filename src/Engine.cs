/*
 * Builds empty DataSet layouts for the filter, result, last-search, preview-result and
 * not-affected lists, and creates each list's XML file from its empty layout when that file is
 * missing. Each createXDataset method returns a new DataSet holding one table named from
 * Constants, and the matching verifyFileX method writes that empty DataSet to its file. Engine
 * keeps no fields, so its methods can be called in any order. Files that already exist are left
 * untouched.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using STArt.Core.Home.GrpOTCelIO.Control;

namespace RefactoringMachine
{
	public class Engine
	{
		/// <summary>
		/// Builds a fresh DataSet on each call, holding one table with a single string column
		/// "Name" and no rows.
		/// </summary>
		public DataSet createFilterDataset() {
			DataSet lDatSetFilter   = new DataSet();
			DataTable lDatTabFilter = new DataTable();
			
			lDatTabFilter.TableName = Constants.FilterTableName;
			// Passing the full type name to System.Type.GetType gives the same type as
			// typeof(string).
			lDatTabFilter.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetFilter.Tables.Add (lDatTabFilter);
			
			return lDatSetFilter;
		}
		
		/// <summary>
		/// Runs only when the file is missing, so an existing filter file and its rows are never
		/// overwritten. createFile runs first, then WriteXml writes to the same path.
		/// </summary>
		public void verifyFileFilter() {
			if (! NOTCelIO.fileExists(Constants.FilterFileName)) {
				NOTCelIO.createFile(Constants.FilterFileName);
				// WriteXml with only a file name leaves out the schema, so with no rows the file
				// gets just the empty DataSet element.
				createFilterDataset().WriteXml(Constants.FilterFileName);
			}
		}
		
		public DataSet createResultDataset() {
			DataSet lDatSetResult   = new DataSet();
			DataTable lDatTabResult = new DataTable();
			
			lDatTabResult.TableName = Constants.ResultTableName;
			lDatTabResult.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetResult.Tables.Add(lDatTabResult);
			
			return lDatSetResult;
		}
		
		public void verifyFileResult() {
			if (! NOTCelIO.fileExists(Constants.ResultFileName)) {
				NOTCelIO.createFile(Constants.ResultFileName);
				createResultDataset().WriteXml(Constants.ResultFileName);
			}
		}
		
		/// <summary>
		/// Unlike the other lists, this table has five columns: an Int32 ID followed by the string
		/// columns Name, Path, ExpressionToFind and ReplaceWith.
		/// </summary>
		public DataSet createLastSearchDataset() {
			DataSet lDatSetLastSearch   = new DataSet();
			DataTable lDatTabLastSearch = new DataTable();
			
			lDatTabLastSearch.TableName = Constants.LastSearchTableName;
			lDatTabLastSearch.Columns.Add("ID", System.Type.GetType("System.Int32"));
			lDatTabLastSearch.Columns.Add("Name", System.Type.GetType("System.String"));
			lDatTabLastSearch.Columns.Add("Path", System.Type.GetType("System.String"));
			lDatTabLastSearch.Columns.Add("ExpressionToFind", System.Type.GetType("System.String"));
			lDatTabLastSearch.Columns.Add("ReplaceWith", System.Type.GetType("System.String"));
    	
			lDatSetLastSearch.Tables.Add(lDatTabLastSearch);
			
			return lDatSetLastSearch;
		}
		
		public void verifyFileLastSearch() {
			if (! NOTCelIO.fileExists(Constants.LastSearchFileName)) {
				NOTCelIO.createFile(Constants.LastSearchFileName);
				createLastSearchDataset().WriteXml(Constants.LastSearchFileName);
			}
		}
		
		public DataSet createPreviewResultDataset() {
			DataSet lDatSetPreviewResult   = new DataSet();
			DataTable lDatTabPreviewResult = new DataTable();
			
			lDatTabPreviewResult.TableName = Constants.PreviewResultTableName;
			lDatTabPreviewResult.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetPreviewResult.Tables.Add(lDatTabPreviewResult);
			
			return lDatSetPreviewResult;
		}
		
		public void verifyFilePreviewResult() {
			if (! NOTCelIO.fileExists(Constants.PreviewResultFileName)) {
				NOTCelIO.createFile(Constants.PreviewResultFileName);
				createPreviewResultDataset().WriteXml(Constants.PreviewResultFileName);
			}
		}
		
		/// <summary>
		/// Appends \RefactoringWorkspace with a Windows backslash to whatever
		/// getPathWithoutLastSlash returns; for example, if it returns C:\Src, the result is
		/// C:\Src\RefactoringWorkspace.
		/// </summary>
		public string getRefactoringDirectory(string pStrPath) {
			return NOTCelIO.getPathWithoutLastSlash(pStrPath) + @"\RefactoringWorkspace";
		}
		
		public DataSet createResultNotAffectedDataset() {
			DataSet lDatSetResultNotAffected   = new DataSet();
			DataTable lDatTabResultNotAffected = new DataTable();
			
			lDatTabResultNotAffected.TableName = Constants.ResultNotAffectedTableName;
			lDatTabResultNotAffected.Columns.Add("Name", System.Type.GetType("System.String"));
    	
			lDatSetResultNotAffected.Tables.Add(lDatTabResultNotAffected);
			
			return lDatSetResultNotAffected;
		}
		
		/// <summary>
		/// Same check-then-create pattern as the other verify methods, using the not-affected file
		/// name and its single-column layout.
		/// </summary>
		public void verifyFileResultNotAffected() {
			if (! NOTCelIO.fileExists(Constants.ResultNotAffectedFileName)) {
				NOTCelIO.createFile(Constants.ResultNotAffectedFileName);
				createResultNotAffectedDataset().WriteXml(Constants.ResultNotAffectedFileName);
			}
		}
	}
}
