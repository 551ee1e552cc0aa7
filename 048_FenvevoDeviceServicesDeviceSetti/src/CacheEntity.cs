/*
 * Holds one cached property value together with its access level, access id and read-only flag,
 * tied to the SectionEntity given at construction. Assigning Value marks the entry as read, and
 * Reset clears that mark but keeps the stored value, so after a reset IsRead is false while Value
 * still returns the old object.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    internal class CacheEntity
    {
        #region| member vars |
        /// <summary>
        /// Starts as Unknown until a caller assigns Access.
        /// </summary>
        PropertyEntity.PropertyAccess access = PropertyEntity.PropertyAccess.Unknown;
        bool isRead;
        object cachedValue;
        int accessId;
        SectionEntity section;
        private bool readOnly;

        #endregion| member vars |
      
        #region| ctors |

        public CacheEntity( SectionEntity section)
        {
            this.section = section;
            this.isRead = false;
            this.readOnly = false;

        }

        #endregion| ctors |

        /// <summary>
        /// The setter is the only place isRead becomes true, and it does so even when the assigned
        /// value is null.
        /// </summary>
        public object Value
        {
            get { return this.cachedValue; }
            set
            {
                this.cachedValue = value;
                this.isRead = true;
            }
        }

        public PropertyEntity.PropertyAccess Access
        {
            get { return this.access; }
            set { this.access = value; }
        }


        public int AccessId
        {
            get { return this.accessId; }
            set { this.accessId = value; }
        }

        public bool IsRead
        {
            get
            {
                return this.isRead;
            }
        }

       

        public void Reset()
        {
            this.isRead = false;
        }

        public SectionEntity Section
        {
            get { return this.section; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }
    }
}
