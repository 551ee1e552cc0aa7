/*
 * Holds one string setting each for Ssl3, Tls1, Tls2 and Tls3 and compares them with rules that
 * treat null and "Off" alike. Init lists the four properties that the base type saves.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class TLSVersion : BaseDeviceControllerType
    {
        private string ssl3;
        private string tls1;
        private string tls2;
        private string tls3;

        public string Ssl3
        {
            get
            {
                return ssl3;
            }
            set
            {
                ssl3 = value;
            }
        }

        public string Tls1
        {
            get
            {
                return tls1;
            }
            set
            {
                tls1 = value;
            }
        }

        public string Tls2
        {
            get
            {
                return tls2;
            }
            set
            {
                tls2 = value;
            }
        }

        public string Tls3
        {
            get
            {
                return tls3;
            }
            set
            {
                tls3 = value;
            }
        }

        #region overrided

        /// <summary>
        /// For each field, an empty string on obj matches anything. Otherwise the field passes when
        /// both sides are null or "Off", or when they are equal. So obj.Tls1 null against "Off"
        /// here passes, "On" against "Off" fails, and null against "" here fails, because "" counts
        /// as neither null nor "Off" on this side.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool eq = false;

            if (obj is TLSVersion)
            {
                TLSVersion ft = (TLSVersion)obj;

                eq = (((ft.Ssl3 == "") || (((ft.Ssl3 == null) || ("Off".Equals(ft.Ssl3))) && ((Ssl3 == null) || ("Off".Equals(Ssl3))) || (ft.Ssl3 == Ssl3))) &&
                    ((ft.Tls1 == "") || (((ft.Tls1 == null) || ("Off".Equals(ft.Tls1))) && ((Tls1 == null) || ("Off".Equals(Tls1))) || (ft.Tls1 == Tls1))) &&
                    ((ft.Tls2 == "") || (((ft.Tls2 == null) || ("Off".Equals(ft.Tls2))) && ((Tls2 == null) || ("Off".Equals(Tls2))) || (ft.Tls2 == Tls2))) &&
                    ((ft.Tls3 == "") || (((ft.Tls3 == null) || ("Off".Equals(ft.Tls3))) && ((Tls3 == null) || ("Off".Equals(Tls3))) || (ft.Tls3 == Tls3))));
            }

            return eq;
        }

        #endregion

        protected override void Init()
        {
            savePropertiesNames.Add("Ssl3");
            savePropertiesNames.Add("Tls1");
            savePropertiesNames.Add("Tls2");
            savePropertiesNames.Add("Tls3");
        }
    }
}
