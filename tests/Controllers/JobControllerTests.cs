/*
 * Each test gets a new instance, so each starts its own Python SOAP responder and kills it in
 * Dispose. Every test follows the same pattern. It first clears and seeds the responder's records
 * through raw SOAP posts from LogService. It then builds a controller that talks to the responder.
 * It locks the job list before counting or reading, and unlocks it afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.JobController;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>The job controller (023) against the stand-in device: its print job log over SOAP, the scheduled jobs and the send log over job_management (a cancel: DeviceControlTests, through the jobs window).</summary>
    /// <remarks>The SOAP calls go to this checkout's responder on port 9190 (the shared one on 9090 may be another checkout's).</remarks>
    [Collection("controllers")]
    public class JobControllerTests : IDisposable
    {
        private const int SOAP_PORT = 9190;
        private const string LOG_SERVICE = "http://127.0.0.1:9190/ws/km-wsdl/log/log_information";
        private const string JOB_SERVICE = "http://127.0.0.1:9190/ws/km-wsdl/log/job_management";

        private readonly Process responder;

        public JobControllerTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/device/soap_responder.py")))
                dir = Path.GetDirectoryName(dir);
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/device/soap_responder.py") + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["SOAP_PORT"] = SOAP_PORT.ToString();
            psi.EnvironmentVariables["FENVEVO_DEVICE_DIR"] = Path.Combine(Path.GetTempPath(), "fenvevo-jobs");
            responder = Process.Start(psi);
            // Polls the port up to 50 times, 100 ms apart, until the responder accepts a
            // connection. After about five seconds the loop ends either way.
            for (int i = 0; i < 50; i++)
            {
                try { using (new TcpClient("127.0.0.1", SOAP_PORT)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // Waiting for the exit frees the port before the next test's responder starts.
            responder.Kill();
            responder.WaitForExit();
        }

        /// <summary>A device connection whose system reports the jobs web service.</summary>
        private static IJobController Controller()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            // Points the SOAP calls at this responder's port, and declares version 1.0 of the JOBS
            // feature so that the controller uses the jobs web service.
            adaptorParams.AdaptorSoapParams.SoapPort = SOAP_PORT;
            adaptorParams.AdaptorSoapParams.SetRequestVersion(SoapParams.FeatureList.JOBS, "1.0");
            return JobController.GetController(adaptorParams, ControllersStandIn.Model);
        }

        internal static void LogService(string operation, string body, string service = LOG_SERVICE)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml";
                // The envelope is built by string concatenation, with body inserted as given. The
                // operation element always uses the log_information namespace, even when it is
                // posted to job_management.
                client.UploadString(service, "<e:Envelope xmlns:e=\"http://schemas.xmlsoap.org/soap/envelope/\"><e:Body><l:" + operation +
                    " xmlns:l=\"http://www.cydalio.com/ws/km-wsdl/log/log_information\">" + body + "</l:" + operation + "></e:Body></e:Envelope>");
            }
        }

        [Fact]
        public void PrintJobLogIsRead()
        {
            // Clearing first makes the record just added the only one, so the count is 1.
            LogService("delete_all_print_job_log", "");
            LogService("add_print_job_log", "<job_log><common><job_number>12</job_number><job_name>report.pdf</job_name><job_kind>PRINTER</job_kind>" +
                "<user_name>admin</user_name><account_name>others-department</account_name><job_result>OK</job_result><job_result_detail>0</job_result_detail><pages>3</pages>" +
                "<start_time><year>126</year><month>11</month><day>13</day><hour>10</hour><minute>0</minute><second>0</second></start_time>" +
                "<end_time><year>126</year><month>11</month><day>13</day><hour>10</hour><minute>1</minute><second>0</second></end_time></common>" +
                "<detail><print_color_mode>BLACK_AND_WHITE</print_color_mode><copies>2</copies><complete_copies>2</complete_copies><complete_pages>6</complete_pages></detail></job_log>");

            IJobController controller = Controller();
            Assert.True(controller.LockTable(JobController.JobListTypes.PrintLog));
            Assert.Equal(1, controller.GetRecordsCount(JobController.JobListTypes.PrintLog));
            // Records are numbered from 1, since the only record is read at 1.
            JobValue job = controller.GetJobLog(JobController.JobListTypes.PrintLog, 1);
            Assert.Equal(12, job.Number);
            Assert.Equal("report.pdf", job.FileName);
            // The stored account name others-department comes back as Other.
            Assert.Equal("Other", job.AccountName);
            // complete_pages is read as CompletedPages: 6 here, not the 3 given in pages.
            Assert.Equal(6, job.CompletedPages);
            controller.UnlockTable(JobController.JobListTypes.PrintLog);
        }

        /// <summary>The stand-in model's table reads its scheduled jobs over the job_management service.</summary>
        [Fact]
        public void ScheduledJobsAreReadOverTheJobManagementService()
        {
            LogService("delete_all_reservation_job_status", "", JOB_SERVICE);
            LogService("add_reservation_job_status", "<job_status><common><job_number>21</job_number><job_name>night.pdf</job_name><job_kind>PRINTER</job_kind>" +
                "<user_name>admin</user_name><account_name>sales</account_name><status>RUNNING</status><pages>4</pages>" +
                "<start_time><year>126</year><month>11</month><day>13</day><hour>22</hour><minute>0</minute><second>0</second></start_time></common></job_status>", JOB_SERVICE);

            IJobController controller = Controller();
            Assert.True(controller.LockTable(JobController.JobListTypes.TimerStatus));
            Assert.Equal(1, controller.GetRecordsCount(JobController.JobListTypes.TimerStatus));
            // The status list is read through GetViewJob, which turns view position 1 into the job
            // that GetJob fetches.
            JobValue job = controller.GetJob(JobController.JobListTypes.TimerStatus, controller.GetViewJob(JobController.JobListTypes.TimerStatus, 1));
            controller.UnlockTable(JobController.JobListTypes.TimerStatus);
            Assert.Equal(21, job.Number);
            Assert.Equal("night.pdf", job.FileName);
            Assert.Equal("sales", job.AccountName);
            Assert.Equal(4, job.TotalPages);
            // The year field 126 and the zero-based month 11 are read as offsets, and
            // StartTimeString formats the result with the current culture, as does the expected
            // value.
            Assert.Equal(new DateTime(2026, 12, 13, 22, 0, 0).ToString(), job.StartTimeString);
        }

        /// <summary>The send log over job_management is read by index, as the jobs window reads a log.</summary>
        [Fact]
        public void SendLogIsReadOverTheJobManagementService()
        {
            LogService("delete_all_send_log", "", JOB_SERVICE);
            // Unlike the print log, this record gives start and end as single numbers.
            LogService("add_send_log", "<job_log><common><job_number>33</job_number><job_name>scan.pdf</job_name><job_kind>SCAN</job_kind><user_name>admin</user_name>" +
                "<account_name>sales</account_name><result>0</result><pages>2</pages><start_time>1765000000</start_time><end_time>1765000060</end_time></common>" +
                "<detail><print_color_mode>FULL_COLOR</print_color_mode><pages_count>2</pages_count><receive_information><destination>ftp://files</destination><port>PORT_1</port></receive_information></detail></job_log>", JOB_SERVICE);

            IJobController controller = Controller();
            Assert.True(controller.LockTable(JobController.JobListTypes.SendLog));
            Assert.Equal(1, controller.GetRecordsCount(JobController.JobListTypes.SendLog));
            JobValue job = controller.GetJobLog(JobController.JobListTypes.SendLog, 1);
            controller.UnlockTable(JobController.JobListTypes.SendLog);
            Assert.Equal(33, job.Number);
            // The end time comes back as the raw number sent.
            Assert.Equal(1765000060, job.EndTime);
            Assert.Equal("ftp://files", job.SenderInfo);
            // The receive destination fills both SenderInfo and the single entry in Destinations.
            Assert.Equal("ftp://files", Assert.Single(job.Destinations).Destination);
        }

        [Fact]
        public void AListIsNotReadBeforeItIsLocked()
        {
            // Counting an unlocked list throws JobAccessException; it does not return a count.
            Assert.Throws<JobAccessException>(() => Controller().GetRecordsCount(JobController.JobListTypes.PrintLog));
        }
    }
}
