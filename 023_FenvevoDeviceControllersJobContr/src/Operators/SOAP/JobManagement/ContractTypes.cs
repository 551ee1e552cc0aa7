// The job_management web service's message and entry types that its proxy (JobManagementService) and the
// job status operators (KmwsOperators, TorlelinStoreJobsStatusOp) call and nothing declares, written from
// their use (only the members called). A status entry's status is BackgroundJob.cs's JOB_STATUS_TYPE; a
// send log entry's result is the device's job result code, its times seconds since 1970.
namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement
{
    using System.Xml.Serialization;

    /// <summary>
    /// Describes the job_management messages in the form the serializer reads and writes them, with
    /// the same namespace on every type. Four job kinds (print, send, store and reservation) share
    /// one shape: a count request, and a create request with an unsigned number whose response
    /// returns an int enumeration. After that come a list request that passes the enumeration back,
    /// a destroy request that passes it again, and a search by job_id. The single-job commands
    /// (cancel, execute reservation, increase priority, interrupt, change sending address and
    /// change copies) each send a job_id plus any new values, and get back only a result. The send
    /// log repeats the count, create, list and destroy shape and returns SEND_JOB_LOG_ENTRY
    /// records.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_service_informationRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_service_informationResponse
    {
        /// <summary>
        /// Only result is mapped; any other elements in the reply are skipped on read.
        /// </summary>
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_countRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_countResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Has no Specified companion, so a reply without count reads as 0, the same as a reported
        /// 0.
        /// </summary>
        public int count;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_print_job_status_enumerationRequest
    {
        /// <summary>
        /// number is a uint while count and enumeration are ints, so passing a count needs an
        /// explicit cast. In an unchecked context a negative int wraps around, so -1 becomes
        /// 4294967295.
        /// </summary>
        public uint number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_print_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Pass this unchanged to get_print_job_status_listRequest and
        /// destroy_print_job_status_enumerationRequest.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_listRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_listResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Flattened: each job_status element becomes one PRINT_JOB_STATUS_ENTRY.
        /// </summary>
        [XmlElement("job_status")]
        public PRINT_JOB_STATUS_ENTRY[] job_status;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_print_job_status_enumerationRequest
    {
        /// <summary>
        /// Takes the same enumeration the list call used.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_print_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_print_job_status_information_by_job_idRequest
    {
        /// <summary>
        /// job_id is an int, like JOB_STATUS_COMMON_ENTRY.job_number.
        /// </summary>
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_print_job_status_information_by_job_idResponse
    {
        /// <summary>
        /// Only result is mapped, so any job details in the reply are skipped on read; the other
        /// search responses behave the same way.
        /// </summary>
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_countRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_countResponse
    {
        public RESULT_CODE_TYPE result;
        public int count;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_send_job_status_enumerationRequest
    {
        /// <summary>
        /// Also unsigned, so a count passed here needs the same cast as for print.
        /// </summary>
        public uint number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_send_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Pass this to get_send_job_status_listRequest and
        /// destroy_send_job_status_enumerationRequest.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_listRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_listResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_send_job_status_enumerationRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_send_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_send_job_status_information_by_job_idRequest
    {
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_send_job_status_information_by_job_idResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_countRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_countResponse
    {
        public RESULT_CODE_TYPE result;
        public int count;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_store_job_status_enumerationRequest
    {
        /// <summary>
        /// Unsigned, like the other create requests.
        /// </summary>
        public uint number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_store_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Pass this to get_store_job_status_listRequest and
        /// destroy_store_job_status_enumerationRequest.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_listRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_listResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Flattened into STORE_JOB_STATUS_ENTRY items, under the same job_status element name the
        /// print list uses.
        /// </summary>
        [XmlElement("job_status")]
        public STORE_JOB_STATUS_ENTRY[] job_status;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_store_job_status_enumerationRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_store_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_store_job_status_information_by_job_idRequest
    {
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_store_job_status_information_by_job_idResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_countRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_countResponse
    {
        public RESULT_CODE_TYPE result;
        public int count;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_reservation_job_status_enumerationRequest
    {
        /// <summary>
        /// Unsigned, like the other create requests.
        /// </summary>
        public uint number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_reservation_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Pass this to get_reservation_job_status_listRequest and
        /// destroy_reservation_job_status_enumerationRequest.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_listRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_listResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Flattened into RESERVATION_JOB_STATUS_ENTRY items.
        /// </summary>
        [XmlElement("job_status")]
        public RESERVATION_JOB_STATUS_ENTRY[] job_status;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_reservation_job_status_enumerationRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_reservation_job_status_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_reservation_job_status_information_by_job_idRequest
    {
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class search_reservation_job_status_information_by_job_idResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class cancel_jobRequest
    {
        /// <summary>
        /// Like every single-job command below, cancel sends job_id and maps only result from the
        /// reply.
        /// </summary>
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class cancel_jobResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class execute_reservation_jobRequest
    {
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class execute_reservation_jobResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class increase_job_priorityRequest
    {
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class increase_job_priorityResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class interrupt_print_jobRequest
    {
        public int job_id;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class interrupt_print_jobResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class change_sending_addressRequest
    {
        public int job_id;
        /// <summary>
        /// Flattened: each DESTINATION_ENTRY becomes its own address_information element, written
        /// after job_id in array order. A null array writes no address_information elements.
        /// </summary>
        [XmlElement("address_information")]
        public DESTINATION_ENTRY[] address_information;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class change_sending_addressResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class change_number_of_copiesRequest
    {
        /// <summary>
        /// Written in field order, job_id first and then copies.
        /// </summary>
        public int job_id;
        public int copies;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class change_number_of_copiesResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_log_countRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_log_countResponse
    {
        public RESULT_CODE_TYPE result;
        public int count;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_send_log_enumerationRequest
    {
        /// <summary>
        /// Unsigned, like the job status create requests.
        /// </summary>
        public uint number;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class create_send_log_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Pass this to get_send_log_listRequest and destroy_send_log_enumerationRequest.
        /// </summary>
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_log_listRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class get_send_log_listResponse
    {
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Flattened into this namespace's own SEND_JOB_LOG_ENTRY, not the log_information type of
        /// the same name.
        /// </summary>
        [XmlElement("job_log")]
        public SEND_JOB_LOG_ENTRY[] job_log;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_send_log_enumerationRequest
    {
        public int enumeration;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class destroy_send_log_enumerationResponse
    {
        public RESULT_CODE_TYPE result;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class PRINT_JOB_STATUS_ENTRY
    {
        /// <summary>
        /// common holds the status fields shared by all job kinds, and detail holds the
        /// print-specific part.
        /// </summary>
        public JOB_STATUS_COMMON_ENTRY common;
        public PRINT_JOB_STATUS_DETAIL_ENTRY detail;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class RESERVATION_JOB_STATUS_ENTRY
    {
        /// <summary>
        /// The reservation detail holds both receive and destination lists.
        /// </summary>
        public JOB_STATUS_COMMON_ENTRY common;
        public RESERVATION_JOB_STATUS_DETAIL_ENTRY detail;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class STORE_JOB_STATUS_ENTRY
    {
        public JOB_STATUS_COMMON_ENTRY common;
        public STORE_JOB_STATUS_DETAIL_ENTRY detail;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class JOB_STATUS_COMMON_ENTRY
    {
        public int job_number;
        public string job_name;
        public string job_kind;
        public string user_name;
        public string account_name;
        /// <summary>
        /// Read by JOB_STATUS_TYPE member name. A missing element leaves the enum's zero value, and
        /// an unknown name makes reading fail.
        /// </summary>
        public JOB_STATUS_TYPE status;
        public int pages;
        /// <summary>
        /// Uses this namespace's DATE_TIME_ENTRY. The status entry has a start_time but no
        /// end_time.
        /// </summary>
        public DATE_TIME_ENTRY start_time;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class PRINT_JOB_STATUS_DETAIL_ENTRY
    {
        public string print_color_mode;
        public int copies;
        public int complete_copies;
        public int complete_pages;
        /// <summary>
        /// Flattened: each receive_information element becomes one array item.
        /// </summary>
        [XmlElement("receive_information")]
        public DESTINATION_ENTRY[] receive_information;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class RESERVATION_JOB_STATUS_DETAIL_ENTRY
    {
        [XmlElement("receive_information")]
        public DESTINATION_ENTRY[] receive_information;
        /// <summary>
        /// The element name in this attribute is matched exactly, so changing it stops these
        /// entries from being read.
        /// </summary>
        [XmlElement("destination_infomation")]
        public DESTINATION_ENTRY[] destination_infomation;
    }

    /// <summary>
    /// Has no members, so the contents of a store detail are skipped on read.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class STORE_JOB_STATUS_DETAIL_ENTRY
    {
    }

    /// <summary>
    /// Same layout as the log_information type of the same name, but a separate class whose common
    /// part holds plain numbers for result and times.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class SEND_JOB_LOG_ENTRY
    {
        public SEND_JOB_LOG_COMMON_ENTRY common;
        public SEND_JOB_LOG_DETAIL_ENTRY detail;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class SEND_JOB_LOG_COMMON_ENTRY
    {
        public int job_number;
        public string job_name;
        public string job_kind;
        public string user_name;
        public string account_name;
        /// <summary>
        /// A plain int rather than an enum, so any value reads without failing and must be compared
        /// as a number.
        /// </summary>
        public int result;
        public int pages;
        /// <summary>
        /// A worked example: with start_time 100 and end_time 160, the job took 160 - 100 = 60
        /// seconds. DateTimeOffset.FromUnixTimeSeconds turns either value into a point in time.
        /// </summary>
        public long start_time;
        public long end_time;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class SEND_JOB_LOG_DETAIL_ENTRY
    {
        public string print_color_mode;
        public int pages_count;
        /// <summary>
        /// A single entry, not an array.
        /// </summary>
        public DESTINATION_ENTRY receive_information;
    }

    /// <summary>
    /// Holds only destination and port, unlike log_information's DESTINATION_ENTRY. It is also the
    /// type change_sending_address sends.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class DESTINATION_ENTRY
    {
        public string destination;
        public string port;
    }

    /// <summary>
    /// A separate class from log_information's DATE_TIME_ENTRY, which lives in a different
    /// namespace.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
    public class DATE_TIME_ENTRY
    {
        public int year;
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;
    }
}
