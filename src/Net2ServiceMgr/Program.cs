/*
 * Runs the tray application, passing its name, a grey icon and a delegate that creates a new
 * MainConfigFormCtrl each time it is invoked.
 */
using System;
using System.Windows.Forms;
using App.MailSettings;
using Dialogs;
using Net2Base;
using Net2MgrBase.Controller;

namespace Net2ServiceMgr
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			// This must be called before any window is created, or Windows Forms throws
			// InvalidOperationException.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ServiceTrayForm<AppSettings, Net2Api, CleanupProgressForm>(
				"Net2ServiceMgr",
				Net2MgrBase.Properties.Resources.intoaccess_grey,
				() => new MainConfigFormCtrl<AppSettings, Net2Api>()));
		}
	}
}
