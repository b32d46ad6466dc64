/*
 * Starts the Windows Forms message loop with visual styles enabled and formMain as the application
 * window.
 */
using System;
using System.Windows.Forms;

namespace DupCodeFinder
{
	static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung
		/// </summary>
		[STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			System.Windows.Forms.Application.Run(new formMain());
		}
	}
}
