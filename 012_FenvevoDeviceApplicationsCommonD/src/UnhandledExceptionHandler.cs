/*
 * Logs and reports exceptions that escape to the Windows Forms message loop or the application
 * domain. The single static instance subscribes to Application.ThreadException and
 * AppDomain.UnhandledException when the type initialises. Each handler first logs the exception,
 * then lets ReloadOnError answer one known grid error by asking the host queue view to update. It
 * then silently drops a fixed set of control exceptions, recognised by type and stack-trace text.
 * Any other exception leads to a localized error box.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

using ICSharpCode.Core;

using log4net;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Creating the static instance subscribes both handlers; Init is empty and only makes sure the
    /// class is initialised (the static constructor makes the type initialise on that call).
    /// </summary>
    internal class UnhandledExceptionHandler
    {
        static UnhandledExceptionHandler()
        {
        }

        internal static void Init()
        {
        }

        readonly ILog logger = LogManager.GetLogger("fenvevo.log." + typeof (UnhandledExceptionHandler));
        /// <summary>
        /// Static field initialisers run during type initialisation, so creating this one instance
        /// is what subscribes both handlers.
        /// </summary>
        static UnhandledExceptionHandler instance = new UnhandledExceptionHandler();

        UnhandledExceptionHandler()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhabdledException);
            // Application.ThreadException receives exceptions from the Windows Forms UI thread;
            // AppDomain.UnhandledException receives those raised elsewhere.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
        }

        void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            WriteLogExc(e.Exception);
            // Logging happens before any filtering, so even the exceptions swallowed below reach
            // the log.
            if (ReloadOnError(e.Exception))
                return;
            // Each remaining check drops a specific control exception without a message, matched
            // by exception type and a method name found in the stack trace.
            if (e.Exception is ObjectDisposedException && e.Exception.StackTrace.Contains(".WmMouseDown("))
                return;
            if (e.Exception is ArgumentOutOfRangeException && e.Exception.StackTrace.Contains(".WmMouseWheel("))
                return;
            if (e.Exception is InvalidOperationException && e.Exception.StackTrace.Contains(".DataGridViewCell.GetInheritedStyle("))
                return;
            if (e.Exception is NullReferenceException && e.Exception.StackTrace.Contains(".DataGridViewRow.OnSharedStateChanged("))
                return;
            if (e.Exception is NullReferenceException && e.Exception.StackTrace.Contains(".DataGridView")
                && e.Exception.StackTrace.Contains("Scroll"))
                return;
            if (e.Exception is NullReferenceException && e.Exception.StackTrace.Contains("DataGridView.UpdateColumnsDisplayedState"))
                return;
            ShowMessage();
        }

        void UnhabdledException(object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject may not be an Exception; in that case only its type name is logged,
            // and the message box is still shown.
            Exception ex = args.ExceptionObject as Exception;
            if (ex != null)
            {
                WriteLogExc(ex);
                if (ReloadOnError(ex))
                    return;
                // These repeat the filter list of Application_ThreadException.
                if (ex is ObjectDisposedException && ex.StackTrace.Contains(".WmMouseDown("))
                    return;
                if (ex is ArgumentOutOfRangeException && ex.StackTrace.Contains(".WmMouseWheel("))
                    return;
                if (ex is InvalidOperationException && ex.StackTrace.Contains(".DataGridViewCell.GetInheritedStyle("))
                    return;
                if (ex is NullReferenceException && ex.StackTrace.Contains(".DataGridViewRow.OnSharedStateChanged("))
                    return;
                if (ex is NullReferenceException && ex.StackTrace.Contains(".DataGridView")
                    && ex.StackTrace.Contains("Scroll"))
                    return;
                if (ex is NullReferenceException && ex.StackTrace.Contains("DataGridView.UpdateColumnsDisplayedState"))
                    return;
            }
            else
                logger.Error(string.Format("Unhandled exception of type {0} thrown", args.ExceptionObject.GetType().FullName));

            ShowMessage();
        }

        /// <summary>
        /// Handles an ArgumentNullException from CurrencyManager.get_Item during a mouse-down, but
        /// only while the active view is the host queue view. In that case it fires
        /// HOST_UPDATE_QUEUE asynchronously and reports the exception as handled. It returns false
        /// in every other case. WorkbenchForm.Instance and ActiveManagerView are checked for null
        /// before ViewId is read.
        /// </summary>
        bool ReloadOnError(Exception ex)
        {
            //Попробиваем обработать ошибку дёргая обновления с хоста, причина ошибки
            //我々は、ホストの更新姫原因エラーからエラー処理を試みます
            if (ex is ArgumentNullException && ex.StackTrace.Contains(".CurrencyManager.get_Item(") &&
                ex.StackTrace.Contains(".WmMouseDown("))
            {
                if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null &&
                    WorkbenchForm.Instance.ActiveManagerView.ViewId == "Host|HostInfo_Queue")
                {
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent("HOST_UPDATE_QUEUE", this,
                                                                                 new GlobalEventArgs("HOST_UPDATE_QUEUE"));
                    return true;
                }
            }
            return false;
        }

        void ShowMessage()
        {
            // Right-to-left UI cultures get a right-aligned box with RTL reading; both branches
            // show the same localized texts.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                MessageBox.Show(LocalizeManager.GetLocalized("UnknownError"), LocalizeManager.GetLocalized("simpleError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                MessageBox.Show(LocalizeManager.GetLocalized("UnknownError"), LocalizeManager.GetLocalized("simpleError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Logs the type, message and stack trace in a single error entry.
        /// </summary>
        private void WriteLogExc(Exception e)
        {
            string mess = "Unhandled exception {0} with message {1} thrown {2}";
            logger.Error(string.Format(mess, e.GetType().FullName
                                       , e.Message
                                       , e.StackTrace));
        }
    }
}
