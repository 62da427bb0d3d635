using System;
using System.Windows.Forms;
using Net2Base;

namespace Net2MgrBase.Controller
{
	// SKELETON: to be written
	public class Net2ConnectionCtrl<T> : I_Controller where T : Dialogs.AppSettings
	{
		public Net2ConnectionCtrl(Net2Api net2, Form baseForm, T settings, ToolTip tooltip) { }
		public int[] MinimalNet2Version { get; set; }
		public event BoolValueChangeHandler OnValidityChanged;
		public event BoolValueChangeHandler OnActivityStartStop;
		public event CheckValueHandler OnCheckOperator;
		public bool MustBeConcealed { get; set; }
		public void Init() { }
		public void Activate() { }
		public void DeActivate() { }
		public bool IsValid() { return false; }
		public bool IsChanged() { return false; }
		public void WriteSettings() { }
	}
}
