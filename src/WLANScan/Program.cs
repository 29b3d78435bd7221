/*
 * Starts the message loop on an STA thread with the scanner window.
 */
using System;
using System.Windows.Forms;

namespace WLANScan
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new TfrmWLANScan());
		}
	}
}
