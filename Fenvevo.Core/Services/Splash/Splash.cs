/*
 * Runs a borderless, centred start-up window on its own STA background thread with its own message
 * loop. ShowForm waits at most five seconds for the window to appear. CloseForm clears the shared
 * instance and thread, then asks the splash thread to close the window.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Fenvevo.Core.Services.Splash
{
	/// <summary>The start-up window: shown on its own thread while the program loads, closed once a window of the program is up.</summary>
	public class Splash : Form
	{
		static Splash instance;
		static Thread thread;

		Splash(string text)
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			Size = new Size(360, 120);
			BackColor = Color.White;
			Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 14f) });
		}

		public static void ShowForm(string text)
		{
			if (thread != null) return;
			var ready = new ManualResetEvent(false);
			thread = new Thread(() => {
				instance = new Splash(text);
				instance.Shown += delegate { ready.Set(); };
				Application.Run(instance);
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.WaitOne(5000);
		}

		public static void CloseForm()
		{
			Splash s = instance;
			if (s == null) return;
			instance = null;
			thread = null;
			try {
				// BeginInvoke runs Close on the splash thread. The InvalidOperationException it
				// throws when the window has no handle is swallowed.
				s.BeginInvoke(new MethodInvoker(s.Close));
			} catch (InvalidOperationException) {
			}
		}
	}
}
