using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Net2Base.DAO;

namespace Dialogs
{
	// SKELETON: to be written
	public class TimeEditorDialog : Form
	{
		public EventHandler Fz;
		public TimeEditorDialog(List<Time> listed) { }
		public Time A() { return null; }
	}
}
