using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using RemoteTranceObject;

namespace SELLELOR
{
    /// <summary>
    /// The window program's side of the monitoring service's notice: the ClassFileInfo the
    /// service reaches at ipc://processfmu/SellelorObject.rem. Each delivered file it reports
    /// pops up a notice over the main window.
    /// </summary>
    public static class NoticeServer
    {
        public const string PortName = "processfmu";
        public const string ObjectUri = "SellelorObject.rem";

        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        /// <summary>Publishes the notice object; a second window program (port taken) publishes none.</summary>
        public static ClassFileInfo Start(Control owner)
        {
            try
            {
                // server and client: the window program itself can reach the notice too
                ChannelServices.RegisterChannel(new IpcChannel(PortName), false);
                ClassFileInfo notice = new Notice();
                notice.OnTrance += delegate(ClassFileInfo.ClassFileInfoEventArg e)
                {
                    owner.BeginInvoke(new MethodInvoker(delegate { Show(owner, e.SourceFilePath, e.DestFilePath, e.FileList); }));
                };
                RemotingServices.Marshal(notice, ObjectUri, typeof(ClassFileInfo));
                return notice;
            }
            catch (Exception ex)
            {
                logger.Error("NoticeServer Start(): " + ex.Message);
                return null;
            }
        }

        /// <summary>The notice object, with no lease: it lives as long as the program (Mono takes a
        /// zero LifetimeServices.LeaseTime for a lease that ends at once, not for none).</summary>
        private class Notice : ClassFileInfo
        {
            public override object InitializeLifetimeService()
            {
                return null;
            }
        }

        /// <summary>A window that lists the delivered files, where from and where to.</summary>
        public static Form Show(Control owner, string source, string destination, List<string> files)
        {
            Form form = new Form();
            form.Text = "SELLELOR";
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.ShowInTaskbar = false;
            form.TopMost = true;
            form.ClientSize = new Size(420, 150);
            form.StartPosition = FormStartPosition.CenterScreen;
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Vertical;
            text.SetBounds(8, 8, 404, 104);
            text.Text = "A scanned file was delivered." + Environment.NewLine
                + "From: " + source + Environment.NewLine
                + "To: " + destination + Environment.NewLine
                + string.Join(Environment.NewLine, files ?? new List<string>());
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(332, 118, 80, 26);
            ok.Click += delegate { form.Close(); };
            form.Controls.Add(text);
            form.Controls.Add(ok);
            form.Show(owner);
            return form;
        }
    }
}
