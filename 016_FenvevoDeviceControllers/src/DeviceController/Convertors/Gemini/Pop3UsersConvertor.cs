/*
 * Converts between arrays of Gemini SOAP POP3_USER_ENTRY objects and lists of POP3User objects,
 * matching properties by reflection instead of copying them field by field. A SOAP name such as
 * email_size_limit is matched to the UI property EmailSizeLimit through ConvertToVOName. Each
 * "Specified" flag on the SOAP side decides whether the matching nullable UI value is filled or
 * left null. Null entries are carried through as null in both directions. Initialize does nothing,
 * so the converter keeps no state between calls.
 */
using Fenvevo.Device.Controllers.DeviceController;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors.Gemini
{
	/// <summary>
	/// Description of Pop3UsersConvertor.
	/// </summary>
	internal class Pop3UsersConvertor: IPropertyConvertor
	{
		public void Initialize( XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty ){
		}
		
		/// <summary>
		/// Any value that is not a POP3_USER_ENTRY array gives null rather than an empty list.
		/// </summary>
		public object Vo2Ui( object value ){
			if( !(value is Controllers.SOAP.DeviceSettings.Gemini.POP3_USER_ENTRY[])){
				return null;
			}
			
			var retVal = new List<Fenvevo.Device.Controllers.DeviceController.Types.POP3User>();
			Fenvevo.Device.Controllers.DeviceController.Types.POP3User pop3User = null;
			foreach( Controllers.SOAP.DeviceSettings.Gemini.POP3_USER_ENTRY val in (Controllers.SOAP.DeviceSettings.Gemini.POP3_USER_ENTRY[])value ){
				if( val == null ){
					retVal.Add( null );
					continue;
				}
				pop3User = new Fenvevo.Device.Controllers.DeviceController.Types.POP3User();
				foreach ( PropertyInfo pIInner in val.GetType().GetProperties() ) {
					// Removing "Specified" lets a flag and its value resolve to the same value
					// property, e.g. port_numberSpecified becomes port_number and then PortNumber.
					string propName = pIInner.Name.Replace("Specified", "");
					var myPInfo = pIInner.DeclaringType.GetProperty( propName );
					var interfacePInfo = pop3User.GetType().GetProperty( ConvertToVOName(propName) );
					// SOAP properties with no counterpart on the UI type, or no value property of
					// their own, are skipped.
					if( interfacePInfo != null && myPInfo != null ){
						if( pIInner.PropertyType == typeof(bool) && pIInner.Name.EndsWith("Specified") ){
							object setVal = null;
							if( myPInfo.PropertyType == typeof(string) ){
								setVal = myPInfo.GetValue( val, null ).ToString();
							}else if( myPInfo.PropertyType == typeof(int) ){
								setVal = Convert.ToInt32( myPInfo.GetValue( val, null ) );
							}
							// When the flag is false the UI property gets null, so it must be a
							// nullable or reference type; values that are neither string nor int
							// also end up null.
							interfacePInfo.SetValue( pop3User, (bool) pIInner.GetValue( val, null ) ? setVal : null, null );
						}else if( pIInner.PropertyType == typeof(string) ){
							// Plain string fields have no flag and are copied unchanged.
							interfacePInfo.SetValue( pop3User, myPInfo.GetValue( val, null ), null );
						}
					}
				}
				retVal.Add( pop3User );
			}
			return retVal;
		}
		
		/// <summary>
		/// Splits on underscores and capitalises the first letter of each segment, e.g.
		/// "port_number" gives "PortNumber"; null gives null, and every segment needs at least one
		/// character for Substring(0, 1).
		/// </summary>
		private string ConvertToVOName( string value ){
			string retval = null;
			if (value != null) {
				foreach (string val in value.Split( '_' )) {
					retval += val.Substring(0, 1).ToUpper() + val.Substring(1);
				}
			}
			return retval;
		}
		
		/// <summary>
		/// Accepts any enumerable of POP3User items or nulls; any exception, including a failed
		/// cast of an item, is logged at debug level and null is returned.
		/// </summary>
		public object Ui2Vo( object value ){
			try {
				var arr = value as System.Collections.IEnumerable;
				if ( arr == null ) {
					return null;
				}
				var retVal = new List<Controllers.SOAP.DeviceSettings.Gemini.POP3_USER_ENTRY>();
				Controllers.SOAP.DeviceSettings.Gemini.POP3_USER_ENTRY pop3UserEntry = null;
				foreach ( Fenvevo.Device.Controllers.DeviceController.Types.POP3User obj in arr ) {
					if( obj == null ){
						retVal.Add( null );
						continue;
					}
					pop3UserEntry = new Controllers.SOAP.DeviceSettings.Gemini.POP3_USER_ENTRY();
					// The flags are set from HasValue before the reflection loop, because the loop
					// reads them to decide which UI values to copy.
					pop3UserEntry.port_numberSpecified = obj.PortNumber.HasValue;
					pop3UserEntry.timeoutSpecified = obj.Timeout.HasValue;
					pop3UserEntry.email_size_limitSpecified = obj.EmailSizeLimit.HasValue;
					foreach ( PropertyInfo pIInner in pop3UserEntry.GetType().GetProperties() ) {
						string propName = pIInner.Name.Replace("Specified", "");
						PropertyInfo myPInfo = pIInner.DeclaringType.GetProperty( propName );
						var interfacePInfo = obj.GetType().GetProperty( ConvertToVOName(propName) );
						if( interfacePInfo != null && myPInfo != null ){
							// Only a set flag copies a value, so values left null on the UI side
							// are not sent.
							if( pIInner.PropertyType == typeof(bool) && (bool) pIInner.GetValue( pop3UserEntry, null ) ){
								var valUi = interfacePInfo.GetValue( obj, null );
								if( myPInfo.PropertyType == typeof(string) ){
									// A string-typed SOAP field takes the UI value as text,
									// upper-cased.
									myPInfo.SetValue( pop3UserEntry, valUi.ToString().ToUpper() , null );
								}else if( myPInfo.PropertyType == typeof(int) ){
									myPInfo.SetValue( pop3UserEntry, valUi , null );
								}
							}else if( pIInner.PropertyType == typeof(string) ){
								myPInfo.SetValue( pop3UserEntry, interfacePInfo.GetValue( obj, null ), null );
							}
						}
					}
					retVal.Add( pop3UserEntry );
				}
				// The result is an array, the shape Vo2Ui expects back.
				return retVal.ToArray();
			} catch( System.Exception e ) {
				LogManager.GetLogger("fenvevo.log").Debug("Exception while converting POP3USER Filer from UI to VO",e);
				return null;
			}
		}
	}
}
