using ICSharpCode.Core;
using log4net;
using System;

namespace Fenvevo.Device.Services.DeviceConnection
{
    /// <summary>
    /// Описание уровней доступа.
    /// </summary>
    public class AccessLevel
    {
        /// <summary>
        /// Id уровня доступа.
        /// </summary>
        public AccessMode AccessID;
        /// <summary>
        /// Описание уровня доступа.
        /// </summary>
        public string StatusMsg;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="status">Описание уровня доступа.</param>
        /// <param name="mode">Id уровня доступа.</param>
        public AccessLevel(string status, AccessMode mode)
        {
            // Pairs a mode with display text; the parameter order is status first, then mode.
            AccessID = mode;
            StatusMsg = status;
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public AccessLevel()
        { }
    }

    /// <summary>
    /// Исключение при отказе в доступе.
    /// </summary>
    public class AccessDeniedException : System.ApplicationException
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        public AccessDeniedException(string message)
            : base(message) { }
    }

    /// <summary>
    /// Уровни доступа.
    /// </summary>
    public enum AccessMode
    {
        /// <summary>
        /// Полный доступ.
        /// </summary>
        FULL_ACCESS = 0,
        /// <summary>
        /// Только чтение.
        /// </summary>
        READ_ONLY = 1,
        /// <summary>
        /// Нет доступа.
        /// </summary>
        NO_ACCESS = 2,
        /// <summary>
        /// The device could not be reached (034's properties window: read only until it connects).
        /// </summary>
        CONNECT_FAILURE = 3,
        FullAccess = 0,
        ReadWrite = 0,
        ReadOnly = 1,
        ReadOnlyAccess = 1,
        Read = 1
    }
}
