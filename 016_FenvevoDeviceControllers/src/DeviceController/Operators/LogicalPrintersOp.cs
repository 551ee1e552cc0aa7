/*
 * Reads and writes a list of LogicalPrinter entries over SNMP, where the port, direction, prefix
 * and suffix of every printer live in four separate keyed columns. GetProperty reads each column
 * in full, and ToRequestResult combines the columns entry by entry into LogicalPrinter objects.
 * SetProperty writes each printer's four values at row numbers starting from 1 and then reads the
 * whole list back. All traffic goes through the private sendMessage, which stores each reply in
 * the shared data array at the column's position.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// LogicalPrintersOp class
    /// </summary>
    public class LogicalPrintersOp : OperatorImpl
    {
        /// <summary>
        /// Column positions into keys and data; they also select which field ToRequestResult fills.
        /// </summary>
        private const int LOGICAL_PORT_ID = 0;
        private const int LOGICAL_DIRECTION_ID = 1;
        private const int LOGICAL_PREFIX_ID = 2;
        private const int LOGICAL_SUFFIX_ID = 3;

        private ContextData[] data;
        private string[] keys;

        public LogicalPrintersOp()
        {
            keys = new string[] { "kmsvVPport", "kmsvVPdirection", "kmsvVPprefix", "kmsvVPsuffix" };
            propID = 10061;
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// value must be a collection of LogicalPrinter objects. The first item of another type, or
        /// the first failed write, ends the call, and earlier rows stay written. Port must parse as
        /// an integer, otherwise int.Parse throws out of this method. An empty collection writes
        /// nothing and just returns the current list.
        /// </summary>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (value is ICollection)
            {
                ICollection ports = value as ICollection;
                data = new ContextData[keys.Length];
                int index = 1;
                foreach (object port in ports)
                {
                    if (!(port is LogicalPrinter))
                        return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    LogicalPrinter lp = port as LogicalPrinter;


                    RequestResult ret = null;

                    if ((ret = sendMessage((sbyte)OperateType.TYPE_VALUE, keys[LOGICAL_PORT_ID], index, idparam, out data[LOGICAL_PORT_ID], int.Parse(lp.Port))) != null)
                        return ret;

                    if ((ret = sendMessage((sbyte)OperateType.TYPE_VALUE, keys[LOGICAL_DIRECTION_ID], index, idparam, out data[LOGICAL_DIRECTION_ID], lp.BidirectionalPrinting)) != null)
                        return ret;

                    if ((ret = sendMessage((sbyte)OperateType.TYPE_VALUE, keys[LOGICAL_PREFIX_ID], index, idparam, out data[LOGICAL_PREFIX_ID], lp.StartJobString)) != null)
                        return ret;

                    if ((ret = sendMessage((sbyte)OperateType.TYPE_VALUE, keys[LOGICAL_SUFFIX_ID], index, idparam, out data[LOGICAL_SUFFIX_ID], lp.EndJobString)) != null)
                        return ret;

                    // Row numbers follow collection order: the first printer goes to row 1, the
                    // second to row 2, and so on.
                    index++;
                }
                return GetProperty(idparam);
            }
            return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
        }

        public override RequestResult GetProperty(object idparam)
        {
            RequestResult result = null;
            data = new ContextData[keys.Length];
            // GET messages carry no row index, so sendMessage ignores the 0 passed here.
            if ((result = sendMessage((sbyte)OperateType.TYPE_GET, keys[LOGICAL_PORT_ID], 0, idparam, out data[LOGICAL_PORT_ID], null)) != null)
                return result;

            if ((result = sendMessage((sbyte)OperateType.TYPE_GET, keys[LOGICAL_DIRECTION_ID], 0, idparam, out data[LOGICAL_DIRECTION_ID], null)) != null)
                return result;

            if ((result = sendMessage((sbyte)OperateType.TYPE_GET, keys[LOGICAL_PREFIX_ID], 0, idparam, out data[LOGICAL_PREFIX_ID], null)) != null)
                return result;

            if ((result = sendMessage((sbyte)OperateType.TYPE_GET, keys[LOGICAL_SUFFIX_ID], 0, idparam, out data[LOGICAL_SUFFIX_ID], null)) != null)
                return result;

            // result is null whenever all four reads succeed, so this line always builds the list.
            return result ?? ToRequestResult();
        }

        /// <summary>
        /// The first column with entries sets the number of printers, and every later column must
        /// have the same count, or OP_INVALID_PARAMETER is returned. For example, three ports with
        /// two directions give an error, while three of each give three printers.
        /// </summary>
        private RequestResult ToRequestResult()
        {
            ArrayList results = new ArrayList();
            for (int i = 0; i < keys.Length; i++)
            {
                ContextData context = data[i];
                if (results.Count != 0 && results.Count != context.Count)
                    return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                // Fills results only while it is empty, so the printers are created once and later
                // columns update the same objects.
                InitResults(results, context.Count);
                switch (i)
                {
                    case LOGICAL_PORT_ID:
                        LoadLogicalPrinter(results, (lp, index) => { lp.Port = context.getIntAt(index).ToString(); });
                        break;
                    case LOGICAL_DIRECTION_ID:
                        LoadLogicalPrinter(results, (lp, index) => { lp.BidirectionalPrinting = context.getStringAt(index); });
                        break;
                    case LOGICAL_PREFIX_ID:
                        LoadLogicalPrinter(results, (lp, index) => { lp.StartJobString = context.getStringAt(index); });
                        break;
                    case LOGICAL_SUFFIX_ID:
                        LoadLogicalPrinter(results, (lp, index) => { lp.EndJobString = context.getStringAt(index); });
                        break;
                }
            }
            return new RequestResult(results);
        }



        /// <summary>
        /// Runs action on every printer with its position, which is also the entry position in the
        /// reply being read.
        /// </summary>
        private void LoadLogicalPrinter(ArrayList results, Action<LogicalPrinter, int> action)
        {
            for (int index = 0; index < results.Count; index++)
            {
                LogicalPrinter logicalprinter = results[index] as LogicalPrinter;
                action(logicalprinter, index);
            }
        }

        private void InitResults(ArrayList results, int count)
        {
            if (results.Count != 0)
                return;
            for (int index = 0; index < count; index++)
                results.Add(new LogicalPrinter());
        }

        /// <summary>
        /// Builds and sends one message; for TYPE_VALUE it also adds the row index and value. The
        /// reply goes to cxData, and an adaptor error becomes an ErrorResult, with null meaning
        /// success.
        /// </summary>
        private RequestResult sendMessage(sbyte type, string key, int index, object idparam, out ContextData cxData, object value)
        {
            cxData = null;
            // When the operator is invalid this returns an error with cxData null, so the callers
            // stop before ToRequestResult.
            if (!IsValid())
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(type);
            message.setParameter((Hashtable)idparam);
            if ((sbyte)OperateType.TYPE_VALUE == type)
            {
                message.addIndex(index);
                message.Value = value;
            }

            cxData = context.sendMessage(adaptor, target, message);
            ErrorObject errObj = context.getError();
            if (errObj.Error)
                return new ErrorResult(errObj);
            return null;
        }
    }
}
