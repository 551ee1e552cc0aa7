// The log_information web service's message and entry types that the job log operators call and
// nothing declares, written from their use (only the members called); the enumerations are in
// JobLog.Enumerations.cs, the storing log's enumeration answers in JobLog.cs.
namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP
{
    using System.Xml.Serialization;

    /// <summary>
    /// Describes the log_information messages for reading print and send job logs and for exporting
    /// them, in the form the serializer reads and writes them. Each listing takes three calls tied
    /// by one int: a create request with a number returns an enumeration, the get-list request
    /// passes that enumeration back and receives job_log entries, and the destroy request passes it
    /// once more. Every log entry pairs a common part holding job facts with a detail part specific
    /// to the kind of job, and times arrive as DATE_TIME_ENTRY fields. All types name the same
    /// namespace in XmlType, so their fields are matched in that namespace. AnonymousType keeps
    /// them from being named schema types.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class create_print_job_log_enumerationRequest
    {
        public int number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class create_print_job_log_enumerationResponse
    {
        /// <summary>
        /// Read by RESULT_CODE_TYPE member name. A missing element leaves the field at that enum's
        /// zero value.
        /// </summary>
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Pass this unchanged to get_print_job_log_listRequest and
        /// destroy_print_job_log_enumerationRequest. It has no Specified flag, so a reply without
        /// it reads as 0.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class get_print_job_log_listRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class get_print_job_log_listResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Flattened: each job_log element becomes one PRINT_JOB_LOG_ENTRY, with no wrapping
        /// element.
        /// </summary>
        [XmlElement("job_log")]
        public PRINT_JOB_LOG_ENTRY[] job_log;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class destroy_print_job_log_enumerationRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class destroy_print_job_log_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class create_send_job_log_enumerationRequest
    {
        public int number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class create_send_job_log_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Pass this unchanged to get_send_job_log_listRequest and
        /// destroy_send_job_log_enumerationRequest.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class get_send_job_log_listRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class get_send_job_log_listResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Flattened, like the print list, but each item is a SEND_JOB_LOG_ENTRY.
        /// </summary>
        [XmlElement("job_log")]
        public SEND_JOB_LOG_ENTRY[] job_log;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class destroy_send_job_log_enumerationRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class destroy_send_job_log_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class create_store_job_log_enumerationRequest
    {
        public int number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class destroy_store_job_log_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    /// <summary>
    /// Export sends no fields, and its reply maps only result.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class export_job_logRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class export_job_logResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class PRINT_JOB_LOG_ENTRY
    {
        /// <summary>
        /// common holds the facts shared by every log kind; detail holds the print-specific counts
        /// and receive entries.
        /// </summary>
        public JOB_LOG_COMMON_ENTRY common;
        public PRINT_JOB_LOG_DETAIL_ENTRY detail;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class SEND_JOB_LOG_ENTRY
    {
        public JOB_LOG_COMMON_ENTRY common;
        public SEND_JOB_LOG_DETAIL_ENTRY detail;
    }

    /// <summary>
    /// Has no detail field, so any detail element in a store log entry is skipped on read.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class STORE_JOB_LOG_ENTRY
    {
        public JOB_LOG_COMMON_ENTRY common;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class JOB_LOG_COMMON_ENTRY
    {
        public int job_number;
        public string job_name;
        public string job_kind;
        public string user_name;
        public string account_name;
        /// <summary>JOB_RESULT_TYPE name (OK, NG, CANCEL, LOST, WAITING_FOR_REPORT, ...).</summary>
        public string job_result;
        public string job_result_detail;
        public int pages;
        /// <summary>
        /// To get calendar values, add 1900 to year and 1 to month before building a DateTime; a
        /// month of 0 becomes 1. end_time has the same form.
        /// </summary>
        public DATE_TIME_ENTRY start_time;
        public DATE_TIME_ENTRY end_time;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class PRINT_JOB_LOG_DETAIL_ENTRY
    {
        public string print_color_mode;
        public int copies;
        public int complete_copies;
        public int complete_pages;
        /// <summary>
        /// Flattened: each receive_information element is one array item. The send detail holds a
        /// single entry under the same name instead.
        /// </summary>
        [XmlElement("receive_information")]
        public DESTINATION_ENTRY[] receive_information;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class SEND_JOB_LOG_DETAIL_ENTRY
    {
        public string scan_color_mode;
        /// <summary>
        /// A get-only Specified: it reports whether scan_color_mode holds a value. When writing,
        /// the serializer emits scan_color_mode only while this returns true.
        /// </summary>
        [XmlIgnore]
        public bool scan_color_modeSpecified { get { return scan_color_mode != null; } }
        public DESTINATION_ENTRY receive_information;
        /// <summary>
        /// The element name in this attribute is matched exactly, so changing it stops these
        /// entries from being read.
        /// </summary>
        [XmlElement("destination_infomation")]
        public DESTINATION_ENTRY[] destination_infomation;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class DESTINATION_ENTRY
    {
        public string destination;
        public string address_kind;
        public string destination_result;
        /// <summary>
        /// Like scan_color_modeSpecified, this and fax_port_kindSpecified are computed from null,
        /// so a null string is left out when writing.
        /// </summary>
        [XmlIgnore]
        public bool destination_resultSpecified { get { return destination_result != null; } }
        public string fax_port_kind;
        [XmlIgnore]
        public bool fax_port_kindSpecified { get { return fax_port_kind != null; } }
    }

    /// <summary>
    /// A separate class from job_management's DATE_TIME_ENTRY of the same name. The two live in
    /// different namespaces and can't be used in place of each other.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public class DATE_TIME_ENTRY
    {
        /// <summary>Years since 1900.</summary>
        public int year;
        /// <summary>0-based.</summary>
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;
    }
}
