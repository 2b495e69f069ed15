using System;
using System.Reflection;
using System.Windows.Forms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Einstiegspunkt des Programms
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Die Programmversion (Versionsnummer der Assembly, z.B. 0.9.0)
		/// </summary>
		public static string Version
		{
			get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(3); }
		}

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}
	}
}
