using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Shows the wait cursor while it lives; disposing it brings the old cursor back.
	/// </summary>
	public class WaitCursor : IDisposable
	{
		private readonly Cursor m_previous;

		public WaitCursor()
		{
			// The cursor current at construction is restored, so nested instances must be disposed
			// in reverse order.
			m_previous = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			Cursor.Current = m_previous;
		}
	}
}
