namespace RefactoringMachine
{
	/// <summary>
	/// The current search, kept between windows: frmMain's boxes store their values here and
	/// fillTextAutomatic reads them back whenever the window is activated.
	/// </summary>
	public static class LastSearch
	{
		public static string Path = string.Empty;
		public static string ExpressionToFind = string.Empty;
		public static string ReplaceWith = string.Empty;
		// "c:\\" is the target box's designer default and txtPerformDifferentPlace_Validated's fallback.
		public static string PerformOperationInADifferentPlace = "c:\\";
	}
}
