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
			using (var answers = new DialogAnswers(DialogResult.No, DialogResult.OK))
			{
				Assert.Equal(DialogResult.No, Net2Base.Generic.FlexibleMessageBox.Show("hello there", "cap", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error));
				Assert.Equal(DialogResult.OK, MessageBox.Show("plain box", "cap2"));
				Console.WriteLine(answers.All);
			}
		}
	}
}
