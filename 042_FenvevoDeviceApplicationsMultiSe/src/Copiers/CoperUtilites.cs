using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Data.DeviceInfoData;
using log4net;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
	internal class CoperUtilites
	{
		internal static bool IsUserListSupported(string deviceID)
		{
			string modelValue = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "SUPPORT_USER_LIST");

			// The comparison ignores case, so "YES" or "Yes" also count as supported; a missing or
			// empty property means not supported.
			return !String.IsNullOrEmpty(modelValue) && 0==String.Compare("yes", modelValue, true);
		}

		/// <summary>
		/// This method is used to display device information to the user.
		/// </summary>
		public static string GetDeviceInformation(string deviceID)
		{
			string deviceInformation = null;

			// The "deviceData" text must hold placeholders {0} to {3} in the order name, IP
			// address, host name, model, or String.Format throws.
			deviceInformation = String.Format(LocalizeManager.GetLocalized("deviceData"),
				DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "DISPLAY_NAME"),
				DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "IP_ADDRESS"),
				DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "HOST_NAME"),
				DeviceInfoMemoryDB.GetCorrectModelName(deviceID));

			return deviceInformation;
		}

		public static string GetShortDeviceInformation(string deviceID)
		{
			DeviceInfo.DeviceInfo di = DeviceInfo.DeviceInfo.Instance;
			// Gives "name (ip)"; a missing property concatenates as an empty string, so a device
			// with no IP shows as "name ()".
			return (
				di.GetDevicePropertyByDeviceId(deviceID, "DISPLAY_NAME")+" ("+
				di.GetDevicePropertyByDeviceId(deviceID, "IP_ADDRESS")+')');
		}

		public static void WriteLog(string message)
		{
			// All helpers log under one logger named from CopyTask, so enabling that logger
			// controls every message here.
			if ( LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).IsInfoEnabled )
			{
				LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).Info(message);
			}
		}

		public static void WriteLog(string message, Exception exception)
		{
			if ( LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).IsInfoEnabled )
			{
				LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).Info(message, exception);
			}
		}

		public static void WriteDebugLog(string message)
		{
			if ( LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).IsDebugEnabled )
			{
				LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).Debug(message);
			}
		}

		public static void WriteErrorLog(string message)
		{
			if ( LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).IsErrorEnabled )
			{
				LogManager.GetLogger("fenvevo.log." + typeof(CopyTask)).Error(message);
			}
		}

		/// <summary>
		/// Sets the column names for the standard progress window
		/// </summary>
		/// <param name="window">The progress window</param>
		public static void SetProgressStandardColumns(IProgressSender window)
		{
			// The localised text is split on ';' into column headers; its count must match the six
			// values sent by AddExtendedDeviceMessage.
			string names = LocalizeManager.GetLocalized("MsProgressColumns");
			window.SetColumns(names.Split(';'));
		}

		/// <summary>
		/// Sets the column names for the file progress window
		/// </summary>
		/// <param name="window">The progress window</param>
		public static void SetProgressFileColumns(IProgressSender window)
		{
			// Must yield four columns to match the values sent by AddExtendedFileMessage.
			string names = LocalizeManager.GetLocalized("MsProgressFileColumns");
			window.SetColumns(names.Split(';'));
		}

		/// <summary>
		/// Adds a message which includes reason and message
		/// </summary>
		/// <param name="progress">The progress window</param>
		/// <param name="path">The Device ID or the file name</param>
		/// <param name="action">The action (Localised in the method)</param>
		/// <param name="message">The message (Localised in the method)</param>
		/// <param name="reason">The reason (Localised in the method)</param>
		/// <param name="icon">The Icon</param>
		/// <param name="isFile">True if the path is a file</param>
		public static void AddExtendedMessage(IProgressSender progress, string path, string action, string message, string reason, ProgressSenderIconList icon, bool isFile)
		{
			if (isFile)
				AddExtendedFileMessage(progress, path, action, message, reason, icon);
			else
				AddExtendedDeviceMessage(progress, path, action, message, reason, icon);
		}

		/// <summary>
		/// Adds a message which includes reason and message for a device
		/// </summary>
		/// <param name="progress">The progress window</param>
		/// <param name="device">The Device ID</param>
		/// <param name="action">The action (Localised in the method)</param>
		/// <param name="message">The message (Localised in the method)</param>
		/// <param name="reason">The reason (Localised in the method)</param>
		/// <param name="icon">The Icon</param>
		public static void AddExtendedDeviceMessage(IProgressSender progress, string device, string action, string message, string reason, ProgressSenderIconList icon)
		{
			DeviceInfo.DeviceInfo di = DeviceInfo.DeviceInfo.Instance;

			string name = di.GetDevicePropertyByDeviceId(device, "DISPLAY_NAME");
			string ip = di.GetDevicePropertyByDeviceId(device, "IP_ADDRESS");
			string hostname = di.GetDevicePropertyByDeviceId(device, "HOST_NAME");

			action = LocalizeManager.GetLocalized(action);
			message = LocalizeManager.GetLocalized(message);
			reason = LocalizeManager.GetLocalized(reason);

			// Value order must match the columns set by SetProgressStandardColumns.
			progress.SendMessage(new string[]{name, ip, hostname, action, message, reason}, icon);
		}

		/// <summary>
		/// Adds a message which includes reason and message for a file
		/// </summary>
		/// <param name="progress">The progress window</param>
		/// <param name="fileName">The file name</param>
		/// <param name="action">The action (Localised in the method)</param>
		/// <param name="message">The message (Localised in the method)</param>
		/// <param name="reason">The reason (Localised in the method)</param>
		/// <param name="icon">The Icon</param>
		public static void AddExtendedFileMessage(IProgressSender progress, string fileName, string action, string message, string reason, ProgressSenderIconList icon)
		{
			action = LocalizeManager.GetLocalized(action);
			message = LocalizeManager.GetLocalized(message);
			reason = LocalizeManager.GetLocalized(reason);

			// Value order must match the columns set by SetProgressFileColumns.
			progress.SendMessage(new string[]{fileName, action, message, reason}, icon);
		}
	}
}
