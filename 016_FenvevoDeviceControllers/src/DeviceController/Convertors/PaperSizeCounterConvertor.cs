using System;
using System.Collections;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.Counters;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// The <code>PaperSizeCounterConvertor</code> class convert the counters data related to the paper size
    /// from XML retrieved by SOAP protocol into an internal arraylist representation.
    /// The elements in the <code>ArrayList</code> are there for each paper size, with the sum of the counters.
    /// </summary>
    class PaperSizeCounterConvertor:IPropertyConvertor
    {
        /// <summary>
        /// Stored only to satisfy the convertor interface; none of the conversions below read it.
        /// </summary>
        private KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(Object value)
        {
            if (value == null) return null;

            // Any value other than an ACCOUNTING_PRINT_PAPER_SIZE_COUNTER_ENTRY yields null
            // instead of throwing.
            ACCOUNTING_PRINT_PAPER_SIZE_COUNTER_ENTRY entries = value as ACCOUNTING_PRINT_PAPER_SIZE_COUNTER_ENTRY;

            if (entries == null) return null;

            // Each size has its fixed position, A3 first: a size the device does not report is
            // null there, so with the A3 and B4 counters absent the A4 sum stays at index 2.
            ArrayList result = new ArrayList();

            // A reported size's element is the black and white, color and single color sum, for
            // example 120 + 30 + 5 = 155. The cast to int comes after the addition, so a total past
            // the int range is not kept exactly.
            if (entries.accounting_print_a3_counter != null)
                result.Add((int)(entries.accounting_print_a3_counter.black_and_white +
                    entries.accounting_print_a3_counter.color + entries.accounting_print_a3_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_b4_counter != null)
                result.Add((int)(entries.accounting_print_b4_counter.black_and_white +
                    entries.accounting_print_b4_counter.color + entries.accounting_print_b4_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_a4_counter != null)
                result.Add((int)(entries.accounting_print_a4_counter.black_and_white +
                    entries.accounting_print_a4_counter.color + entries.accounting_print_a4_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_b5_counter != null)
                result.Add((int)(entries.accounting_print_b5_counter.black_and_white +
                    entries.accounting_print_b5_counter.color + entries.accounting_print_b5_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_a5_counter != null)
                result.Add((int)(entries.accounting_print_a5_counter.black_and_white +
                    entries.accounting_print_a5_counter.color + entries.accounting_print_a5_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_banner1_counter != null)
                result.Add((int)(entries.accounting_print_banner1_counter.black_and_white +
                    entries.accounting_print_banner1_counter.color + entries.accounting_print_banner1_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_banner2_counter != null)
                result.Add((int)(entries.accounting_print_banner2_counter.black_and_white +
                    entries.accounting_print_banner2_counter.color + entries.accounting_print_banner2_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_folio_counter != null)
                result.Add((int)(entries.accounting_print_folio_counter.black_and_white +
                    entries.accounting_print_folio_counter.color + entries.accounting_print_folio_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_ledger_counter != null)
                result.Add((int)(entries.accounting_print_ledger_counter.black_and_white +
                    entries.accounting_print_ledger_counter.color + entries.accounting_print_ledger_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_legal_counter != null)
                result.Add((int)(entries.accounting_print_legal_counter.black_and_white +
                    entries.accounting_print_legal_counter.color + entries.accounting_print_legal_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_letter_counter != null)
                result.Add((int)(entries.accounting_print_letter_counter.black_and_white +
                    entries.accounting_print_letter_counter.color + entries.accounting_print_letter_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_statement_counter != null)
                result.Add((int)(entries.accounting_print_statement_counter.black_and_white +
                    entries.accounting_print_statement_counter.color + entries.accounting_print_statement_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_other1_counter != null)
                result.Add((int)(entries.accounting_print_other1_counter.black_and_white +
                    entries.accounting_print_other1_counter.color + entries.accounting_print_other1_counter.single_color));
            else
                result.Add(null);

            if (entries.accounting_print_other2_counter != null)
                result.Add((int)(entries.accounting_print_other2_counter.black_and_white +
                    entries.accounting_print_other2_counter.color + entries.accounting_print_other2_counter.single_color));
            else
                result.Add(null);

            // An entry with no counters set gives a list of nulls, not null.
            return result;
        }

        /// <summary>
        /// No reverse conversion exists; the value is returned as it was given.
        /// </summary>
        public Object Ui2Vo(Object value)
        {
            return value;
        }
    }
}
