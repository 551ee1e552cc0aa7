/*
 * Converts logical printer entries in both directions between the SOAP value objects
 * (LOGICAL_PRINTER_ENTRY) and the UI-side LogicalPrinter type. Vo2Ui and Ui2Vo each walk an
 * enumerable and build one output item per input item, in the same order, and return the items as
 * an array. A null or non-enumerable input gives null. Optional SOAP fields come with a paired
 * "Specified" flag: Vo2Ui reads the flag to decide whether to fill the UI string, and Ui2Vo sets
 * the flag when the UI string is non-empty. Initialize only stores the property it is given.
 */
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class LogicalPrinterConvertor : IPropertyConvertor
    {
        private KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            if (value == null)
                return null;
            IEnumerable voValues = value as IEnumerable;
            if (voValues == null)
                return null;
            List<LogicalPrinter> logicalPrinters = new List<LogicalPrinter>();
            LogicalPrinter logicalPrinter;
            // The foreach casts each element to LOGICAL_PRINTER_ENTRY, so an element of any other
            // type throws InvalidCastException.
            foreach (LOGICAL_PRINTER_ENTRY voValue in voValues)
            {
                logicalPrinter = new LogicalPrinter();
                // When the flag is false, BidirectionalPrinting stays null, and Ui2Vo then leaves
                // the flag unset again. Any value other than ON becomes "Off".
                if (voValue.bi_directional_printing_modeSpecified)
                    logicalPrinter.BidirectionalPrinting = voValue.bi_directional_printing_mode == ON_OFF_TYPE.ON ? "On" : "Off"; 
                logicalPrinter.EndJobString = voValue.end_of_job_string;
                // The port is written as decimal text, so 9100 becomes "9100". An unspecified port
                // leaves Port null.
                if (voValue.port_numberSpecified)
                    logicalPrinter.Port = voValue.port_number.ToString();
                logicalPrinter.StartJobString = voValue.start_of_job_string;
                logicalPrinters.Add(logicalPrinter);
            }
            return logicalPrinters.ToArray();
        }

        public object Ui2Vo(object value)
        {
            if (value == null)
                return null;
            IEnumerable uiValues = value as IEnumerable;
            if (uiValues == null)
                return null;
            List<LOGICAL_PRINTER_ENTRY> logicalPrinters = new List<LOGICAL_PRINTER_ENTRY>();
            LOGICAL_PRINTER_ENTRY logicalPrinter;
            foreach (LogicalPrinter uiValue in uiValues)
            {
                logicalPrinter = new LOGICAL_PRINTER_ENTRY();
                // The text is turned into the enum by its underlying number: exactly "On"
                // (case-sensitive) gives 1, and any other non-empty text, such as "on" or "Off",
                // gives 0.
                if (!string.IsNullOrEmpty(uiValue.BidirectionalPrinting))
                {
                    logicalPrinter.bi_directional_printing_mode = (ON_OFF_TYPE) (uiValue.BidirectionalPrinting == "On" ? 1 : 0);
                    logicalPrinter.bi_directional_printing_modeSpecified = true;
                }
                logicalPrinter.end_of_job_string = uiValue.EndJobString;
                if (!string.IsNullOrEmpty(uiValue.Port))
                {
                    // int.Parse throws FormatException for text such as "abc" and
                    // OverflowException for values beyond the int range. Neither is caught here,
                    // so both reach the caller.
                    logicalPrinter.port_number = int.Parse(uiValue.Port);
                    logicalPrinter.port_numberSpecified = true;
                }
                logicalPrinter.start_of_job_string = uiValue.StartJobString;
                logicalPrinters.Add(logicalPrinter);
            }
            return logicalPrinters.ToArray();
        }
    }
}
