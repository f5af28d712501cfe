/*
 * Starts the program on a single-threaded apartment and runs the G2Tools form until it closes.
 */
using System;
using System.Windows.Forms;

namespace G2Tools
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new G2Tools());
		}
	}
}
