/*
 * Records the outcome of operations run over a list of items. OperationResultDescription ties one
 * item, named by list position or by the parameter object itself, to a result, a message and an
 * optional exception. GroupOperationResultDescription bundles such entries under one
 * OperationType. SetException turns any entry into an error, and the message it picks depends on
 * the exception's type.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController
{
    /// <summary>
    /// Описание результата операций с элементами списка операций.
    /// </summary>
    public class OperationResultDescription
    {
        /// <summary>
        /// Результат.
        /// </summary>
        private OperationResult _Result;

        /// <summary>
        /// Исключение.
        /// </summary>
        private Exception _Exception;

        /// <summary>
        /// Set only by the (param, result) constructor or by the Param setter. The other
        /// constructors leave it null.
        /// </summary>
        private object _Param;

        /// <summary>
        /// Номер параметра.
        /// </summary>
        private int _Index = -1;

        /// <summary>
        /// Сообщение.
        /// </summary>
        private string _Message = String.Empty;

        /// <summary>
        /// Leaves Result at the enum's default value, Index at -1, Message empty, and Param and
        /// Exception null.
        /// </summary>
        public OperationResultDescription ()
        {
        }

        /// <summary>
        /// Инициализация объекта.
        /// </summary>
        /// <param name="index">Номер параметра в списке.</param>
        /// <param name="result">Результат выполнения для данного элемента.</param>
        /// <param name="message">Описание результата.</param>
        public OperationResultDescription(int index, OperationResult result, string message)
        {
            _Index = index;
            _Result = result;
            _Message = message;
        }

        /// <summary>
        /// Leaves Index at -1 and Message empty, so with this constructor the item is identified by
        /// Param rather than by its position.
        /// </summary>
        public OperationResultDescription(object param, OperationResult result)
        {
            _Param = param;
            _Result = result;
        }

        /// <summary>
        /// Установить исключение.
        /// </summary>
        /// <param name="e">Исключение.</param>
        public void SetException(Exception e)
        {
            // Always forces the result to Error. The message is the exception's own text only for
            // IndvAddressBookControllerException or a subclass of it. Any other type, and a null
            // e, give "UnknownError", and a null e also leaves Exception null.
            _Result = OperationResult.Error;
            _Exception = e;
            _Message = (e is Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions.IndvAddressBookControllerException) ? e.Message : "UnknownError";
        }

        /// <summary>
        /// Номер параметра.
        /// </summary>
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }

        /// <summary>
        /// Результат.
        /// </summary>
        public OperationResult Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
            }
        }

        /// <summary>
        /// Сообщение.
        /// </summary>
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }

        /// <summary>
        /// Возбужденное исключение.
        /// </summary>
        public Exception Exception
        {
            get
            {
                return _Exception;
            }
            set
            {
                _Exception = value;
            }
        }

        public object Param
        {
            get
            {
                return _Param;
            }
            set
            {
                _Param = value;
            }
        }
    }

    /// <summary>
    /// Groups several per-item results under one operation type. The list is created empty with the
    /// object, so Results is non-null until someone assigns null to it.
    /// </summary>
    public class GroupOperationResultDescription
    {
        public GroupOperationResultDescription()
        {

        }

        public GroupOperationResultDescription(OperationType type)
        {
            _OperationType = type;
        }

        public GroupOperationResultDescription(OperationType type, OperationResultDescription result)
        {
            _OperationType = type;
            // Stores the given result as the first element. A null argument is added as a null
            // element rather than being skipped.
            _Results.Add(result);
        }

        private List<OperationResultDescription> _Results = new List<OperationResultDescription>();

        public List<OperationResultDescription> Results
        {
            get
            {
                return _Results;
            }
            // Replaces the whole list rather than copying it, so the caller's list and this object
            // share later changes.
            set
            {
                _Results = value;
            }
        }

        private OperationType _OperationType;

        public OperationType OperationType
        {
            get
            {
                return _OperationType;
            }
            set
            {
                _OperationType = value;
            }
        }
    }
}
