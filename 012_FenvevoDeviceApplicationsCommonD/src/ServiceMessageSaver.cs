/*
 * An IProgressSender with no window. It runs a piece of work on a thread or on the calling thread,
 * turns the messages that work reports into MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT global events,
 * and blocks the caller until the work signals it is done. A caller sets ProcessTread or one of
 * the delegate properties, may add parameters, then calls StartSaver. StartSaver waits on a
 * ManualResetEvent that is set by ThreadFinished, CloseProgress or a failing delegate. The
 * progress, caption and column calls of the interface do nothing here.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using Fenvevo.Core.Services.Messaging;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Common.Localization;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public class ServiceMessageSaver : IProgressSender
    {
        private log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        #region constructor

        /// <summary>
        /// Arguments, in the order added, for a ProgressRoutineDelegateParams delegate.
        /// </summary>
        private List<Object> _delegateParams = new List<Object>();

        public ServiceMessageSaver()
            : base()
        {
            // Created unsignaled. Nothing here resets it, so once set it stays set for the life of
            // the instance.
            _lock = new ManualResetEvent(false);
            _parameters = new Hashtable();
        }

        #endregion constructor

        #region delegate properties

        /// <summary>
        /// Both delegate setters write the same field, so whichever is set last is the one
        /// UserWorkItem runs.
        /// </summary>
        public ProgressRoutineDelegate ProcessDelegate
        {
            set
            {
                _processDelegate = value;
            }
        }

        public ProgressRoutineDelegateParams ProcessParamsDelegate
        {
            set
            {
                _processDelegate = value;
            }
        }

        public void AddParameter(Object o)
        {
            _delegateParams.Add(o);
        }

        /// <summary>
        /// When set, StartSaver starts this thread ahead of any delegate and passes Parameters as
        /// its argument, so the thread needs a start routine that takes an object.
        /// </summary>
        public Thread ProcessTread
        {
            set
            {
                _processTread = value;
            }
        }

        /// <summary>
        /// StartSaver stores this saver under "progress-sender" before starting the thread, so the
        /// thread can report back through it.
        /// </summary>
        public Hashtable Parameters
        {
            get
            {
                return _parameters;
            }
        }

        #endregion delegate properties

        public bool EnanleDetails
        {
            set
            {
                Boolean enanleDetail = value;
            }
        }

        public bool EnanleCancel
        {
            set
            {
                Boolean enanleCancel = value;
            }
        }

        private int interval;

        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        public bool DisableCancelButton
        {
            set
            {
                Boolean disableCancelButton = value;
            }
        }

        public void SetWindowCaption(string caption) { }

        public void SetHeaderText(string text) { }

        public void SetColumns(string[] columns) { }

        public void SetProgressType(ProgressBarStyle style) { }

        public void SetProgressMaximum(int maximum) { }

        public void SendProgress(int progress) { }

        /// <summary>
        /// Every message-bearing progress call is forwarded as a message event. Only the error icon
        /// marks it as an error; every other icon counts as normal.
        /// </summary>
        public void SendProgress(int progress, string message, ProgressSenderIconList icon)
        {
            FireMessage(message, (icon == ProgressSenderIconList.error));
        }

        public void SendMessage(string message, ProgressSenderIconList icon)
        {
            FireMessage(message, (icon == ProgressSenderIconList.error));
        }

        public void SendMessage(string[] messageItems, ProgressSenderIconList icon)
        {
            FireMessage(messageItems, (icon == ProgressSenderIconList.error));
        }

        public void IncrementProgress() { }

        public void IncrementProgress(int increment) { }

        public void IncrementProgress(int increment, string message, ProgressSenderIconList icon)
        {
            FireMessage(message, (icon == ProgressSenderIconList.error));
        }

        public void IncrementProgress(string message, ProgressSenderIconList icon)
        {
            FireMessage(message, (icon == ProgressSenderIconList.error));
        }


        public void ResetProgress() { }

        /// <summary>
        /// Releases StartSaver by setting the finish event; the other overload and CloseProgress do
        /// the same.
        /// </summary>
        public void ThreadFinished()
        {
            if (_lock != null)
            {
                _lock.Set();
            }
        }

        public void ThreadFinished(bool isSetProgressToMaximum)
        {
            if (_lock != null)
            {
                _lock.Set();
            }
        }

        public void CloseProgress()
        {
            if (_lock != null)
            {
                _lock.Set();
            }
        }

        public void IsCloseOnCancel(bool isClose) { }

        public void IsWaitAfterCancel(bool isWaitAfterCancel) { }

        public void OpenDetails() { }

        public void MoveToOriginalPlace() { }

        /// <summary>
        /// Invokes the delegate synchronously on the calling thread with DynamicInvoke, with no
        /// marshalling to another thread.
        /// </summary>
        public object InvokeMethod(Delegate method, params object[] args)
        {
            return method.DynamicInvoke(args);
        }

        object _sender = null;

        public object Sender
        {
            get
            {
                return _sender;
            }
            set
            {
                _sender = value;
            }
        }

        /// <summary>
        /// Only true has an effect: it records the cancellation and fires the global
        /// LOADING_WINDOW_CANCELED event with this saver as sender. Setting false afterwards does
        /// not clear the flag.
        /// </summary>
        public bool IsCanceled
        {
            set
            {
                if (value)
                {
                    _isCanceled = true;
                    IEventManager eventManager = EventManagerFactory.GetEventManager();
                    EventManagerFactory.GetEventManager().FireEvent("LOADING_WINDOW_CANCELED", this, new GlobalEventArgs("LOADING_WINDOW_CANCELED"));
                }
            }
            get
            {
                return _isCanceled;
            }
        }

        public object Result
        {
            set
            {
                _result = value;
            }
            get
            {
                return _result;
            }
        }

        /// <summary>
        /// A delegate runs synchronously before the wait, so it must call ThreadFinished or
        /// CloseProgress before returning, or this call blocks indefinitely. With neither a thread
        /// nor a delegate set, it waits until other code sets FinishEvent.
        /// </summary>
        public void StartSaver()
        {
            if (_processTread != null)
            {
                this._parameters["progress-sender"] = this;
                _processTread.Start(_parameters);
            }
            else if (_processDelegate != null)
            {
                UserWorkItem(null);
            }
            _lock.WaitOne();
        }

        /// <summary>
        /// Calls the plain delegate with this saver, or the params delegate with this saver and a
        /// copied array of the added parameters. On an exception the finish event is set, releasing
        /// any other waiter on FinishEvent, and the exception is rethrown out of StartSaver.
        /// </summary>
        private void UserWorkItem(object o)
        {
            try
            {
                ProgressRoutineDelegate del = _processDelegate as ProgressRoutineDelegate;
                if (del != null)
                {
                    del.Invoke(this);
                }
                else
                {
                    ProgressRoutineDelegateParams del1 = _processDelegate as ProgressRoutineDelegateParams;
                    Object[] pars = new Object[_delegateParams.Count];
                    _delegateParams.CopyTo(pars);
                    if (del1 != null) del1.Invoke(this, pars);
                }
            }
            catch (Exception ex)
            {
                log.Error("LoadingWindow.UserWorkItem Catch exception ", ex);
                log.Debug("LoadingWindow.UserWorkItem Environment.StackTrace = " + Environment.StackTrace);
                _lock.Set();
                throw;
            }
        }

        /// <summary>
        /// Publishes the cells through the global event manager with the properties "message" (the
        /// array), "isError" and "IProgressSender" (this saver). The event's sender is Sender when
        /// one was assigned, otherwise this saver. A null array is dropped without an event.
        /// </summary>
        private void FireMessage(string[] messages, bool isError)
        {

            if (messages == null)
            {
                return;
            }

            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventArgs eventArgs = new GlobalEventArgs(MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT);
            eventArgs.GetProperties().Add("message", messages);
            eventArgs.GetProperties().Add("isError", isError);
            eventArgs.GetProperties().Add("IProgressSender", this);
            if (_sender == null)
            {
                eventManager.FireEvent(MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT, this, eventArgs);
            }
            else
            {
                eventManager.FireEvent(MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT, _sender, eventArgs);
            }
            log.Debug("SendMessage->" + String.Join(" ",messages) + ": wasError: " + isError.ToString());
        }
        /// <summary>
        /// Wraps the text in a one-item array, so listeners always find a string array under
        /// "message".
        /// </summary>
        private void FireMessage(string message, bool isError)
        {
            
            if (message == null) 
            {
                return;
            }

            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventArgs eventArgs = new GlobalEventArgs(MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT);
            eventArgs.GetProperties().Add("message", new string[]{message});
            eventArgs.GetProperties().Add("isError", isError);
            eventArgs.GetProperties().Add("IProgressSender", this);
            if (_sender == null)
            {
                eventManager.FireEvent(MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT, this, eventArgs);
            }
            else
            {
                eventManager.FireEvent(MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT, _sender, eventArgs);
            }
            log.Debug("SendMessage-> " + message + " wasError: " + isError.ToString());
        }



        /// <summary>
        /// Exposes the same signal StartSaver waits on, so other code can wait on it or set it.
        /// </summary>
        public ManualResetEvent FinishEvent
        {
            get
            {
                return _lock;
            }
        }

        public const string MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT = "MESSAGE_SAVER_MESSAGE_RECEIVED_EVENT";

        #region Private fields
        private object _result;
        private bool _isCanceled;
        private Delegate _processDelegate;
        private Hashtable _parameters;
        private Thread _processTread;
        private ManualResetEvent _lock;
        #endregion Private fields
    }
}
