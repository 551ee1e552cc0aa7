/*
 * Pairs a first and last address string for a scan range without checking either. ToString joins
 * them as "first - last", so "a" and "b" give "a - b".
 */
namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    public class IPRange
    {
        private string firstIP;
        public string FirstIP
        {
            get { return firstIP; }
            set { firstIP = value; }
        }

        private string lastIP;
        public string LastIP
        {
            get { return lastIP; }
            set { lastIP = value; }
        }

        public IPRange()
        {
        }

        public IPRange(string firstIP, string lastIP)
        {
            this.firstIP = firstIP;
            this.lastIP = lastIP;
        }

        public override string ToString()
        {
            return FirstIP + " - " + LastIP;
        }
    }
}
