namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// SSLServerEncryptionOp
    /// </summary>
    public class SSLServerEncryptionOp : TemplateIntOp
    {
        /// <summary>
        /// The object name is empty, so this operator gives the base no object name; the on/off
        /// value is mapped through ON3OFF4.
        /// </summary>
        const int kmNetworkIndex = 1;
        /// <summary>
        /// Initializes a new instance of the <see cref="SSLServerEncryptionOp"/> class.
        /// </summary>
        public SSLServerEncryptionOp() :
            base(10201, "",
                kmNetworkIndex, typeof(ON3OFF4))
        { }
    }
}
