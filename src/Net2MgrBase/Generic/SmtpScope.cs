using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Shows the wait cursor while it lives; disposing it brings the old cursor back.
	/// </summary>
	public class SmtpScope : IDisposable
	{
		private readonly Cursor m_previous;

		public SmtpScope()
		{
			m_previous = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			Cursor.Current = m_previous;
		}
	}

	/// <summary>
	/// An entry of a combo box: a value and the text shown for it.
	/// </summary>
	public class ComboOption
	{
		public int Value { get; set; }

		public string Text { get; set; }

		public int A()
		{
			return Value;
		}

		public override string ToString()
		{
			return Text;
		}
	}
}
