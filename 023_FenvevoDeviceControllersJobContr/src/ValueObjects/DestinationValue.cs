/*
 * Carries one job destination as four strings (its type, destination, port and job result) through
 * plain get and set accessors; nothing is validated, so any value, null included, is kept as
 * given.
 */
namespace Fenvevo.Device.Controllers.JobController.ValueObjects
{
    public class DestinationValue
    {
        private string type;
        private string destination;
        private string port;
        private string jobResult;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Destination
        {
            get { return destination; }
            set { destination = value; }
        } 

        public string Port
        {
            get { return port; }
            set { port = value; }  
        }

        public string JobResult
        {
            get { return jobResult; }
            set { jobResult = value; }
        }
    }
}
