/*
 * Checks a list of IPv4 or IPv6 filter objects against the protocol names a model supports. A
 * derived class supplies only the property id. SupportedIPFilters loads the supported names for
 * that id from SupportedParameters on first use and keeps them for the validator's lifetime.
 * IsValid returns false as soon as any filter enables a protocol whose name is not in that list. A
 * value that is not an IList, an empty list, or a list whose first item is neither filter type is
 * reported as valid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators
{
	internal abstract class InetProtocolFilterValidator : SupportedParametersBaseValidator
	{
		/// <summary>
		/// These names are looked up in the supported list with List.Contains, so each must match
		/// an entry exactly, including case.
		/// </summary>
		public const string LPD = "LPD";
		public const string FTP = "FTP";
		public const string IPP = "IPP";
		public const string HTTP = "HTTP";
		public const string SNMP = "SNMP";
		public const string RAW_PORT = "RAW_PORT";
		public const string IPPS = "IPPS";
		public const string HTTPS = "HTTPS";
		public const string ThinPrint = "ThinPrint";
		public const string NETBEUI = "NETBEUI";
		public const string KM_WSDL = "KM_WSDL";
		public const string KM_WSDL_SSL = "KM_WSDL_SSL";
		public const string ESCL = "ESCL";
		public const string ESCL_SSL = "ESCL_SSL";
		public const string REST = "REST";
		public const string REST_SSL = "REST_SSL";
		public const string RFB = "RFB";
		public const string RFB_SSL = "RFB_SSL";
		public const string ENHANCED_RFB_SSL = "ENHANCED_RFB_SSL";
		public const string GCP_LOCAL_PRINT = "GCP_LOCAL_PRINT";
		public const string BONJOUR = "BONJOUR";
		public const string WSD = "WSD";
		public const string XJMF = "XJMF";
		public const string XJMF_TLS = "XJMF_TLS"; //TLS to use encrypted XJMF

		/// <summary>
		/// Null until the first read of SupportedIPFilters, then reused by every later validation
		/// on this instance.
		/// </summary>
		private List<String> _supportedIPFilters;

		/// <summary>
		/// The key used to look up this validator's supported protocol names in
		/// SupportedParameters.
		/// </summary>
		protected abstract int SupportedIPFiltersPropertyId
		{
			get;
		}

		protected List<String> SupportedIPFilters
		{
			get
			{
				// The lookup runs once per instance, so later changes to SupportedParameters do
				// not affect a validator that has already loaded its list.
				if (null == _supportedIPFilters)
				{
					_supportedIPFilters = SupportedParameters[SupportedIPFiltersPropertyId];
				}

				return _supportedIPFilters;
			}
		}

		public override bool IsValid(object value)
		{
			var isValid = true;

			// A value that is not a list, including null, skips every check and counts as valid.
			var filter = value as IList;
			if (null != filter)
			{
				// Each support flag is worked out once per call, before the loop, and shared by
				// both filter branches.
				var lPdAllowed = SupportedIPFilters.Contains(LPD);
				var fTpAllowed = SupportedIPFilters.Contains(FTP);
				var iPpAllowed = SupportedIPFilters.Contains(IPP);
				var iPpSAllowed = SupportedIPFilters.Contains(IPPS);
				var hTtpAllowed = SupportedIPFilters.Contains(HTTP);
				var hTtpSAllowed = SupportedIPFilters.Contains(HTTPS);
				var sNmpAllowed = SupportedIPFilters.Contains(SNMP);
				var rAwPortAllowed = SupportedIPFilters.Contains(RAW_PORT);
				var tHiNtPrintAllowed = SupportedIPFilters.Contains(ThinPrint);
				var nETbEUIAllowed = SupportedIPFilters.Contains(NETBEUI);
				var kMWsDLAllowed = SupportedIPFilters.Contains(KM_WSDL);
				var kMWsDLSSLAllowed = SupportedIPFilters.Contains(KM_WSDL_SSL);
				var eSCLAllowed = SupportedIPFilters.Contains(ESCL);
				var eSCLSSLAllowed = SupportedIPFilters.Contains(ESCL_SSL);
				var rESTAllowed = SupportedIPFilters.Contains(REST);
				var rESTSSLAllowed = SupportedIPFilters.Contains(REST_SSL);
				var rFBAllowed = SupportedIPFilters.Contains(RFB);
				var rFBSSLAllowed = SupportedIPFilters.Contains(RFB_SSL);
				var enhancedRFBSSLAllowed = SupportedIPFilters.Contains(ENHANCED_RFB_SSL);
				var gcpLocalPrintAllowed = SupportedIPFilters.Contains(GCP_LOCAL_PRINT);
				var bonjourAllowed = SupportedIPFilters.Contains(BONJOUR);
				var wsdAllowed = SupportedIPFilters.Contains(WSD);
				var xjmfAllowed = SupportedIPFilters.Contains(XJMF);
				var xjmfTlsAllowed = SupportedIPFilters.Contains(XJMF_TLS);

				// The first entry decides whether the list holds IPv4 or IPv6 filters; an empty list
				// takes neither branch and is reported as valid.
				var v4Filter = filter.Count > 0 ? filter[0] as IPv4Filter : null;
				if (null != v4Filter)
				{
					// The foreach casts every element to IPv4Filter, so an element of another type
					// later in the list throws InvalidCastException instead of being checked.
					foreach (IPv4Filter ipv4Filter in filter)
					{
						// Only protocols a filter enables are checked. For example, a filter with
						// FTP on fails when "FTP" is missing from the supported list, while a
						// filter with every protocol off always passes.
						if ((ipv4Filter.LPD && !lPdAllowed) ||
						    (ipv4Filter.FTP && !fTpAllowed) ||
						    (ipv4Filter.IPP && !iPpAllowed) ||
						    (ipv4Filter.IPPS && !iPpSAllowed) ||
						    (ipv4Filter.HTTP && !hTtpAllowed) ||
						    (ipv4Filter.HTTPS && !hTtpSAllowed) ||
						    (ipv4Filter.SNMP && !sNmpAllowed) ||
						    (ipv4Filter.RAW_PORT && !rAwPortAllowed) ||
						    (ipv4Filter.THINPRINT && !tHiNtPrintAllowed) ||
						    (ipv4Filter.NETBEUI && !nETbEUIAllowed) ||
						    (ipv4Filter.KM_WSDL && !kMWsDLAllowed) ||
						    (ipv4Filter.KM_WSDL_SSL && !kMWsDLSSLAllowed) ||
						    (ipv4Filter.ESCL && !eSCLAllowed) ||
						    (ipv4Filter.ESCL_SSL && !eSCLSSLAllowed) ||
						    (ipv4Filter.REST && !rESTAllowed) ||
						    (ipv4Filter.REST_SSL && !rESTSSLAllowed) ||
						    (ipv4Filter.RFB && !rFBAllowed) ||
						    (ipv4Filter.RFB_SSL && !rFBSSLAllowed) ||
						    (ipv4Filter.ENHANCED_RFB_SSL && !enhancedRFBSSLAllowed) ||
						    (ipv4Filter.GCP_LOCAL_PRINT && !gcpLocalPrintAllowed) ||
						    (ipv4Filter.BONJOUR && !bonjourAllowed) ||
						    (ipv4Filter.WSD && !wsdAllowed) ||
						    (ipv4Filter.XJMF && !xjmfAllowed) ||
						    (ipv4Filter.XJMF_TLS && !xjmfTlsAllowed))
						{
							// The first failing filter ends the loop, and the remaining filters
							// are not checked.
							isValid = false;
							break;
						}
					}
				}
				else
				{
					var v6Filter = filter.Count > 0 ? filter[0] as IPv6Filter : null;
					if (null != v6Filter)
					{
						// As in the IPv4 branch, the foreach cast throws InvalidCastException on
						// an element that is not an IPv6Filter.
						foreach (IPv6Filter ipv6Filter in filter)
						{
							// Runs the same protocol-by-protocol check as the IPv4 branch, using
							// the same support flags.
							if ((ipv6Filter.LPD && !lPdAllowed) ||
							    (ipv6Filter.FTP && !fTpAllowed) ||
							    (ipv6Filter.IPP && !iPpAllowed) ||
							    (ipv6Filter.IPPS && !iPpSAllowed) ||
							    (ipv6Filter.HTTP && !hTtpAllowed) ||
							    (ipv6Filter.HTTPS && !hTtpSAllowed) ||
							    (ipv6Filter.SNMP && !sNmpAllowed) ||
							    (ipv6Filter.RAW_PORT && !rAwPortAllowed) ||
							    (ipv6Filter.THINPRINT && !tHiNtPrintAllowed) ||
							    (ipv6Filter.NETBEUI && !nETbEUIAllowed) ||
							    (ipv6Filter.KM_WSDL && !kMWsDLAllowed) ||
							    (ipv6Filter.KM_WSDL_SSL && !kMWsDLSSLAllowed) ||
							    (ipv6Filter.ESCL && !eSCLAllowed) ||
							    (ipv6Filter.ESCL_SSL && !eSCLSSLAllowed) ||
							    (ipv6Filter.REST && !rESTAllowed) ||
							    (ipv6Filter.REST_SSL && !rESTSSLAllowed) ||
							    (ipv6Filter.RFB && !rFBAllowed) ||
							    (ipv6Filter.RFB_SSL && !rFBSSLAllowed) ||
							    (ipv6Filter.ENHANCED_RFB_SSL && !enhancedRFBSSLAllowed) ||
							    (ipv6Filter.GCP_LOCAL_PRINT && !gcpLocalPrintAllowed) ||
							    (ipv6Filter.BONJOUR && !bonjourAllowed) ||
							    (ipv6Filter.WSD && !wsdAllowed) ||
							    (ipv6Filter.XJMF && !xjmfAllowed) ||
							    (ipv6Filter.XJMF_TLS && !xjmfTlsAllowed))
							{
								isValid = false;
								break;
							}
						}
					}
				}
			}

			return isValid;
		}
	}
}
