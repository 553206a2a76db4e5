/*
 * Pairs each table name with the XML file name used to persist it, so a DataSet holding that table
 * can be written to and read back from the matching file.
 */
using System.Windows.Forms;

namespace RefactoringMachine
{
    public class Constants 
	{
        public const string FilterTableName = "Filter";		
        public const string FilterFileName = @"Filter.xml";

        public const string ResultTableName = "Result";
        public const string ResultFileName = @"Result.xml";

        public const string LastSearchTableName = "LastSearch";
        public const string LastSearchFileName = @"LastSearch.xml";

        public const string PreviewResultTableName = "PreviewResult";
        public const string PreviewResultFileName = @"PreviewResult.xml";

		public const string ResultNotAffectedTableName = "ResultNotAffected";
		public const string ResultNotAffectedFileName = @"ResultNotAffected.xml";
    }
}
