/*
 * Validators that check list values against the device's supported parameters and return false
 * when an item falls outside what SupportedParameters allows. LogicalPrinterValidator bounds
 * logical printer ports by the range stored under the port-range property. IPSecRuleValidator
 * rejects rules that use newer IPsec algorithms when the device does not list the
 * encryption-algorithm property. Values of the wrong type pass as valid.
 */
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators
{
    class LogicalPrinterValidator : SupportedParametersBaseValidator
    {
        public override bool IsValid(object value)
        {
            var valuesList = value as ArrayList;
            // A null or non-ArrayList value counts as valid.
            if (valuesList == null) return true;

            foreach (var parameterItem in SupportedParameters)
            {
                if (parameterItem.Key != (int) PropID.ePropKM_PORT_RANGE_FRINT) continue;

                foreach (var entry in parameterItem.Value)
                {
                    if (parameterItem.Value == null || parameterItem.Value.Count < 2) continue;
                    int portFrom;
                    int portTo;

                    // The range is read from the first two strings of the entry; a non-numeric
                    // bound skips the check.
                    if (!int.TryParse(parameterItem.Value[0], out portFrom)
                        || !int.TryParse(parameterItem.Value[1], out portTo)) continue;

                    foreach (LogicalPrinter logicalPrinter in valuesList)
                    {
                        if (string.IsNullOrEmpty(logicalPrinter.Port)) continue;
                        int port;
                        if (!int.TryParse(logicalPrinter.Port, out port)) continue;
                        // Bounds are inclusive: with a range of 9100 to 9199, port 9199 passes and
                        // port 9200 returns false at once. Empty or non-numeric ports are skipped.
                        if (port > portTo || port < portFrom) return false;
                    }
                }
            }

            return true;
        }
    }

    class IPSecRuleValidator : SupportedParametersBaseValidator
    {
        public override bool IsValid(object value)
        {
            var valuesList = value as IList; 
            if (valuesList == null) return true;
            bool valid = true;
            // The mere presence of the key, whatever its value, lifts all algorithm restrictions.
            bool isIPSecEncAlgSupported = SupportedParameters.ContainsKey((int)PropID.ePropKM_IPSEC_V6_SUPPORTED_ENC_ALG);

            foreach(IPSecRule rule in valuesList)
            {
                if (isIPSecEncAlgSupported) continue;
                //Step #1
                valid &= (rule.IkePhase1.AES_CBC_192 == null && rule.IkePhase1.AES_CBC_256 == null);
                valid &= (rule.IkePhase1.SHA256 == null && rule.IkePhase1.SHA384 == null && 
                    rule.IkePhase1.SHA512 == null && rule.IkePhase1.AES_XCBC == null);

                //Step #2
                valid &= (rule.IkePhase2.AES_CBC_192 == null && rule.IkePhase2.AES_CBC_256 == null && 
                    rule.IkePhase2.AES_GCM_128 == null && rule.IkePhase2.AES_GCM_192 == null && 
                    rule.IkePhase2.AES_GCM_256 == null && rule.IkePhase2.AES_CTR == null);
                valid &= (rule.IkePhase2.SHA256 == null && rule.IkePhase2.SHA384 == null &&
                    rule.IkePhase2.SHA512 == null && rule.IkePhase2.AES_XCBC == null && 
                    rule.IkePhase2.AES_GCM_128 == null && rule.IkePhase2.AES_GCM_192 == null && 
                    rule.IkePhase2.AES_GCM_256 == null && rule.IkePhase2.AES_GMAC_128 == null && 
                    rule.IkePhase2.AES_GMAC_192 == null && rule.IkePhase2.AES_GMAC_256 == null);
            }
            
            return valid;
        }
    }
}
