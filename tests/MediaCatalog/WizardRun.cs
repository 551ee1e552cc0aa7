using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceMediaCatalog;

namespace Fenvevo.Tests.MediaCatalog
{
	/// <summary>
	/// The manage-profiles wizard's steps without their windows: the wizard's Next button as a flag,
	/// the progress window as a list of the rows it is sent, and the steps' own routines that the
	/// progress window runs (ConfirmStep's export, the wizard's copy to the target devices).
	/// </summary>
	public class WizardRun : IWizard, IProgressSender
	{
		public bool NextButtonEnable { get; set; }
		public readonly List<string> Rows = new List<string>();

		/// <summary>Runs a private routine of the step or wizard with this as its progress window.</summary>
		public void Routine(object owner, string name, params object[] arguments)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
		}

		public Hashtable ThreadData()
		{
			return new Hashtable { { "progress-sender", this } };
		}

		public void SetWindowCaption(string caption) { }
		public void SetHeaderText(string text) { Rows.Add(text); }
		public void SetColumns(string[] columns) { }
		public void SetProgressType(ProgressBarStyle style) { }
		public void SetProgressMaximum(int maximum) { }
		public void SendProgress(int progress) { }
		public void SendProgress(int progress, string message, ProgressSenderIconList icon) { Rows.Add(message); }
		public void SendMessage(string message, ProgressSenderIconList icon) { Rows.Add(message); }
		public void SendMessage(string[] messageItems, ProgressSenderIconList icon) { Rows.Add(string.Join("|", messageItems) + "|" + icon); }
		public void IncrementProgress() { }
		public void IncrementProgress(int increment) { }
		public void IncrementProgress(int increment, string message, ProgressSenderIconList icon) { Rows.Add(message); }
		public void IncrementProgress(string message, ProgressSenderIconList icon) { Rows.Add(message); }
		public void ResetProgress() { }
		public void ThreadFinished() { }
		public void ThreadFinished(bool isSetProgressToMaximum) { }
		public void CloseProgress() { }
		public void IsCloseOnCancel(bool isClose) { }
		public void IsWaitAfterCancel(bool isWaitAfterCancel) { }
		public void OpenDetails() { }
		public void MoveToOriginalPlace() { }
		public object InvokeMethod(Delegate method, params object[] args) { return method.DynamicInvoke(args); }
		public bool IsCanceled { get { return false; } }
		public object Result { get; set; }
	}
}
