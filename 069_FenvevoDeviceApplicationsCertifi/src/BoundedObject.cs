using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    /// <summary>
    /// A list or combo box item of the certificate windows: a localized name shown and the value it stands for
    /// (the shape of 082's BoundedObject, which is nested in its S/MIME dialog).
    /// </summary>
    public class BoundedObject
    {
        private string name;

        public BoundedObject(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>Set from a resource key: keeps the localized text.</summary>
        public string Name
        {
            get { return name; }
            set { name = LocalizeManager.GetLocalized(value); }
        }

        public object Value { get; set; }

        public override string ToString()
        {
            return name;
        }
    }
}
