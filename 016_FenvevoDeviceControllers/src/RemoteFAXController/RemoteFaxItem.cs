/*
 * Read-only holder for a group name with its model and TA arrays. The getters return the same
 * arrays the constructor received.
 */
namespace Fenvevo.Device.Controllers.RemoteFAXController
{
    public class RemoteFaxItem
    {
        private readonly string group;
        private readonly string[] models;
        private readonly string[] ta;

        internal RemoteFaxItem(string group, string[] models, string[] ta)
        {
            this.group = group;
            this.models = models;
            this.ta = ta;
        }

        public string Group { get { return group; } }

        public string[] Models { get { return models; } }

        public string[] TA { get { return ta; } }

    }

}
