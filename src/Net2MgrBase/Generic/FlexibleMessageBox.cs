/*
 * Builds a new modal form on each call, with a word-wrapped label, a row of buttons chosen by the
 * button set, and an optional icon. The window size comes from the measured text. It returns the
 * DialogResult of the button that closed the form, and the form is disposed afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Net2Base.Generic
{
	/// <summary>
	/// A message box whose window grows with its text and shows it in <see cref="FONT"/>.
	/// </summary>
	public static class FlexibleMessageBox
	{
		public static Font FONT = SystemFonts.MessageBoxFont;

		public static DialogResult Show(string text)
		{
			return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (Form form = new Form())
			{
				form.Text = caption;
				form.Font = FONT;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				form.TopMost = true;
				form.Padding = new Padding(12);

				Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(600, 0), Dock = DockStyle.Fill };
				FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
				// Buttons flow right to left, so the first result in each array sits rightmost.
				// For OKCancel, Cancel is added first and shows on the right, with OK to its left.
				foreach (DialogResult result in ResultsOf(buttons))
				{
					Button button = new Button { Text = result.ToString(), DialogResult = result, AutoSize = true };
					buttonPanel.Controls.Add(button);
					// Each button overwrites the previous one, so the accept button is the last
					// one added: OK, Yes, Retry or Abort.
					form.AcceptButton = button;
					if (result == DialogResult.Cancel || result == DialogResult.No)
					{
						// The ?? keeps the first Cancel or No button. For YesNoCancel, Escape maps
						// to Cancel rather than No.
						form.CancelButton = form.CancelButton ?? button;
					}
				}
				// Focus is set once the form is visible so that Enter triggers the accept button.
				form.Shown += (sender, e) => ((Button)form.AcceptButton).Focus();
				form.Controls.Add(label);
				form.Controls.Add(buttonPanel);
				if (icon != MessageBoxIcon.None)
				{
					form.Controls.Add(new PictureBox { Image = IconOf(icon).ToBitmap(), Dock = DockStyle.Left, Width = 44 });
				}
				// Text wraps at 600 pixels, matching the label's MaximumSize; a null text is
				// measured as empty.
				Size textSize = TextRenderer.MeasureText(text ?? string.Empty, FONT, new Size(600, 0), TextFormatFlags.WordBreak);
				// The width is at least 300. For example, text measuring 250 by 40 gives a client
				// size of 350 by 130.
				form.ClientSize = new Size(System.Math.Max(300, textSize.Width + 100), textSize.Height + 90);
				return form.ShowDialog();
			}
		}

		private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.Cancel, DialogResult.OK };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.No, DialogResult.Yes };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Cancel, DialogResult.Retry };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Ignore, DialogResult.Retry, DialogResult.Abort };
				// OK and any unlisted value produce a single OK button.
				default: return new[] { DialogResult.OK };
			}
		}

		private static Icon IconOf(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Hand: return SystemIcons.Error;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				case MessageBoxIcon.Exclamation: return SystemIcons.Warning;
				// Error, Stop and Hand share one enum value, as do Warning and Exclamation;
				// Asterisk, Information and any other value fall through to the information icon.
				default: return SystemIcons.Information;
			}
		}
	}
}
