/*
 * Reads and writes the lock entry of three device tables, always at index 1: the job status table,
 * the job log table and the timer job list. The list type chooses the table. Locking writes the
 * LOCK bytes and unlocking writes the UNLOCK bytes. A table counts as locked only when its reply,
 * upper-cased, equals "L". CheckLockJobsList first wakes the device and turns wakeup failures into
 * job controller exceptions, while CheckAnyJobLocked and the set methods send without waking it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
    class LockOp : JobOperator
    {
        /// <summary>
        /// The constructor does not set this; it has to be assigned before CheckLockJobsList runs,
        /// because EnsureDeviceIsReady calls Wakeup on it.
        /// </summary>
        internal DeviceController.Operators.WakeupOperator wakeupOperator;

        /// <summary>
        /// The reply is upper-cased before this comparison, so "l" and "L" both mean locked; any
        /// other reply, including an empty one, means unlocked.
        /// </summary>
        const string LOCKED_MASK = "L";
        private readonly byte[] LOCK;
        private readonly byte[] UNLOCK;
        
        public LockOp(
			Dictionary<String, String> mibDictionary, JobController.DeviceGenerations dg
			) : base(mibDictionary, dg)
        {
			// Encoded once here and sent unchanged as the value written to the chosen lock entry.
			LOCK = new UTF8Encoding().GetBytes("lock");
			UNLOCK = new UTF8Encoding().GetBytes("FFFFFFFFFFFFFFF");
        }

		public bool LockJobsList(JobController.JobListTypes jobsType)
		{
			return SendSetJobMessage(jobsType, LOCK);
		}

		public bool UnLockJobsList(JobController.JobListTypes jobsType)
		{
			return SendSetJobMessage(jobsType, UNLOCK);
		}
		
		/// <summary>
		/// Probes the status table, then the timer list, then the log table, and returns true at
		/// the first locked one. PrintStatus and PrintLog stand in for their Send and Storage
		/// siblings because those map to the same tables.
		/// </summary>
		public bool CheckAnyJobLocked()
		{
			bool isLocked = false;
			String status = SendGetJobMessage(JobController.JobListTypes.PrintStatus);
			if ( status.ToUpper ().Equals ( LOCKED_MASK ) )
			{
				return true;
			}
			else
			{
				status = SendGetJobMessage(JobController.JobListTypes.TimerStatus);
				if (status.ToUpper().Equals(LOCKED_MASK))
				{
					return true;
				}
				else
				{
					status = SendGetJobMessage(JobController.JobListTypes.PrintLog);
					if (status.ToUpper().Equals(LOCKED_MASK))
					{
						return true;
					}
				}
			}
			return isLocked;
		}
		
		public bool CheckLockJobsList(JobController.JobListTypes jobsType)
		{
			EnsureDeviceIsReady();
			bool isLocked = false;
			String status = SendGetJobMessage(jobsType);
			if (status.ToUpper().Equals(LOCKED_MASK))
			{
				isLocked = true;
			}
			return isLocked;
		}
		
		/// <summary>
		/// A list type with no case sends nothing and yields String.Empty, which the callers read
		/// as unlocked.
		/// </summary>
		private String SendGetJobMessage(JobController.JobListTypes jobsType)
		{
			String message = String.Empty;
			switch (jobsType)
			{
				case JobController.JobListTypes.PrintStatus:
				case JobController.JobListTypes.SendStatus:
				case JobController.JobListTypes.StorageStatus:
					message = SendGetMessage(KM_JOB_STATUS_TABLE_LOCK, 1);
					break;
				case JobController.JobListTypes.PrintLog:
				case JobController.JobListTypes.SendLog:
				case JobController.JobListTypes.StorageLog:
					message = SendGetMessage(KM_JOB_LOG_TABLE_LOCK, 1);
					break;
				case JobController.JobListTypes.TimerStatus:
					message = SendGetMessage(KM_TIMER_JOB_LIST_LOCK, 1);
					break;
			}
			return message;
		}
		
		/// <summary>
		/// Returns false without sending anything when the list type matches no case.
		/// </summary>
		private bool SendSetJobMessage(JobController.JobListTypes jobsType, byte[] message)
		{
			bool isLock = false;
			switch (jobsType)
			{
				case JobController.JobListTypes.PrintStatus:
				case JobController.JobListTypes.SendStatus:
				case JobController.JobListTypes.StorageStatus:
					isLock = SendSetMessage(KM_JOB_STATUS_TABLE_LOCK, message, 1, 30000);
					break;
				case JobController.JobListTypes.PrintLog:
				case JobController.JobListTypes.SendLog:
				case JobController.JobListTypes.StorageLog:
					isLock = SendSetMessage(KM_JOB_LOG_TABLE_LOCK, message, 1, 30000);
					break;
				case JobController.JobListTypes.TimerStatus:
					isLock = SendSetMessage(KM_TIMER_JOB_LIST_LOCK, message, 1, 30000);
					break;
			}
			return isLock;
		}
		
		
		
		/// <summary>
		/// Uses each caught message as a resource key for the new exception. The generic catch
		/// comes last, as C# requires, so the cannot-wake and timeout types get their own mapping
		/// first.
		/// </summary>
		void EnsureDeviceIsReady()
		{
			// If device is sleep mode when process terminal, then error occurs.
			// Therefore, before process terminal, try to wakeup device.
			try
			{
				wakeupOperator.Wakeup();
			}
			catch (DeviceController.DeviceControllerCannotWakeUpException ex)
			{
				throw new Exceptions.JobControllerException(
					ICSharpCode.Core.ResourceService.GetString(ex.Message));
			}
			catch (DeviceController.DeviceControllerTimeoutException ex)
			{
				throw new Exceptions.JobTimeoutException(
					ICSharpCode.Core.ResourceService.GetString(ex.Message));
			}
			catch (System.Exception ex)
			{ // If Wakeup failed, raise exception immediately.
				throw new System.Exception(ICSharpCode.Core.ResourceService.GetString("err_UnknownError"), ex);
			}
		}
	}
}
