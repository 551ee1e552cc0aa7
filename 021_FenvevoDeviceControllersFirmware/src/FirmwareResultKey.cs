/*
 * Identifies a firmware result by address, type and index so it can serve as a dictionary or set
 * key; equality compares all three fields, while the hash uses only type and address.
 */
using System;

namespace Fenvevo.Device.Controllers.FirmwareController
{
    public class FirmwareResultKey
    {
        private readonly string address;
        private readonly string type;
        private readonly int index;

        public FirmwareResultKey(string address, string type, int index)
        {
            this.address = address;
            this.type = type;
            this.index = index;
        }

        /// <summary>
        /// An object of another type fails the cast, and a null argument throws on member access;
        /// both exceptions are caught and yield false.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            try
            {
                FirmwareResultKey key = (FirmwareResultKey)obj;
                return ((key.Address.Equals(address)) && (key.type.Equals(type)) && (key.Index.Equals(Index)));
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        public override int GetHashCode()
        {
            try
            {
                // Index is left out, so keys differing only by index share a hash but stay
                // unequal; a null field yields 0.
                return type.GetHashCode() + address.GetHashCode();
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        public String Address
        {
            get { return address; }
        }

        public String Type
        {
            get { return type; }
        }

        public int Index
        {
            get { return index; }
        }
    }
}
