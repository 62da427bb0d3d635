using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Net2MgrBase.Tests
{
	public class Smoke
	{
		[Fact]
		public void Runs()
		{
			Console.WriteLine("exe: " + Application.ExecutablePath);
			Assert.Equal("&File", Net2MgrBase.Resources.Generic_lang.mnuFile);
			Assert.NotNull(Net2MgrBase.Properties.Resources.Active);
			Assert.NotNull(Net2MgrBase.Properties.Resources.intoaccess_grey);
			using (var f = new App.MailSettings.MainForm()) { }
			using (var f = new App.MailSettings.CleanupProgressForm()) { }
			using (var f = new App.MailSettings.ServiceControlPanel(new ToolTip())) { }
		}
	}
}
