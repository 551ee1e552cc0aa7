using System;
using RequestResult = Fenvevo.Device.Controllers.DeviceController.RequestResult;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// The ScanFileFormatOp class supersedes the original generic template int operator.
	/// It checks if High Compression PDF is supported, prior to sending a set request.
	public class ScanFileFormatOp : TemplateIntAutoLoadOp
    {
        private ScanHcpdSupportOp scanHcpdSupportOp = null;

	    /// <summary>
	    /// The fourth argument is passed through to the template base without change.
	    /// </summary>
	    public ScanFileFormatOp() : base(6106, "kmscnFileFormat", 3, 2104176)
        {
            scanHcpdSupportOp = new ScanHcpdSupportOp();
        }
        
        /// This method returns the File Format of the scan data.  
	    /// @param idparam contains the name/value pair indicating the ssmi name
	    /// The name/value pair indicates:
	    /// parameter name=Configuration.FILE_FORMAT,value is one of
	    /// BMP,JPEG,PDF,PDF Encrypted,PDF Compact,PDF Secure,TIFF,TIFF Encrypted
	    /// @return a RequestResult containing the value BMP,JPEG,PDF,PDF Encrypted,PDF Compact,PDF Secure,TIFF,TIFF Encrypted
	    public override RequestResult GetProperty(System.Object idparam)
	    {
            return base.GetProperty(idparam);
	    }
        
        /// This method sets the File Format of the scan data from the name.
	    /// The file format is not set, if the following conditions are true:
        /// Attempt to set "High Compression PDF" and 6127 does not exist or response <> "Yes"
	    /// @param idparam is a generic device parameter file
	    /// @return RequestResult object with error code
	    public override RequestResult SetProperty(System.Object idparam, System.Object value)
	    {
            if (value is System.String)
            {
                System.String valueStr = (System.String)value;
                // Any value containing this text, such as a longer format name, triggers the
                // support check.
                if (valueStr.Contains("High Compression PDF"))
                {
                    RequestResult rr = scanHcpdSupportOp.GetProperty(idparam);
                    // The set is refused unless the support operator answers exactly "Yes"; a
                    // missing, failed or other answer all count as unsupported.
                    if (rr == null || rr.isError() || rr.StringValue == null || rr.StringValue != "Yes")
                        return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                }
            }
            return base.SetProperty(idparam, value);
	    }

        /// This method initializes and stores the operator's information
	    /// from Model.xml.
	    /// @param modelName is a non-null, non-empty name of a device.
	    /// @param propID is the property ID of this operator,
	    /// which has to match the operator ID in the model
	    /// @return 1 if successful.
		/// @see OperatorImpl#init super.init(), init(String,int)
	    public override int init(System.String modelName, int propID)
	    {
            // The helper operator is always initialised under property 6127, whatever propID this
            // operator gets.
            scanHcpdSupportOp.init(modelName, 6127);
            return base.init(modelName, propID);
	    }

        ///	This method sets the adaptor that sends the OID request and reads the results.
	    ///	@param adaptor a non-null adaptor object.
	    ///	@see OperatorImpl#SetAdaptor() super.SetAdaptor()
	    public override void SetAdaptor(Fenvevo.Core.Adaptors.Adaptor adaptor)
	    {
            // The helper must share this operator's adaptor, and likewise its target, or its
            // support query would go to a different device.
            scanHcpdSupportOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }
        
        /// This method sets the target of the device operator
	    /// @param target is a non-null, valid FenveVo device target used
	    ///	by the adaptor.
	    ///	@see OperatorImpl#SetTarget() super.SetTarget()
	    public override void SetTarget(Fenvevo.Core.Adaptors.Target target)
	    {
            scanHcpdSupportOp.SetTarget(target);
            base.SetTarget(target);
	    }
    }// End ScanFileFormatOp.
}
