using System;
using System.Windows.Forms;

namespace StreamlineScanner
{
	static class Program
	{
		/// <summary>
		/// The scan starts once the form is shown: addEntry needs listView1's window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Form1 form = new Form1();
			StreamlineScan scan = new StreamlineScan();
			form.setScanner(scan);
			form.setSLC(new StreamlineConnect());
			scan.setUIForm(form);
			form.Shown += delegate { scan.startscan(); };
			Application.Run(form);
		}
	}
}
