/*
 * Maps numeric home-menu utility button codes to text names and back, using one instance created
 * on first use whose constructor fills the dictionary. Every name it produces is a key of
 * HomeMenuUtilityButtonTypeConvertor2.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    public sealed class HomeMenuUtilityButtonTypeConvertor
    {
        private static HomeMenuUtilityButtonTypeConvertor _instance;
        private readonly Dictionary<int, string> _map = new Dictionary<int, string>();

        private HomeMenuUtilityButtonTypeConvertor()
        {
            _map.Add(30303, "STATUS");
            _map.Add(30304, "HELP");
            _map.Add(30305, "LANGUAGE");
            _map.Add(30306, "ACCESSIBILITY");
            _map.Add(30307, "PROGRAM");
            _map.Add(30308, "DIGITAL_NOTE");
            _map.Add(30309, "SYSTEM");
            _map.Add(30310, "REFERENCE");
            // Codes 30307 and 30316 both map to "PROGRAM". Ui2Vo("PROGRAM") can therefore return
            // only one of them, whichever the dictionary enumerates first.
            _map.Add(30316, "PROGRAM");
            _map.Add(30317, "PAPER_CONFIRMATION");
            _map.Add(30318, "WIFI_DIRECT");
        }

        public static HomeMenuUtilityButtonTypeConvertor GetInstance()
        {
            return _instance ?? (_instance = new HomeMenuUtilityButtonTypeConvertor());
        }

        public string Vo2Ui(int data)
        {
            string retValue;
            if (_map.ContainsKey(data))
            {
                retValue = _map[data];
            }
            else
            {
                // An unknown code throws instead of returning a default, unlike the reverse
                // method.
                throw new Exception("Value was not found for device property " + data);
            }

            return retValue;
        }

        public int Ui2Vo(string value)
        {
            // Returns 0 when no name matches, including for null; no key in the map is 0.
            int retValue = 0;

            foreach (int key in _map.Keys)
            {
                // Equals is ordinal and case-sensitive, so "status" matches nothing and gives 0.
                if (_map[key].Equals(value))
                {
                    retValue = key;
                    break;
                }
            }

            return retValue;
        }
    }
}
