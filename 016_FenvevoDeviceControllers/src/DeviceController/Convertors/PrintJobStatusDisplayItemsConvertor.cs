/*
 * Maps one column of a job-status display-item setting between enum member names and display
 * strings. BaseStatusJobConverter holds the two maps and the column index, and subclasses supply
 * the pairs through GetValuesArray, which Initialize reads. The Column1 and Column2 classes fix
 * the index at 0 or 1. Both conversions fill every position before the index with empty strings
 * and set only the column's own slot.
 */
using System.Collections;
using System.Linq;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal abstract class BaseStatusJobConverter : IPropertyConvertor
    {
        private readonly System.Collections.Generic.Dictionary<string, string> ui2vo = new System.Collections.Generic.Dictionary<string, string>();
        private readonly System.Collections.Generic.Dictionary<string, string> vo2ui = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>
        /// Zero-based column this converter reads and writes; it also sets the result length to
        /// index + 1.
        /// </summary>
        private int index;

        protected abstract string[][] GetValuesArray();

        protected BaseStatusJobConverter(int index)
        {
            this.index = index;
        }

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            // The maps come from the subclass's table, not from the XML node list. Until this
            // runs, Vo2Ui yields empty strings and Ui2Vo throws KeyNotFoundException.
            string[][] values = GetValuesArray();

            for (int i = 0; i < values.Length; i++)
            {
                string vo = values[i][0];
                string ui = values[i][1];
                vo2ui[vo] = ui;
                ui2vo[ui] = vo;
            }
        }

        public object Vo2Ui(object value)
        {
            string[] vo = value as string[];
            if (vo == null)
                return null;

            // In the print subclass, index 1 and vo {"JOB_NAME", "COPIES"} give ["", "Printed
            // pages x copies"]. An input array shorter than index + 1 throws
            // IndexOutOfRangeException, and an unknown value becomes an empty string.
            string[] result = Enumerable.Repeat(string.Empty, index + 1).ToArray();
            string voValue = vo[index].ToString();
            string uiValue = vo2ui.ContainsKey(voValue) ? vo2ui[voValue] : string.Empty;

            result[index] = uiValue;
            return new ArrayList(result);
        }

        public object Ui2Vo(object value)
        {
            IList list = value as IList;

            if (list == null)
                return null;

            string[] result = Enumerable.Repeat(string.Empty, index + 1).ToArray();
            // Unlike Vo2Ui, display text with no mapping throws KeyNotFoundException here instead
            // of becoming empty.
            string voValue = ui2vo[list[index].ToString()];
            result[index] = voValue;

            return result;
        }
    }

    internal class BasePrintJobStatusDisplayItemsConvertor : BaseStatusJobConverter
    {
        public const string JOB_NAME = "Job name";
        public const string USER_NAME = "User name";
        public const string COPIES = "Printed pages x copies";
        public const string ORIGINAL_INFORMATION = "Color/Black & White";
        public const string PRINT_OUT_COUNT = "Total printed pages";

        protected BasePrintJobStatusDisplayItemsConvertor(int index) : base(index)
        {
        }

        /// <summary>
        /// Each row is {enum member name, display text}. Row order does not matter, because both
        /// maps are keyed by value.
        /// </summary>
        protected override string[][] GetValuesArray()
        {
            string[][] values = new string[5][];
            values[0] = new[] { PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString(), JOB_NAME };
            values[1] = new[] { PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString(), USER_NAME };
            values[2] = new[] { PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.COPIES.ToString(), COPIES };
            values[3] = new[] { PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString(), ORIGINAL_INFORMATION };
            values[4] = new[] { PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.PRINT_OUT_COUNT.ToString(), PRINT_OUT_COUNT };
            return values;
        }
    }

    internal class PrintJobStatusDisplayItemsConvertorColumn1 : BasePrintJobStatusDisplayItemsConvertor
    {
        private const int COLUMN_INDEX = 0;

        public PrintJobStatusDisplayItemsConvertorColumn1() : base(COLUMN_INDEX)
        {
        }
    }

    internal class PrintJobStatusDisplayItemsConvertorColumn2 : BasePrintJobStatusDisplayItemsConvertor
    {
        private const int COLUMN_INDEX = 1;

        public PrintJobStatusDisplayItemsConvertorColumn2() : base(COLUMN_INDEX)
        {
        }
    }
}
