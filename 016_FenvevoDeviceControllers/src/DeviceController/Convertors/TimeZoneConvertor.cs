/*
 * Translates between device time-zone enum values and display strings made of a UTC offset and a
 * list of places. The constructor builds one table from string to enum. Ui2Vo looks a string up in
 * that table directly. Vo2Ui searches the same table in reverse and accepts only strings the
 * device itself reports. Several strings share one enum value, often with different offsets, so
 * the reverse search returns the spelling a given device uses. Failures are logged and give null
 * rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	/// <summary>
	///		Device time zone validation
	/// </summary>
	public class TimeZoneConvertor
	{
		/// <summary>
		/// The empty dictionary created here is replaced by the constructor, so only the
		/// constructor's table is ever read.
		/// </summary>
		private readonly Dictionary<string, TIME_ZONE_TYPE> _timeZoneMapping = new Dictionary<string, TIME_ZONE_TYPE>();
		private static readonly ILog _logger = LogManager.GetLogger("fenvevo.log");

		public TimeZoneConvertor()
		{
			// The collection initializer calls Add for each pair, so a repeated key string throws
			// ArgumentException and construction fails; keys must stay unique even though values
			// repeat. Keys use the default ordinal, case-sensitive comparer, so a UI string
			// matches only if it is identical, including odd spacing such as "Bangkok,Hanoi" or
			// "Kyiv,Riga". Pairs such as "+01:00 Windhoek" and "+02:00 Windhoek" both map to
			// WINDHOEK, which lets either device spelling resolve to the same zone.
			_timeZoneMapping = new Dictionary<string, TIME_ZONE_TYPE>
			{
				//  -12 UTC
				{ "-12:00 International Date Line West", TIME_ZONE_TYPE.DATELINE },

				//  -11 UTC
				{ "-11:00 Universal Coordinated Time-11", TIME_ZONE_TYPE.UTC_M11 },

				//  -10 UTC
				{ "-10:00 Hawaii", TIME_ZONE_TYPE.HAWAII },

				//  -9 UTC
				{ "-09:00 Alaska", TIME_ZONE_TYPE.ALASKA },

				//  -8 UTC
				{ "-08:00 Baja California", TIME_ZONE_TYPE.PFIC_MEXICO },
				{ "-08:00 Pacific Time (US & Canada)", TIME_ZONE_TYPE.PFIC_TIME },

				//  -7 UTC
				{ "-07:00 Arizona", TIME_ZONE_TYPE.ARIZONA },
				{ "-07:00 Chihuahua, La Paz, Mazatlan", TIME_ZONE_TYPE.CHIHUAHUA },
				{ "-07:00 Mountain Time (US & Canada)", TIME_ZONE_TYPE.MTAIN_TIM },

				//  -6 UTC
				{ "-06:00 Guadalajara, Mexico City, Monterrey", TIME_ZONE_TYPE.MEXICO_CI },
				{ "-06:00 Saskatchewan", TIME_ZONE_TYPE.SASKATCHE },
				{ "-06:00 Central America", TIME_ZONE_TYPE.CTL_AMERI },
				{ "-06:00 Central Time (US & Canada)", TIME_ZONE_TYPE.CTL_TIME },

				//  -5 UTC
				{ "-05:00 Indiana (East)", TIME_ZONE_TYPE.INDIANA },
				{ "-05:00 Bogota, Lima, Quito, Rio", TIME_ZONE_TYPE.BOGOT },
				{ "-05:00 Eastern Time (US & Canada)", TIME_ZONE_TYPE.ESTN_TIME },

				//  -4 UTC
				{ "-04:30 Caracas", TIME_ZONE_TYPE.CARACAS },
				{ "-04:00 Asuncion", TIME_ZONE_TYPE.PARAGUAY },
				{ "-04:00 Cuiaba", TIME_ZONE_TYPE.CTL_BRAZIL },
				{ "-04:00 Santiago", TIME_ZONE_TYPE.SANTIAGO },
				{ "-04:00 Georgetown, La Paz, Manaus, San Juan", TIME_ZONE_TYPE.LA_PAZ },
				{ "-04:00 Atlantic Time (Canada)", TIME_ZONE_TYPE.ATLN_TIME },

				//  -3.5 UTC
				{ "-03:30 Newfoundland", TIME_ZONE_TYPE.NEWFOUND },

				//  -3 UTC
				{ "-03:00 Cayenne, Fortaleza", TIME_ZONE_TYPE.SA_EAST },
				{ "-03:00 Greenland", TIME_ZONE_TYPE.GREENLAND },
				{ "-03:00 Salvador", TIME_ZONE_TYPE.SALVADOR },
				{ "-03:00 Buenos Aires", TIME_ZONE_TYPE.BUENOS_AI },
				{ "-03:00 Brasilia", TIME_ZONE_TYPE.BRASILIA },
				{ "-03:00 Montevideo", TIME_ZONE_TYPE.MONTEVIDEO },

				//  -2 UTC
				{ "-02:00 Universal Coordinated Time-02", TIME_ZONE_TYPE.UTC_M02 },
				{ "-02:00 Mid-Atlantic", TIME_ZONE_TYPE.MID_ATLAN },

				//  -1 UTC
				{ "-01:00 Azores", TIME_ZONE_TYPE.AZORES },
				{ "-01:00 Cape Verde Island", TIME_ZONE_TYPE.CAPE_VERD },

				//  0  UTC
				{ "GMT Casablanca", TIME_ZONE_TYPE.CASABLANC },
				{ "GMT Greenwich Mean Time: Dublin, Edinburgh, Lisbon, London", TIME_ZONE_TYPE.GMT},
				{ "GMT Monrovia, Reykjavik", TIME_ZONE_TYPE.GREENWICH },
				{ "GMT Universal Coordinated Time", TIME_ZONE_TYPE.UTC},

				//  +1 UTC
				{ "+01:00 Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna", TIME_ZONE_TYPE.AMSTERDAM },
				{ "+01:00 Sarajevo, Skopje, Warsaw, Zagreb", TIME_ZONE_TYPE.SARAJEVO },
				{ "+01:00 Brussels, Copenhagen, Madrid, Paris", TIME_ZONE_TYPE.BRUSSELS },
				{ "+01:00 Belgrade, Bratislava, Budapest, Ljubljana, Prague", TIME_ZONE_TYPE.BELGRADE },
				{ "+01:00 West Central Africa", TIME_ZONE_TYPE.WST_C_AFR },
				{ "+01:00 Windhoek", TIME_ZONE_TYPE.WINDHOEK },
				{ "+02:00 Windhoek", TIME_ZONE_TYPE.WINDHOEK },

				//  +2 UTC
				{ "+02:00 Athens, Bucharest", TIME_ZONE_TYPE.ATHENS },
				{ "+02:00 Athens, Bucharest, Istanbul", TIME_ZONE_TYPE.ATHENS },
				{ "+02:00 Istanbul", TIME_ZONE_TYPE.ISTANBUL },
				{ "+02:00 Jerusalem", TIME_ZONE_TYPE.JERUSALEM },
				{ "+02:00 Cairo", TIME_ZONE_TYPE.CAIRO },
				{ "+02:00 Damascus", TIME_ZONE_TYPE.DAMASCUS },
				{ "+02:00 Harare, Pretoria", TIME_ZONE_TYPE.HARARE },
				{ "+02:00 Beirut", TIME_ZONE_TYPE.BEIRUT },
				{ "+02:00 Helsinki, Kyiv,Riga,Sofia,Tallinn,Vilnius", TIME_ZONE_TYPE.HELSINKI },
				{ "+02:00 Eastern Europe", TIME_ZONE_TYPE.EST_EU },
				{ "+02:00 Minsk", TIME_ZONE_TYPE.MINSK },


				//  +3 UTC
				{ "+03:00 Minsk, Kaliningrad", TIME_ZONE_TYPE.KALININGRAD },
				{ "+03:00 Kuwait, Riyadh", TIME_ZONE_TYPE.KUWAIT },
				{ "+03:00 Nairobi", TIME_ZONE_TYPE.NAIROBI },
				{ "+03:00 Baghdad", TIME_ZONE_TYPE.BAGHDAD },
				{ "+03:00 Amman", TIME_ZONE_TYPE.AMMAN },
				{ "+02:00 Amman", TIME_ZONE_TYPE.AMMAN },

				//  3.5 UTC
				{ "+03:30 Tehran", TIME_ZONE_TYPE.TEHRAN },

				//  +4 UTC
				{ "+04:00 Abu Dhabi, Muscat", TIME_ZONE_TYPE.ABU_DHABI },
				{ "+04:00 Yerevan", TIME_ZONE_TYPE.YEREVAN },
				{ "+04:00 Tbilisi", TIME_ZONE_TYPE.TBILISI },
				{ "+03:00 Tbilisi", TIME_ZONE_TYPE.TBILISI },
				{ "+04:00 Baku", TIME_ZONE_TYPE.BAKU },
				{ "+04:00 Port Louis", TIME_ZONE_TYPE.MAURITIUS },
				{ "+04:00 Moscow, St. Petersburg, Volgograd", TIME_ZONE_TYPE.MOSCOW },
				{ "+03:00 Moscow, St. Petersburg, Volgograd", TIME_ZONE_TYPE.MOSCOW },

				//  4.5 UTC
				{ "+04:30 Kabul", TIME_ZONE_TYPE.KABUL },

				//  +5 UTC
				{ "+05:00 Islamabad, Karachi", TIME_ZONE_TYPE.ISLAMABAD },
				{ "+05:00 Tashkent", TIME_ZONE_TYPE.WEST_ASIA },

				//  5.5 UTC
				{ "+05:30 Sri Jayawardenepura", TIME_ZONE_TYPE.SRI_JAYAW },
				{ "+05:30 Chennai, Kolkata, Mumbai, New Delhi", TIME_ZONE_TYPE.KOLKATA },

				//  5.75 UTC
				{ "+05:45 Kathmandu", TIME_ZONE_TYPE.KATHMANDU },

				//  +6 UTC
				{ "+06:00 Astana", TIME_ZONE_TYPE.ASTANA },
				{ "+06:00 Dhaka", TIME_ZONE_TYPE.BANGLADESH },
				{ "+06:00 Ekaterinburg", TIME_ZONE_TYPE.EKATERINB },
				{ "+05:00 Ekaterinburg", TIME_ZONE_TYPE.EKATERINB },

				//  6.5 UTC
				{ "+06:30 Yangon (Rangoon)", TIME_ZONE_TYPE.RANGOON },

				//  +7 UTC
				{ "+07:00 Bangkok,Hanoi, Jakarta", TIME_ZONE_TYPE.BANGKOK },
				{ "+07:00 Novosibirsk", TIME_ZONE_TYPE.N_CTL_ASIA },
				{ "+06:00 Novosibirsk", TIME_ZONE_TYPE.N_CTL_ASIA },

				//  +8 UTC
				{ "+08:00 Beijing, Chongqing, Hong Kong, Urumqi", TIME_ZONE_TYPE.BEIJING},
				{ "+08:00 Kuala Lumpur, Singapore", TIME_ZONE_TYPE.KUALA_LUM },
				{ "+08:00 Perth", TIME_ZONE_TYPE.PERTH},
				{ "+08:00 Taipei", TIME_ZONE_TYPE.TAIPEI },
				{ "+08:00 Ulaanbaatar", TIME_ZONE_TYPE.ULANBTR },
				{ "+08:00 Krasnoyarsk", TIME_ZONE_TYPE.KRASNOYAR },
				{ "+07:00 Krasnoyarsk", TIME_ZONE_TYPE.KRASNOYAR },

				//  +9 UTC
				{ "+09:00 Seoul", TIME_ZONE_TYPE.SEOUL },
				{ "+09:00 Osaka, Sapporo, Tokyo", TIME_ZONE_TYPE.TOKYO},
				{ "+09:00 Irkutsk", TIME_ZONE_TYPE.IRKUTSK },
				{ "+08:00 Irkutsk", TIME_ZONE_TYPE.IRKUTSK },

				//  9.5 UTC
				{ "+09:30 Adelaide", TIME_ZONE_TYPE.ADELAIDE },
				{ "+09:30 Darwin", TIME_ZONE_TYPE.DARWIN },

				// +10 UTC
				{ "+10:00 Canberra, Melbourne, Sydney", TIME_ZONE_TYPE.CANBERRA },
				{ "+10:00 Guam, Port Moresby", TIME_ZONE_TYPE.GUAM },
				{ "+10:00 Brisbane", TIME_ZONE_TYPE.BRISBANE },
				{ "+10:00 Hobart", TIME_ZONE_TYPE.HOBART },
				{ "+10:00 Yakutsk", TIME_ZONE_TYPE.YAKUTSK },
				{ "+09:00 Yakutsk", TIME_ZONE_TYPE.YAKUTSK },

				// +11 UTC
				{ "+11:00 Solomon Is., New Caledonia", TIME_ZONE_TYPE.SOLOMON },
				{ "+10:00 Vladivostk", TIME_ZONE_TYPE.VLADIVOST },
				{ "+11:00 Vladivostok", TIME_ZONE_TYPE.VLADIVOST },

				// +12 UTC
				{ "+12:00 Auckland, Wellington", TIME_ZONE_TYPE.AUCKLAND },
				{ "+12:00 Fiji, Kamchatka, Marshall Is.", TIME_ZONE_TYPE.FIJI },
				{ "+12:00 Petropavlovsk-Kamchatsky", TIME_ZONE_TYPE.KAMCHATKA},
				{ "+12:00 Magadan", TIME_ZONE_TYPE.MAGADAN },
				{ "+11:00 Magadan, Solomon Is., New Caledonia", TIME_ZONE_TYPE.MAGADAN },
				{ "+12:00 Universal Coordinated Time+12", TIME_ZONE_TYPE.UTC_P12 },

				// +13 UTC
				{ "+13:00 Nuku'alofa", TIME_ZONE_TYPE.NUKUALOF },
				{ "+13:00 Samoa", TIME_ZONE_TYPE.SAMOA },
				{ "-11:00 Samoa", TIME_ZONE_TYPE.SAMOA },
			};
		}

		/// <summary>
		/// Converts VO value to UI
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <param name="deviceTimeZones">List of time zone in device</param>
		public object Vo2Ui(object value, List<string> deviceTimeZones)
		{
			// The device value is turned into an enum by name, then matched against table entries
			// that the device also lists.
			object ret;
			TIME_ZONE_TYPE parsedValue;

			ret = null;
			// value.ToString() runs outside the try, so a null value throws here. TryParse accepts
			// an enum name or a numeric string. Its bool result is not checked, so when parsing
			// fails parsedValue keeps the default enum value and the search still runs with it.
			Enum.TryParse(value.ToString(), out parsedValue);
		    // An entry must carry the parsed enum value and its key must appear in
		    // deviceTimeZones. For example, MOSCOW with a device list containing "+03:00 Moscow,
		    // St. Petersburg, Volgograd" returns that string, not the "+04:00" one. If two listed
		    // strings share the value, the one returned depends on the dictionary's enumeration
		    // order. With no match, FirstOrDefault gives a default pair whose Key is null. A null
		    // deviceTimeZones throws inside the lambda and ends in the catch below.
		    try
			{
				// Если время зоны есть в списке преобразования и время зоны есть на устройстве - возвращаем
			    ret =
			        _timeZoneMapping.FirstOrDefault(
			            x => x.Value == parsedValue && deviceTimeZones.Contains(x.Key)).Key;
			}
			catch (Exception e)
			{
			    _logger.Error("Exception in TimeZoneConvertor.Vo2Ui()", e);
			}

		    // Null here covers both "no match" and "exception". Only a debug line is written, and
		    // the caller receives null either way.
		    if (ret == null)
			{
				_logger.Debug(string.Format("{0}: '{1}' time zone is not found for device!", "Device.Controllers.DeviceController.Convertors.TimeZoneConvertor.Vo2Ui()", value));
			}

			return ret;
		}

		/// <summary>
		/// Null input returns null without any log.
		/// </summary>
		public object Ui2Vo(object value)
		{
            if (value == null) return null;
            
            object ret = null;
		    try
		    {
                // The result is the boxed enum value, e.g. "+05:45 Kathmandu" gives KATHMANDU. A
                // non-string value throws InvalidCastException and an unknown string throws
                // KeyNotFoundException. Both are caught, logged twice (once with the value, once
                // with the exception), and null is returned.
                ret = _timeZoneMapping[(String)value];
            }
            catch (Exception e)
		    {
				_logger.Error(string.Format("Exception in TimeZoneConvertor.Ui2Vo() value: {0}", value.ToString()));
				_logger.Error("Exception in TimeZoneConvertor.Ui2Vo()", e);
            }
			return ret;
		}
	}
}
