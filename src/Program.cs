using System;
using System.Windows.Forms;

namespace SolleFen
{
	static class Program
	{
		/// <summary>
		/// The start of the report module.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}
	}
}
