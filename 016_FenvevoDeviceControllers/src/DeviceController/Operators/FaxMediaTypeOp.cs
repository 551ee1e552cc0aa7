using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Gets or sets the fax scan media type.
	/// From KIP's documentation,
	///	Returns
	///		3001 => Plain
	///		3002 => Thin
	///		3003 => Thick
	///		3004 => Thicker
	///		3005 => Post Card
	///		3006 => Light Post Card
	///		3007 => Coated
	///		3008 => Rough
	///		3009 => Letter Head
	///		3010 => Recycle
	///		3011 => Coated2
	///		3012 => Thick2
	/// </summary>
	public class FaxMediaTypeOp : TemplateIntOp
	{
		/// <summary>
		/// These helper operators are reused across calls and get their adaptor and target again on
		/// each call.
		/// </summary>
		private readonly UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
		private readonly MediaNameOp mediaNameOp = new MediaNameOp();
		private readonly MediaTypeValueOp inputMediaTypeValue = new MediaTypeValueOp();
		/// <summary>
		/// Set when the device lists fewer input media type values than media names. It changes how
		/// list positions and device codes line up.
		/// </summary>
		private bool notSupport_Rough = false;

		public FaxMediaTypeOp():
			base(OperatorConstants.KM_FAX_MEDIA_TYPE, 
					OperatorConstants.KM_FAX_MEDIA_TYPE_KEY, 
					Controller_Fields.TYPE_A_FX)
		{ 
		}
		/// <summary>
		/// The helpers are initialised before the base, with the same model, so the media name
		/// queries can run on the first get.
		/// </summary>
		public override int init(String modelName, int propID)
		{
			this.parametOp.init(modelName, propID);
			this.mediaNameOp.init(modelName, OperatorConstants.MEDIA_NAMES_SNMP);
			this.inputMediaTypeValue.init(modelName, OperatorConstants.INPUT_MEDIA_TYPE_SNMP);
			return base.init(modelName, propID);
		}

		/// <summary>
		/// Rebuilds the code-to-name table from the device on every get and set. Key 0 is "All
		/// Media Type", and each name is keyed by the device's own index.
		/// </summary>
		private void initMediaNames(Object idparam)
		{
			try
			{
				mediaNameOp.SetAdaptor(this.adaptor);
				mediaNameOp.SetTarget(this.target);
				//This one is mandatory.
				inputMediaTypeValue.SetAdaptor(this.adaptor);
				inputMediaTypeValue.SetTarget(this.target);

				RequestResult inMediaValueResult = inputMediaTypeValue.GetProperty(idparam);

				RequestResult reqresult = mediaNameOp.GetProperty(idparam);
				if (reqresult != null && !(reqresult is ErrorResult) && reqresult.VectorValue != null)
				{
					if (reqresult.VectorValue.Count >= 1 && reqresult.VectorValue[0] is ArrayList)
					{
						ArrayList names = reqresult.VectorValue[0] as ArrayList;
						// Reads element 2 although the guard above checks only for at least one
						// element; a shorter vector throws and takes the fallback path.
						ArrayList indexes2 = reqresult.VectorValue[2] as ArrayList;

						Dictionary<int, string> fnames = new Dictionary<int, string>();
						fnames.Add(0,"All Media Type");
						for (int i = 0; i < indexes2.Count && i < names.Count; i++)
						{
							if (indexes2[i] is int && names[i] is String)
							{
								try { ar.DebugFormat("FaxMediaTypeOp.initMediaNames [{0}] => [{1}]", names[i], indexes2[i]); }
								catch { }
								fnames.Add((int)indexes2[i], (string)names[i]);
							}
						}

						//Checks that the device doesn't support Rough Paper in fax
						if (inMediaValueResult.VectorValue.Count != (reqresult.VectorValue[0] as ArrayList).Count)
						{
							ar.Debug("FaxMediaTypeOp.initMediaNames() device doesn support Rough");
							notSupport_Rough = true;
						}

						setValuesTable(fnames);
					}
					else throw new Exception();
				}
				else throw new Exception();
			}
			catch (Exception)
			{
				try { ar.Debug("FaxMediaTypeOp.initMediaNames Exception"); }
				catch { }

				parametOp.SetPropertyID(OperatorConstants.SUPPORTED_MEDIATYPE_NAMES);
				RequestResult reqresult = this.parametOp.GetProperty(idparam);
				if (reqresult != null)
				{
					ArrayList list = reqresult.getValue() as ArrayList;
					if (list != null)
					{
						Dictionary<int, string> fnames = new Dictionary<int, string>();
						fnames.Add(0,"All Media Type");
						for (int i = 0; i < list.Count; i++)
							fnames[i + 1] = OperatorUtils.MakeFirsUpperNexLower((string)list[i]);
						setValuesTable(fnames);
					}
				}
			}
		}

		/// <summary>
		/// Converts the input snmp values to a mapped value.
		/// </summary>
		/// <param name="val">The input request result.</param>
		/// <returns>If the dictionary is not empty, then 
		/// a dictionary mapped value. Otherwise, it returns the
		/// input request result.</returns>
		protected override Object convertGetValue(int val)
		{
			if (valuesTable != null)
			{
				int i = 0;
				KeyValuePair<int, string> kvpLast = new KeyValuePair<int, string>();
				foreach (KeyValuePair<int, string> kvp in valuesTable)
				{
					if (i >= val)
					{
						if (notSupport_Rough && val >= 8) //8 == Rough
						{
							ar.DebugFormat("FaxMediaTypeOp.convertGetValue() NSR {0} => {1}", val, kvpLast.Value);
							return kvpLast.Value;
						}

						ar.DebugFormat("FaxMediaTypeOp.convertGetValue() {0} => {1}", val, kvp.Value);
						return kvp.Value;
					}
					i++;
					kvpLast = kvp;
				}
				ar.DebugFormat("FaxMediaTypeOp.convertGetValue() last item {0} => {1}", val, kvpLast.Value);
				return kvpLast.Value;
			}
			return val;
		}

		/// <summary>
		/// Converts the dictionary string value to an input value.
		/// </summary>
		/// <param name="o">The input object.</param>
		/// <returns>
		/// If the dictionary is not empty and its an instance of a string object, 
		/// then the dictionary value is parsed to an integer object.
		/// Otherwise, it returns the input object.
		/// </returns>
		protected override void parseSetValue(ref Object o)
		{
			if (o != null && o is String)
			{
				string name = o as string;
				if (valuesTable != null)
				{
					int i = 0;
					foreach (KeyValuePair<int, string> kvp in valuesTable)
					{
						if (kvp.Value.Equals(name))
						{
							if (notSupport_Rough && i >= 8) //8 = Rough
							{
								ar.DebugFormat("FaxMediaTypeOp.parseSetValue() NSR {0} => {1}", kvp.Value, i + 1);
								o = i + 1;
							}
							else
							{
								ar.DebugFormat("FaxMediaTypeOp.parseSetValue() {0} => {1}", kvp.Value, i);
								o = i;
							}
							break;
						}
						i++;
					}
				}
			}
		}

		public override RequestResult GetProperty(object idparam)
		{
			try { ar.Debug("FaxMediaTypeOp.GetProperty"); }
			catch { }

			// The table is rebuilt before every get so names follow the device's current media
			// list.
			initMediaNames(idparam);
			return base.GetProperty(idparam);
		}

		public override RequestResult SetProperty(Object idparam, Object value)
		{
			try { ar.DebugFormat("FaxMediaTypeOp.SetProperty [{0}]", value.ToString()); }
			catch { }

			initMediaNames(idparam);
			return base.SetProperty(idparam, value);
		}
	}

}
