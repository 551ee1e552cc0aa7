/*
 * Sends a paper feed offset to a printer as a command string over TCP. PrinterOffsetValue holds
 * the feeder, the X and Y offsets and the unit, and its ToString builds the command text.
 * PrinterOffsetOp.SetProperty writes that text over a fresh connection.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class PrinterOffsetOp : OperatorImpl
	{
		#region OperatorImpl members

		public override System.String[] GetAdaptorType()
		{
			return new String[] { "Tcp" };
		}

		/// <summary>
		/// Only the model name is stored; propID is ignored and 0 is returned.
		/// </summary>
		public override int init(String modelName, int propID)
		{
			this.modelName = modelName;
			return 0;
		}

		public override RequestResult SetProperty(Object idparam, Object value)
		{
			// Where other operators return null, an invalid state here reports OP_NOT_SUPPORTED.
			if (!IsValid())
				return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

			PrinterOffsetValue valueObject = value as PrinterOffsetValue;
			if (valueObject == null)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

			Fenvevo.Core.Adaptors.Interfaces.ITcpAdaptor tcp = AdaptorFactory.Instance.GetTcpAdaptor();
			int connectResult = tcp.Connect( new TcpParams( (Hashtable) idparam ) );
			// Zero from Connect means success; any other code becomes OP_UNEXPECTED_RESPONSE and
			// nothing is written.
			if (connectResult == 0)
			{
				tcp.Write(valueObject.ToString());
				tcp.Disconnect();
			}
			else
			{
				return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			// A successful write returns a result that carries no value.
			return new RequestResult();
		}
		#endregion OperatorImpl members
	}

	public class PrinterOffsetValue
	{
		public enum Unit
		{
			mm = 0,
			inch = 1	
		}

		public enum Feeder
		{
			MPTray = 0,
			Cassette1 = 1,
			Cassette2 = 2
		}

		private readonly Feeder feeder;
		private readonly Unit unit;
		private readonly double x;
		private readonly double y;

		public PrinterOffsetValue(Feeder feeder, double x, double y, Unit unit)
		{
			this.feeder	= feeder;
			this.x = x;
			this.y = y;
			this.unit = unit;
		}

		public override string ToString()
		{
			// Example: Cassette1 with x 25 and y -5 in mm gives "!R! UNIT C; PFRE 1,2.500; PFRT
			// 1,-0.500; EXIT;". Millimetre values are divided by 10; inch values are sent as
			// given.
			string parameter = "!R! UNIT " + ((unit == Unit.mm ? "C" : "I")) + "; ";
			parameter += string.Format("PFRE {0},{1}; ", 
				(int)feeder,
				((unit == Unit.mm) ? x / 10 : x).ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat));
			parameter += string.Format("PFRT {0},{1}; ", 
				(int)feeder,
				((unit == Unit.mm) ? y / 10 : y).ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat));
			parameter += "EXIT;";
			return parameter;
		}
	}
}
