// Stand-in for the outside file library STArt.Core.Home.GrpOTCelIO.Control.NOTCelIO, which cannot be
// had: only the members Refactoring Machine calls, doing the real work on the file system.
using System.Collections;
using System.IO;

namespace STArt.Core.Home.GrpOTCelIO.Control
{
	public static class NOTCelIO
	{
		private static ArrayList filesAffected = new ArrayList();
		private static ArrayList filesNotAffected = new ArrayList();
		private static ArrayList previewFilesAffected = new ArrayList();

		public static bool fileExists(string pStrName) { return File.Exists(pStrName); }

		public static void deleteFile(string pStrName) { File.Delete(pStrName); }

		public static bool directoryExists(string pStrPath) { return Directory.Exists(pStrPath); }

		public static void createDirectory(string pStrPath) { Directory.CreateDirectory(pStrPath); }

		/// <summary>Creates the file empty, or empties it, and closes it.</summary>
		public static void createFile(string pStrName) { File.Create(pStrName).Close(); }

		public static string getPathWithoutLastSlash(string pStrPath) { return pStrPath.TrimEnd('\\', '/'); }

		/// <summary>
		/// Copies every file and subdirectory of the source into the target; pBlnOverwrite is
		/// File.Copy's, so without it a file already in the target throws.
		/// </summary>
		public static void copyDirectory(string pStrSource, string pStrTarget, bool pBlnOverwrite)
		{
			Directory.CreateDirectory(pStrTarget);
			foreach (string strFile in Directory.GetFiles(pStrSource))
				File.Copy(strFile, Path.Combine(pStrTarget, Path.GetFileName(strFile)), pBlnOverwrite);
			foreach (string strDirectory in Directory.GetDirectories(pStrSource))
				copyDirectory(strDirectory, Path.Combine(pStrTarget, Path.GetFileName(strDirectory)), pBlnOverwrite);
		}

		/// <summary>
		/// Replaces the expression in every file matching the pattern under the path and its
		/// subdirectories, and in file and directory names when asked. pBlnSubdirectory is true on
		/// the calls for subdirectories, so the directory the user chose is never renamed. A
		/// preview changes nothing and only lists the files that would be affected.
		/// </summary>
		public static void replaceExpressionDirectoryRecursevely(string pStrPath, string pStrExpressionToFind, string pStrReplaceWith, string pStrPattern, bool pBlnSubdirectory, bool pBlnPreview, bool pBlnReplaceDirectoryName, bool pBlnReplaceFileName)
		{
			foreach (string strFile in Directory.GetFiles(pStrPath, pStrPattern))
			{
				string strText = File.ReadAllText(strFile);
				string strName = Path.GetFileName(strFile);
				bool blnInText = strText.Contains(pStrExpressionToFind);
				bool blnInName = pBlnReplaceFileName && strName.Contains(pStrExpressionToFind);

				if (pBlnPreview)
				{
					if (blnInText || blnInName)
						previewFilesAffected.Add(strFile);
					continue;
				}
				if (!blnInText && !blnInName)
				{
					filesNotAffected.Add(strFile);
					continue;
				}
				string strNewFile = strFile;
				if (blnInText)
					File.WriteAllText(strFile, strText.Replace(pStrExpressionToFind, pStrReplaceWith));
				if (blnInName)
				{
					strNewFile = Path.Combine(Path.GetDirectoryName(strFile), strName.Replace(pStrExpressionToFind, pStrReplaceWith));
					File.Move(strFile, strNewFile);
				}
				filesAffected.Add(strNewFile);
			}

			foreach (string strDirectory in Directory.GetDirectories(pStrPath))
				replaceExpressionDirectoryRecursevely(strDirectory, pStrExpressionToFind, pStrReplaceWith, pStrPattern, true, pBlnPreview, pBlnReplaceDirectoryName, pBlnReplaceFileName);

			string strDirectoryName = Path.GetFileName(pStrPath);
			if (pBlnSubdirectory && pBlnReplaceDirectoryName && !pBlnPreview && strDirectoryName.Contains(pStrExpressionToFind))
				Directory.Move(pStrPath, Path.Combine(Path.GetDirectoryName(pStrPath), strDirectoryName.Replace(pStrExpressionToFind, pStrReplaceWith)));
		}

		public static ArrayList getFilesAffected() { return filesAffected; }

		public static void clearFilesAffected() { filesAffected.Clear(); }

		public static ArrayList getFilesNotAffected() { return filesNotAffected; }

		public static void clearFilesNotAffected() { filesNotAffected.Clear(); }

		public static ArrayList getPreviewFilesAffected() { return previewFilesAffected; }

		public static void clearPreviewFilesAffected() { previewFilesAffected.Clear(); }
	}
}
