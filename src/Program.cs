/*
 * Runs frmMain on an STA thread; the program ends when it closes.
 */
using System;
using System.Windows.Forms;

namespace RefactoringMachine
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.Run(new frmMain());
		}
	}
}
