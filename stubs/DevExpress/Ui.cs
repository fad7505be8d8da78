// Stand-in helper shared by the DevExpress stand-ins: runs a UI change on the control's own thread.
using System;
using System.Windows.Forms;

namespace DevExpress
{
	internal static class Ui
	{
		// DevExpress tolerates setters called from worker threads; Mono's WinForms does not.
		public static void Run(Control control, Action action)
		{
			if (control != null && control.IsHandleCreated && control.InvokeRequired)
				control.Invoke(action);
			else
				action();
		}
	}
}
