/*
 * Keeps a client-side view of a device address book in step with the device over SNMP, reading and
 * writing personal contacts and groups through per-record OIDs built by the static helpers. Two
 * dictionaries map each contact or group user id to its device index; InitialLoad resets them (and
 * fills them on WC1), the add and delete methods update them, and record reads and writes look the
 * index up there before addressing the device. On generations other than WC1, records are reached
 * through a movable window whose start is itself a writable OID, so each position is first rebased
 * by recalculateContactIndex or recalculateGroupIndex, which may move that window. Capability
 * flags for fax, internet fax, Keisyou and fax encryption are probed at load and then decide which
 * OIDs are read or written. Group member lists travel as packed byte arrays whose slot width comes
 * from InitMBR and whose padded length is remembered from the last array decoded.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Core.Common.Logging;
using Fenvevo.Core.Common;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.Operators
{
    /// <summary>
    /// Operator for one connected device. The Send* calls, the timeout helpers and Parent come from
    /// the base class; Parent supplies the device generation and the model limits used below, while
    /// the Model property supplies the capability values read by the Check* methods.
    /// </summary>
    public class AddrBookOp : BaseOp
    {
        #region OIDs

        #region Common Object (within group .1.3.6.1.4.1.1347.42.23)

        /// <summary>
        /// Scalar object read by InitMBR: the number of bytes per member slot in the group member
        /// byte arrays. byteArrayToIDs and IDsToByteArray handle widths of 1 and 2.
        /// </summary>
        private const string OID_kmAddrGrpMbrDataSize = ".1.3.6.1.4.1.1347.42.23.1.2.0";//	INTEGER RW 
        /// <summary>
        /// Totals read by GetPersonRecordsTotal and GetGroupRecordsTotal. InitialLoad uses them as
        /// the number of used slots to find, and ClearAll as the starting position for its
        /// countdown.
        /// </summary>
        private const string OID_kmAddrPersonalTotalCount = ".1.3.6.1.4.1.1347.42.23.1.4.0";// INTEGER RW 
        private const string OID_kmAddrGrpTotalCount = ".1.3.6.1.4.1.1347.42.23.1.5.0";//	INTEGER RW 
        /// <summary>
        /// Read by AddPersonAddress on WC1 to get the device index where a new contact's user id is
        /// written; the group twin below is used the same way by AddGroupAddress.
        /// </summary>
        private const string OID_kmAddrPersonalIDcheckMin = ".1.3.6.1.4.1.1347.42.23.1.10.0";// INTEGER RW 
        private const string OID_kmAddrGrpIDcheckMin = ".1.3.6.1.4.1.1347.42.23.1.11.0";// INTEGER RW
        /// <summary>
        /// Delete objects: writing a user id to one of them removes that record.
        /// DeletePersonAddress, DeleteGroupAddress and ClearAll write them under a 60-second
        /// timeout.
        /// </summary>
        private const string OID_kmAddrPersonalIDdel = ".1.3.6.1.4.1.1347.42.23.1.12.0";// INTEGER RW
        private const string OID_kmAddrGrpIDdel = ".1.3.6.1.4.1.1347.42.23.1.13.0";// INTEGER RW 
        /// <summary>
        /// Read by GetNewID whenever a record is added with a negative id, and by
        /// GetMinUnusedRecord; the same id pool serves contacts and groups.
        /// </summary>
        private const string OID_kmAddrUserlDcheckMin = ".1.3.6.1.4.1.1347.42.23.1.15.0";// INTEGER RW 
        /// <summary>
        /// Lookup pair used right after create-by-user-id on non-WC1 devices: a 3-byte query is
        /// written to the first object, then the second returns a byte array whose bytes 1 and 2
        /// hold the new record's device index, high byte first.
        /// </summary>
        private const string OID_kmAddrUserIDtoIndexSetUserID = ".1.3.6.1.4.1.1347.42.23.1.22.0";// OCTET STRING WO 
        private const string OID_kmAddrGetUserIDtoIndexGetIndex = ".1.3.6.1.4.1.1347.42.23.1.23.0";// OCTET STRING RO 
        /// <summary>
        /// Writing a user id to one of these creates a contact or a group on non-WC1 devices; the
        /// device picks the index, which is then fetched through the lookup pair above.
        /// </summary>
        private const string OID_kmAddrPersonalCreateByUserID = ".1.3.6.1.4.1.1347.42.23.1.24.0";// INTEGER WO 
        private const string OID_kmAddrGrpCreateByUserID = ".1.3.6.1.4.1.1347.42.23.1.25.0";// INTEGER WO 
        /// <summary>
        /// Start of the visible window into the contact table. Unlike the scalars around it this
        /// has no '.0' suffix; the code passes an extra 0 argument whenever it reads or writes it.
        /// recalculateContactIndex moves it and reinitContactIndex puts it back to 1.
        /// </summary>
        private const string OID_kmAddrPersonalStartIndexNum = ".1.3.6.1.4.1.1347.42.23.1.20";
        /// <summary>
        /// Window size for contacts, cached by ContactInnerMax; AddPersonAddress also treats it as
        /// the contact capacity.
        /// </summary>
        private const string OID_kmAddrPersonalIDindexMax = ".1.3.6.1.4.1.1347.42.23.1.18.0";// INTEGER RW 
        /// <summary>
        /// Group counterparts of the window start and window size, used by recalculateGroupIndex,
        /// reinitGroupIndex and GrpInnerMax.
        /// </summary>
        private const string OID_kmAddrGrpStartIndexNum = ".1.3.6.1.4.1.1347.42.23.1.21";
        private const string OID_kmAddrGrpIDindexMax = ".1.3.6.1.4.1.1347.42.23.1.19.0";// INTEGER RW 


        #endregion

        #region kmAddrPersonalEntry

        /// <summary>
        /// Per-record contact OIDs end with the record's device index x; on non-WC1 devices that is
        /// the window-relative index returned by recalculateContactIndex. Reading this column gives
        /// 1 when slot x holds a record, which GetPersonNumberByIndex and GetPersonByIndex test
        /// before reading anything else.
        /// </summary>
        protected static string OID_kmAddrPersonalIDcheck(int x)
        {
            return ".1.3.6.1.4.1.1347.42.23.2.1.1.1.2." + x;
        }

        /// <summary>
        /// OID of the user id stored in slot x. GetPersonNumberByIndex, GetPersonByIndex and
        /// ClearAll read it; AddPersonAddress writes it on WC1 to claim a free slot.
        /// </summary>
        protected static string OID_kmAddrPersonalUserID(int x)
        {
            return ".1.3.6.1.4.1.1347.42.23.2.1.1.1.5." + x;
        }

        /// <summary>
        /// The name column. On WC1 both person setters write the display name to the column built
        /// by OID_kmAddrPersonalKana instead of this one.
        /// </summary>
        protected static string OID_kmAddrPersonalName(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.1.1.1.3." + x;
        }

        protected static string OID_kmAddrPersonalKana(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.1.1.1.4." + x;
        }

        /// <summary>
        /// Sub-table OIDs append x and then a fixed '.1' component, so every helper from here on
        /// addresses row '.1' under record x.
        /// </summary>
        protected static string OID_kmAddrSendCorpName(int x)
        {
            return ".1.3.6.1.4.1.1347.42.23.2.2.1.1.2." + x + ".1";
        }
        protected static string OID_kmAddrSendPostName(int x)
        {
            return ".1.3.6.1.4.1.1347.42.23.2.2.1.1.3." + x + ".1";
        }
        protected static string OID_kmAddrSendAddrName(int x)
        {
            return ".1.3.6.1.4.1.1347.42.23.2.2.1.1.4." + x + ".1";
        }
        /// <summary>
        /// Column OID with no leading dot and no index, used as the start point of the GetNext
        /// probe in CheckIsKeisyouSupported; support is accepted when the returned OID contains
        /// this text.
        /// </summary>
        protected static string OID_kmAddrSendKeisyouSupport()
        {
            return "1.3.6.1.4.1.1347.42.23.2.2.1.1.5";
        }
        protected static string OID_kmAddrSendKeisyou(int x)
        {
            return ".1.3.6.1.4.1.1347.42.23.2.2.1.1.5." + x + ".1";
        }
        protected static string OID_kmAddrEmailAddr(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.6.1.1.2." + x + ".1";
        }

        protected static string OID_kmAddrFTPpathName(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.3.1.1.2." + x + ".1";
        }

        protected static string OID_kmAddrFTPaddr(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.3.1.1.3." + x + ".1";
        }

        protected static string OID_kmAddrFTPportNum(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.3.1.1.4." + x + ".1";
        }

        protected static string OID_kmAddrFTPLoginName(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.3.1.1.5." + x + ".1";
        }

        protected static string OID_kmAddrFTPLoginPasswd(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.3.1.1.6." + x + ".1";
        }

        protected static string OID_kmAddrSMBpathName(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.4.1.1.2." + x + ".1";
        }

        protected static string OID_kmAddrSMBaddr(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.4.1.1.3." + x + ".1";
        }

        protected static string OID_kmAddrSMBLoginName(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.4.1.1.5." + x + ".1";
        }

        protected static string OID_kmAddrSMBLoginPasswd(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.4.1.1.6." + x + ".1";
        }

        protected static string OID_kmAddrSMBportNum(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.4.1.1.4." + x + ".1";
        }

        /// <summary>
        /// Table root with no leading dot, used only as the GetNext start in CheckIsFaxSupported;
        /// OID_kmAddrInetFaxTable serves CheckIsIFaxSupported the same way.
        /// </summary>
        protected static string OID_kmAddrFaxTable()
        {
            return "1.3.6.1.4.1.1347.42.23.2.5";
        }

        protected static string OID_kmAddrFaxNumber(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.2." + x + ".1";
        }
        protected static string OID_kmAddrFaxCommSpeed(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.3." + x + ".1";
        }
        protected static string OID_kmAddrFaxEcm(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.4." + x + ".1";
        }
        protected static string OID_kmAddrFaxFcdSubAddr(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.5." + x + ".1";
        }
        protected static string OID_kmAddrFaxFcdPasswd(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.6." + x + ".1";
        }
        protected static string OID_kmAddrFaxCodedKeyId(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.7." + x + ".1";
        }
        protected static string OID_kmAddrFaxCodedKeyIdEnable(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.8." + x + ".1";
        }
        protected static string OID_kmAddrFaxCodedBoxId(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.9." + x + ".1";
        }
        protected static string OID_kmAddrFaxCodedBoxIdEnable(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.5.1.1.10." + x + ".1";
        }
        protected static string OID_kmAddrInetFaxTable()
        {
            return "1.3.6.1.4.1.1347.42.23.2.7";
        }
        protected static string OID_kmAddrInetFaxAddress(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.7.1.1.2." + x + ".1";
        }
        protected static string OID_kmAddrInetFaxMode(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.7.1.1.3." + x + ".1";
        }
        protected static string OID_kmAddrInetFaxResolution(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.7.1.1.4." + x + ".1";
        }
        protected static string OID_kmAddrInetFaxFileType(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.7.1.1.5." + x + ".1";
        }
        protected static string OID_kmAddrInetFaxDataSize(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.2.7.1.1.6." + x + ".1";
        }

        #endregion

        #region kmAddrGroupEntry

        /// <summary>
        /// Group rows follow the contact pattern: reading the check column gives 1 when slot x
        /// holds a group, and the user-id column gives the group's id.
        /// </summary>
        protected static string OID_kmAddrGrpIDcheck(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.1.1.1.2." + x;
        }

        protected static string OID_kmAddrGrpUserID(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.1.1.1.6." + x;
        }

        protected static string OID_kmAddrGrpMbrDelete(int x)
        {//WC1
            return ".1.3.6.1.4.1.1347.42.23.3.1.1.1.8." + x;
        }

        protected static string OID_kmAddrGrpName(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.1.1.1.4." + x;
        }

        protected static string OID_kmAddrGrpKana(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.1.1.1.5." + x;
        }

        /// <summary>
        /// Group member lists live in a separate table keyed by group index x, then '.1', then a
        /// block number; every member kind except fax uses block 1 only.
        /// </summary>
        protected static string OID_kmAddrGrpMbrFTPid(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.2.1.1.2." + x + ".1.1";
        }

        protected static string OID_kmAddrGrpMbrSMBid(int x)
        {//WC2,WC3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.2.2.1.2." + x + ".1.1";
        }

        /// <summary>
        /// Block 1 of the fax member list. Non-WC1 devices spread fax members over blocks 1 to 4,
        /// which GetGroupByIndex concatenates on read and SetGroupByIndex splits on write.
        /// </summary>
        protected static string OID_kmAddrGrpMbrFaxId(int x)
        {
            return OID_kmAddrGrpMbrFaxId(x, 1);
        }

        protected static string OID_kmAddrGrpMbrFaxId(int x, int block)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.2.3.1.2." + x + ".1." + block;
        }

        protected static string OID_kmAddrGrpMbrEmailId(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.2.4.1.2." + x + ".1.1";
        }

        protected static string OID_kmAddrGrpMbrIFaxId(int x)
        {//WC2,WC3,GDI2,GDI3-WC1
            return ".1.3.6.1.4.1.1347.42.23.3.2.5.1.2." + x + ".1.1";
        }

        #endregion

        /// <summary>
        /// Base of the encryption key slots; GetAvailableEnkryptionKeys reads it with slot numbers
        /// 1 to 20 passed as the extra argument.
        /// </summary>
        private const string OID_kmFaxEncryptionKey = "1.3.6.1.4.1.1347.45.5.4.1.2.4";
        /// <summary>
        /// Byte-string setting read by CheckIsFaxEncriptionVisible with '.4' appended.
        /// </summary>
        private const string OID_kmFaxDeviceSettingInfo = "1.3.6.1.4.1.1347.45.8.1.1.16";
        #endregion

        #region Fields

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Security operator used to unlock the device before window moves, WC1 group writes and
        /// the Keisyou probe; the reinit methods and the Keisyou probe lock it again afterwards.
        /// </summary>
        private SecurityOp _secOp;
        /// <summary>
        /// Bytes per member slot in group byte arrays. It stays 2 until InitMBR reads the device
        /// value; byteArrayToIDs and IDsToByteArray return null for widths other than 1 and 2.
        /// </summary>
        private int _mbrDataSize = 2;

        /// <summary>
        /// Backing field of Model. GetDeviceGeneration and the Check* methods read it; nothing in
        /// this class assigns it except the Model setter.
        /// </summary>
        private AddressBookModel _model;
        /// <summary>
        /// Capability flags. InitialLoad fills them from the Check* methods and the public setters
        /// can override them; GetPersonByIndex and the setters consult them on each call to choose
        /// which OIDs to read or write.
        /// </summary>
        protected bool isKeisyouSupported;
        protected bool isIFaxSupported;
        protected bool isFaxSupported;
        /// <summary>
        /// Changed only through IsFaxInstalled; InitialLoad does not call CheckIsFaxInstalled.
        /// </summary>
        protected bool isFaxInstalled;
        protected bool isFaxEncriptionVisible;

        /// <summary>
        /// Maps contact user id to device index. On WC1 the index is a physical slot; on other
        /// generations it is a 1-based position that must pass through recalculateContactIndex
        /// before use.
        /// </summary>
        private Dictionary<int, int> dictPersonalIndexes;
        /// <summary>
        /// Same mapping for groups. Contacts and groups share one id space, so IsNumberUsed and
        /// GetUnusedIndexes check both maps.
        /// </summary>
        private Dictionary<int, int> dictGroupIndexes;
        /// <summary>
        /// -1 means not yet read. ContactInnerMax and GrpInnerMax fill these from the device on
        /// first use and nothing resets them.
        /// </summary>
        private int contactInnerMax = -1;
        private int grpInnerMax = -1;
        /// <summary>
        /// Length of the last byte array decoded by byteArrayToIDs. IDsToByteArray pads every
        /// packed list to at least this length and SetGroupByIndex uses it as the fax block size,
        /// so which group array was read last affects what is written next.
        /// </summary>
        private int m_ByteArrayLength;

        /// <summary>
        /// Cache of usable encryption key slots; null means not yet probed. InitialLoad sets it to
        /// null so the following GetAvailableEnkryptionKeys call probes the device again.
        /// </summary>
        private List<int> availableEncryptionKeys;

        #endregion Fields

        #region PublicMethods

        /// <summary>
        /// Only stores the security operator. The index maps stay null until InitialLoad runs, so
        /// record methods called before it throw NullReferenceException.
        /// </summary>
        public AddrBookOp(SecurityOp secOp, IDeviceIndvAddressBookController Parent)
            : base(Parent)
        {
            _secOp = secOp;
        }

        /// <summary>
        /// The setters let callers override what InitialLoad probed; since the flags are read on
        /// every later read and write, a change affects the next call.
        /// </summary>
        public bool IsIFaxSupported
        {
            get { return isIFaxSupported; }
            set { isIFaxSupported = value; }
        }
        public bool IsFaxSupported
        {
            get { return isFaxSupported; }
            set { isFaxSupported = value; }
        }
        
        public bool IsFaxInstalled
        {
            get { return isFaxInstalled; }
            set { isFaxInstalled = value; ; }
        }
        
        public bool IsKeisyouSupported
        {
            get { return isKeisyouSupported; }
            set { isKeisyouSupported = value; }
        }
        public bool IsFaxEncriptionVisible
        {
            get { return isFaxEncriptionVisible; }
            set { isFaxEncriptionVisible = value; }
        }
        /// <summary>
        /// Load information from device when initiating connection
        /// </summary>
        public bool InitialLoad()
        {
            // Resets both maps and the key cache, then reprobes the keys. On every generation but
            // WC1 it refreshes the capability flags and returns with both maps empty; those maps
            // then fill one entry at a time as GetPersonTOCByIndex and GetGroupTOCByIndex are
            // called with positions.
            Log.Debug("AddrBookOp.InitialLoad(): Started");
            Log.InfoFormat("AddrBookOp.InitialLoad(): Device generation = {0}", Parent.GetDeviceGeneration());
            dictPersonalIndexes = new Dictionary<int, int>();
            dictGroupIndexes = new Dictionary<int, int>();
            availableEncryptionKeys = null;
            GetAvailableEnkryptionKeys();
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                isIFaxSupported = CheckIsIFaxSupported();
                isKeisyouSupported = CheckIsKeisyouSupported();
                isFaxSupported = CheckIsFaxSupported();
                isFaxEncriptionVisible = CheckIsFaxEncriptionVisible();
                return true;
            }
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {//WC2,WC3,GDI2,GDI3
                reinitContactIndex();
            }
            // Slot scan: walk slots from 1 upward until as many used slots as the device total
            // have been found, skipping empty ones (number -1). Example: total 2 with slot 1
            // empty, slot 2 holding id 7, slot 3 empty and slot 4 holding id 9 gives {7:2, 9:4}
            // after four probes. The loop stops only when that many used slots are found, and a
            // user id seen twice makes Add throw.
            int records_total = GetPersonRecordsTotal();
            int current_index = 1;
            while (records_total > 0)
            {
                int i;
                if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
                    i = GetPersonNumberByIndex(recalculateContactIndex(current_index));
                else
                    i = GetPersonNumberByIndex(current_index);
                if (i != -1)
                {
                    dictPersonalIndexes.Add(i, current_index);
                    records_total--;
                }
                current_index++;
            }
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {//WC2,WC3,GDI2,GDI3
                reinitContactIndex();
            }
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {//WC2,WC3,GDI2,GDI3
                reinitGroupIndex();
            }
            // Groups are scanned the same way into dictGroupIndexes, using the group total and
            // GetGroupNumberByIndex.
            records_total = GetGroupRecordsTotal();
            current_index = 1;
            while (records_total > 0)
            {
                int i;
                if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
                    i = GetGroupNumberByIndex(recalculateGroupIndex(current_index));
                else
                    i = GetGroupNumberByIndex(current_index);
                if (i != -1)
                {
                    dictGroupIndexes.Add(i, current_index);
                    records_total--;
                }
                current_index++;
            }
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {//WC2,WC3,GDI2,GDI3
                reinitGroupIndex();
            }
            Log.InfoFormat("AddrBookOp.InitialLoad(): Inited {0} contacts and {1} groups",
                dictPersonalIndexes.Count, dictGroupIndexes.Count);
            // Capability flags are probed after the scan; CheckIsIFaxSupported and
            // CheckIsKeisyouSupported may read the contact count and issue SNMP GetNext requests.
            isIFaxSupported = CheckIsIFaxSupported();
            isFaxSupported = CheckIsFaxSupported();
            isKeisyouSupported = CheckIsKeisyouSupported();
            isFaxEncriptionVisible = CheckIsFaxEncriptionVisible();
            Log.Debug("AddrBookOp.InitialLoad(): Finished");
            return true;
        }

        /// <summary>
        /// Overwrites the FTP and SMB login password of every contact position with the string "1".
        /// Positions run from 1 to the device total and are rebased through the window on non-WC1
        /// devices. The loop stops after the first position where either write fails, and any
        /// exception is caught and discarded, so the caller gets no result either way.
        /// </summary>
        public void tryToDeleteAllGryobParols()
        {
            try
            {
                int num_records = GetPersonRecordsCount();
                int err_count = 0;
                for (int i = 1; i <= num_records; i++)
                {
                    int index = i;
                    if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
                        index = recalculateContactIndex(i);
                    if (!SendSetMessage(OID_kmAddrFTPLoginPasswd(index), "1"))
                        err_count++;
                    if (!SendSetMessage(OID_kmAddrSMBLoginPasswd(index), "1"))
                        err_count++;
                    if (err_count > 0) break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns a 1-based contact position into an index inside the device window, moving the
        /// window when needed. Example with window size 10 and position 23: start = (22 / 10) * 10
        /// + 1 = 21; if the device window does not already start at 21 it is moved there, and 23 -
        /// 21 + 1 = 3 is returned. The window size must be positive. The returned index is valid
        /// only until another call moves the window, so OIDs for it must be used right away.
        /// </summary>
        protected int recalculateContactIndex(int index)
        {
            int innerMax = this.ContactInnerMax;
            Log.DebugFormat("AddrBookOp.recalculateContactIndex(): Recalculate contact index... Needed index = {0}", index);
            int new_StartIndexNum = ((index - 1) / innerMax) * innerMax + 1; //start index can be only: 1,11,21,31 or 41 

            // Reading the current start first skips the unlock and the write when the window is
            // already in place, as happens for consecutive positions inside one window.
            int cur_StartIndexNum = SendGetIntMessage(OID_kmAddrPersonalStartIndexNum, 0);
            if (new_StartIndexNum != cur_StartIndexNum)
            {
                _secOp.UnlockSecurity();
                SendSetMessage(OID_kmAddrPersonalStartIndexNum, new_StartIndexNum, 0);
            }

            index = index - new_StartIndexNum + 1;
            Log.InfoFormat("AddrBookOp.recalculateContactIndex(): Recalculated. Table index = {0}, current table index = {1}, returned index = {2}",
                new_StartIndexNum, cur_StartIndexNum, index);
            return index;
        }

        /// <summary>
        /// Moves the contact window back to start 1, unlocking security for the write and locking
        /// it again afterwards.
        /// </summary>
        private void reinitContactIndex()
        {
            Log.Info("AddrBookOp.reinitContactIndex(): Reinit contact index to 1");
            _secOp.UnlockSecurity();
            SendSetMessage(OID_kmAddrPersonalStartIndexNum, 1, 0);
            _secOp.LockSecurity();
        }

        /// <summary>
        /// Group twin of recalculateContactIndex using GrpInnerMax. Example with window size 10 and
        /// position 7: start is 1, so nothing is written if the window already starts at 1, and 7
        /// is returned.
        /// </summary>
        private int recalculateGroupIndex(int index)
        {
            int grpInnerMax = this.GrpInnerMax;
            Log.InfoFormat("AddrBookOp.recalculateGroupIndex(): Recalculate group index... Needed index = {0}", index);
            int new_grpStartIndexNum = ((index - 1) / grpInnerMax) * grpInnerMax + 1; //start index can be only: 1,11,21,31 or 41 

            int cur_grpStartIndexNum = SendGetIntMessage(OID_kmAddrGrpStartIndexNum, 0);
            if (new_grpStartIndexNum != cur_grpStartIndexNum)
            {
                _secOp.UnlockSecurity();
                SendSetMessage(OID_kmAddrGrpStartIndexNum, new_grpStartIndexNum, 0);
            }
            index = index - new_grpStartIndexNum + 1;
            Log.InfoFormat("AddrBookOp.recalculateGroupIndex(): Recalculated. Table index = {0}, current table index = {1}, returned index = {2}",
                new_grpStartIndexNum, cur_grpStartIndexNum, index);
            return index;
        }

        private void reinitGroupIndex()
        {
            Log.Info("AddrBookOp.recalculateGroupIndex(): Reinit group index to 1");
            _secOp.UnlockSecurity();
            SendSetMessage(OID_kmAddrGrpStartIndexNum, 1, 0);
            _secOp.LockSecurity();
        }

        /// <summary>
        /// Reads the member slot width from the device; until this runs, group arrays are packed
        /// and unpacked with 2 bytes per member.
        /// </summary>
        public void InitMBR()
        {
            Log.Debug("AddrBookOp.InitMBR(): Started");
            _mbrDataSize = SendGetIntMessage(OID_kmAddrGrpMbrDataSize);
        }

        /// <summary>
        /// used for address numbering
        /// </summary>
        private void ReinitPersonsIndexesAfterRemove(int startIndex)
        {
            // Shifts every contact index above the removed one down by one so positions stay
            // contiguous. Keys are copied to a list first because changing a Dictionary while
            // enumerating its key collection can invalidate the enumerator. Example: {4:3, 8:5,
            // 9:7} after removing index 5 becomes {4:3, 8:5, 9:6}; the caller deletes the removed
            // entry afterwards.
            foreach (int number in new List<int>(dictPersonalIndexes.Keys))
            {
                int index = dictPersonalIndexes[number];
                if (index > startIndex)
                {
                    dictPersonalIndexes[number] = index - 1;
                }
            }
        }

        /// <summary>
        /// used for address numbering
        /// </summary>	
        private void ReinitGroupsIndexesAfterRemove(int startIndex)
        {
            // Same downward shift for group indexes, called by DeleteGroupAddress before it
            // removes the group's own entry.
            foreach (int number in new List<int>(dictGroupIndexes.Keys))
            {
                int index = dictGroupIndexes[number];
                if (index > startIndex)
                {
                    dictGroupIndexes[number] = index - 1;
                }
            }
        }

        /// <summary>
        /// Asks the device on each call; nothing is cached.
        /// </summary>
        public int GetPersonRecordsCount()
        {
            Log.DebugFormat("AddrBookOp.GetPersonRecordsCount(): Started");
            int personans_num = GetPersonRecordsTotal();
            Log.DebugFormat("AddrBookOp.GetPersonRecordsCount(): Finished. {0} persons returned.", personans_num);
            return personans_num;
        }

        /// <summary>
        /// Same count under the caller's SNMP timeout; the finally block restores the previous
        /// settings even when the read throws.
        /// </summary>
        public int GetPersonRecordsCount(int snmpTimeout)
        {
            Log.DebugFormat("AddrBookOp.GetPersonRecordsCount(): Started");
            try
            {
                setTimeoutSettings(snmpTimeout, 1);
                int personans_num = GetPersonRecordsTotal();
                Log.DebugFormat("AddrBookOp.GetPersonRecordsCount(): Finished. {0} persons returned.", personans_num);
                return personans_num;
            }
            finally
            {
                restoreTimeoutSettings();
            }
        }

        public IndvPersonalAddressValue GetPersonTOCByIndex(int index)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.GetPersonTOCByIndex(): Started");
            Log.DebugFormat("AddrBookOp.GetPersonTOCByIndex(): Request person TOC by index '{0}'", index);
            // On non-WC1, index is a 1-based position: the record is read as a summary (isTOC
            // true) and its id is mapped to that position, adding or overwriting the map entry.
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                IndvPersonalAddressValue addr = GetPersonByIndex(index, true);
                dictPersonalIndexes[addr.Id] = index;
                return addr;
            }
            else
            {//WC1
                // On WC1, the position selects the (index - 1)-th value in the map's enumeration
                // order, which is then read as a physical slot; a position outside 1..Count throws
                // IndexOutOfRangeException.
                int[] indexes = new int[dictPersonalIndexes.Count];
                dictPersonalIndexes.Values.CopyTo(indexes, 0);
                int res_index = indexes[index - 1];
                Log.DebugFormat("AddrBookOp.GetPersonTOCByIndex(): Try to get person TOC by physical index '{0}'", res_index);
                return GetPersonByIndex(res_index, true);
            }
        }

        public IndvPersonalAddressValue GetPersonAddress(int id)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.GetPersonAddress(): Started");
            Log.DebugFormat("AddrBookOp.GetPersonAddress(): Request person by number '{0}'", id);
            // Any exception while reading is logged and replaced by a controller exception
            // carrying the id; an id missing from the map falls through to the not-found exception
            // after the try.
            try
            {
                if (dictPersonalIndexes.ContainsKey(id))
                {
                    Log.DebugFormat("AddrBookOp.GetPersonAddress(): Try to return person by index '{0}'", dictPersonalIndexes[id]);
                    return GetPersonByIndex(dictPersonalIndexes[id]);
                }
            }
            catch (Exception ex)
            {
                Log.Error("AddrBookOp.GetPersonAddress(): Exception caught:", ex);
                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("ab_cannot_read_contact"), id));
            }
            Log.Warn("AddrBookOp.GetPersonAddress(): Requested person was not found");
            throw new IndvAddressBookControllerException(ResourceService.GetString("ab_not_found_person"));
        }

        public bool SetPersonAddress(IndvPersonalAddressValue addr)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.SetPersonAddress(): Started");
            // Writes every field of the record at the mapped index through SetPersonByIndex, so
            // empty values are written as well; an unknown id throws instead of returning false.
            if (dictPersonalIndexes.ContainsKey(addr.Id))
            {
                Log.DebugFormat("AddrBookOp.SetPersonAddress(): Try to set person by index '{0}'", dictPersonalIndexes[addr.Id]);
                Log.InfoObject("AddrBookOp.SetPersonAddress(): Person contact to set:", addr);
                return SetPersonByIndex(addr, dictPersonalIndexes[addr.Id]);
            }
            Log.WarnFormat("AddrBookOp.SetPersonAddress(): Cannot find person to set by ID '{0}'", addr.Id);
            throw new IndvAddressBookControllerException(ResourceService.GetString("ab_not_found_person"));
        }

        public bool SetForcePersonAddress(IndvPersonalAddressValue addr)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.SetPersonAddress(): Started");
            // Same lookup, but writes through SetForcePersonByIndex, which skips empty and
            // default-valued fields; AddPersonAddress takes this path for new WC1 records.
            if (dictPersonalIndexes.ContainsKey(addr.Id))
            {
                Log.DebugFormat("AddrBookOp.SetPersonAddress(): Try to set person by index '{0}'", dictPersonalIndexes[addr.Id]);
                Log.InfoObject("AddrBookOp.SetPersonAddress(): Person contact to set:", addr);
                return SetForcePersonByIndex(addr, dictPersonalIndexes[addr.Id]);
            }
            Log.WarnFormat("AddrBookOp.SetPersonAddress(): Cannot find person to set by ID '{0}'", addr.Id);
            throw new IndvAddressBookControllerException(ResourceService.GetString("ab_not_found_person"));
        }

        public int AddPersonAddress(IndvPersonalAddressValue addr)
        {//WC2,WC3,GDI2,GDI3
            DateTime start = DateTime.Now;
            Log.Debug("AddrBookOp.AddPersonAddress(): Started");
            // A negative id asks the device for a free one; a non-negative id must be unused in
            // both maps, since contacts and groups share ids. The method returns the id actually
            // used.
            int id = addr.Id;
            if (id < 0)
            {//create new id for user if last is incorrect
                id = GetNewID();
                Log.InfoFormat("AddrBookOp.AddPersonAddress(): New id is generated: '{0}'", id);
            }
            else if (IsNumberUsed(id))
            {//id should be free, not busy
                Log.WarnFormat("AddrBookOp.AddPersonAddress(): ID '{0}' is alredy used.", id);
                throw new IndvAddressBookOperatorException(string.Format(ResourceService.GetString("ab_cannot_add_person"), id)); ;
            }
            bool res = true;
            Log.Debug("AddrBookOp.AddPersonAddress(): Try to add new id to AB...");
            // WC1 path: take the lowest free slot, write the id into it, map id to slot, then fill
            // the other fields through SetForcePersonAddress, which looks the slot up again in the
            // map just updated. addr.Id is assigned first because that lookup uses it.
            if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
            {
                Log.Info("AddrBookOp.AddPersonAddress(): Device is WC1");
                addr.Id = id;
                int index = SendGetIntMessage(OID_kmAddrPersonalIDcheckMin);
                res = SendSetMessage(OID_kmAddrPersonalUserID(index), id);
                if (!res)
                {
                    Log.Info("AddrBookOp.AddPersonAddress(): Add new ID to AB is failed");
                    throw new IndvAddressBookOperatorException(string.Format(ResourceService.GetString("ab_cannot_add_person"),id));
                }
                Log.InfoFormat("AddrBookOp.AddPersonAddress(): New index = {0}", index);
                dictPersonalIndexes.Add(id, index);
                Log.Debug("AddrBookOp.AddPersonAddress(): Try to set other settings to newly created record...");
                Log.InfoObject("AddrBookOp.AddPersonAddress(): Person record to set:", addr);
                res = SetForcePersonAddress(addr);
            }
            else
            {//WC2,WC3,GDI2,GDI3
                Log.Info("AddrBookOp.AddPersonAddress(): Device is WC2/3");

                // Elapsed time since start, held as a DateTime built from the tick difference;
                // Second and Millisecond show only the part within the current minute.
                DateTime time = new DateTime(DateTime.Now.Ticks - start.Ticks);
                Log.InfoFormat("AddrBookOp.AddPersonAddress(): Point #1: {0}:{1}", time.Second, time.Millisecond);

                // The contact window size doubles as the capacity; at that many contacts the add
                // is refused before anything is created on the device.
                if (GetPersonRecordsCount() == this.ContactInnerMax)
                {
                    throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("AbMaxUsersReach"), this.ContactInnerMax));
                }
                res = SendSetMessage(OID_kmAddrPersonalCreateByUserID, id);
                if (!res)
                {
                    Log.WarnFormat("AddrBookOp.AddPersonAddress(): The contact '{0}' could not be added", id);
                    throw new IndvAddressBookOperatorException(string.Format(ResourceService.GetString("ab_cannot_add_person"),id));
                }
                // Query for the new record's index: byte 0 is 1 here and 2 in AddGroupAddress,
                // bytes 1 and 2 hold the id high byte first. Example id 300: 300 / 256 = 1 and 300
                // % 256 = 44, giving {1, 1, 44}. Ids above 65535 do not fit in these two bytes.
                byte[] barr = new byte[3];
                barr[0] = 1;
                barr[1] = (byte)(id / 256);
                barr[2] = (byte)(id % 256);

                time = new DateTime(DateTime.Now.Ticks - start.Ticks);
                Log.InfoFormat("AddrBookOp.AddPersonAddress(): Point #2: {0}:{1}", time.Second, time.Millisecond);

                SendSetMessage(OID_kmAddrUserIDtoIndexSetUserID, barr);

                time = new DateTime(DateTime.Now.Ticks - start.Ticks);
                Log.InfoFormat("AddrBookOp.AddPersonAddress(): Point #3: {0}:{1}", time.Second, time.Millisecond);

                // The reply carries the index in bytes 1 and 2, high byte first: {x, 0, 12} gives
                // 12. A reply shorter than 3 bytes throws IndexOutOfRangeException. The index is
                // stored as a position and rebased later by SetForcePersonByIndex.
                byte[] arr_res = SendGetBytesMessage(OID_kmAddrGetUserIDtoIndexGetIndex);
                int indexFree = arr_res[1] * 256 + arr_res[2];

                time = new DateTime(DateTime.Now.Ticks - start.Ticks);
                Log.InfoFormat("AddrBookOp.AddPersonAddress(): Point #4: {0}:{1}", time.Second, time.Millisecond);

                Log.InfoFormat("AddrBookOp.AddPersonAddress(): New index = {0}", indexFree);
                dictPersonalIndexes.Add(id, indexFree);
                Log.Debug("AddrBookOp.AddPersonAddress(): Try to set other settings to newly created record...");
                Log.InfoObject("AddrBookOp.AddPersonAddress(): Person record to set:", addr);
                res = SetForcePersonByIndex(addr, indexFree);

                time = new DateTime(DateTime.Now.Ticks - start.Ticks);
                Log.InfoFormat("AddrBookOp.AddPersonAddress(): Point #5: {0}:{1}", time.Second, time.Millisecond);
            }
            // A record that was created but whose fields failed to write stays on the device and
            // in the map; only the exception reports the failure.
            if (!res)
            {
                Log.Error("AddrBookOp.AddPersonAddress(): Add operation was failed");
                throw new IndvAddressBookOperatorException(ResourceService.GetString("ab_cannot_add_person_unexpected")); ;
            }
            return id;
        }

        public bool DeletePersonAddress(int id)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.DeletePersonAddress(): Started");
            Log.InfoFormat("AddrBookOp.DeletePersonAddress(): id = {0}", id);
            bool res = false;
            // Deletion runs under a 60-second timeout; the finally block restores the previous
            // settings whether or not the write throws, and the catch rethrows.
            try
            {
                setTimeoutSettings(60000, 1);
                res = SendSetMessage(OID_kmAddrPersonalIDdel, id);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                restoreTimeoutSettings();
            }
            if (!res)
            {
                Log.Error("AddrBookOp.DeletePersonAddress(): Record was NOT removed");
                throw new IndvAddressBookControllerException(ResourceService.GetString("ab_cannot_remove_person"));
            }
            // The map is changed only after the device confirmed the delete. On non-WC1 the higher
            // positions are shifted first, because the shift needs the removed entry's position.
            // An id the map does not know still returns true.
            if (dictPersonalIndexes.ContainsKey(id))
            {
                if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
                {
                    ReinitPersonsIndexesAfterRemove(dictPersonalIndexes[id]);
                }
                dictPersonalIndexes.Remove(id);
            }
            else
            {
                Log.Warn("AddrBookOp.DeletePersonAddress(): Person Id to remove not found");
            }
            Log.Info("AddrBookOp.DeletePersonAddress(): Record was removed successfully");
            return res;
        }

        /// <summary>
        /// Reads the group total from the device on each call.
        /// </summary>
        public int GetGroupRecordsCount()
        {
            Log.Debug("AddrBookOp.GetGroupRecordsCount(): Started");
            int groups_num = GetGroupRecordsTotal();
            Log.InfoFormat("AddrBookOp.GetGroupRecordsCount(): {0} persons returned", groups_num);
            return groups_num;
        }

        public IndvGroupAddressValue GetGroupTOCByIndex(int index)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.GetGroupTOCByIndex(): Started");
            Log.DebugFormat("AddrBookOp.GetGroupTOCByIndex(): Request group TOC by index {0}", index);
            // Mirrors GetPersonTOCByIndex for groups: non-WC1 positions are read and recorded in
            // dictGroupIndexes, while WC1 positions select a slot from the map's values in
            // enumeration order.
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                IndvGroupAddressValue addr = GetGroupByIndex(index, true);
                dictGroupIndexes[addr.Id] = index;
                return addr;
            }
            else
            {//WC1
                int[] indexes = new int[dictGroupIndexes.Count];
                dictGroupIndexes.Values.CopyTo(indexes, 0);
                int res_index = indexes[index - 1];
                Log.DebugFormat("AddrBookOp.GetGroupTOCByIndex(): Try to get group TOC by physical index {0}", res_index);
                return GetGroupByIndex(res_index, true);
            }
        }

        public IndvGroupAddressValue GetGroupAddress(int id)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.GetGroupTOCByIndex(): Started.");
            Log.InfoFormat("AddrBookOp.GetGroupTOCByIndex(): Request group by number {0}", id);
            // Read failures become a controller exception carrying the id; an unknown id falls
            // through to the not-found exception.
            try
            {
                if (dictGroupIndexes.ContainsKey(id))
                {
                    Log.DebugFormat("AddrBookOp.GetGroupTOCByIndex(): Try to return group by index {0}", dictGroupIndexes[id]);
                    return GetGroupByIndex(dictGroupIndexes[id]);
                }
            }
            catch (Exception ex)
            {
                Log.Error("AddrBookOp.GetGroupTOCByIndex(): Exception caught:", ex);
                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("ab_cannot_read_group"), id));
            }
            Log.Info("AddrBookOp.GetGroupTOCByIndex(): Requested group was not found");
            throw new IndvAddressBookControllerException(ResourceService.GetString("ab_not_found_group"));
        }

        public bool SetGroupAddress(IndvGroupAddressValue ag)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.SetGroupAddress(): Started");
            // Returns true once the id is found in the map; SetGroupByIndex logs a failed write
            // itself. An unknown id throws.
            if (dictGroupIndexes.ContainsKey(ag.Id))
            {
                Log.DebugFormat("AddrBookOp.SetGroupAddress(): Try to set group by index {0}", dictGroupIndexes[ag.Id]);
                Log.InfoObject("AddrBookOp.SetGroupAddress(): Person contact to set:", ag);
                SetGroupByIndex(dictGroupIndexes[ag.Id], ag);
                return true;
            }
            Log.InfoFormat("AddrBookOp.SetGroupAddress(): Cannot find group to set by ID {0}", ag.Id);
            throw new IndvAddressBookControllerException(ResourceService.GetString("ab_not_found_group"));
        }

        public int AddGroupAddress(IndvGroupAddressValue ag)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.AddGroupAddress(): Started");
            // Same id rules as AddPersonAddress: a negative id asks the device, otherwise the id
            // must be free in both maps.
            int id = ag.Id;
            if (id < 0)
            {
                Log.InfoFormat("AddrBookOp.AddGroupAddress(): New id is generated: {0}", id);
                id = GetNewID();
            }
            else if (IsNumberUsed(id))
            {
                Log.WarnFormat("AddrBookOp.AddGroupAddress(): ID {0} is alredy used", id);
                throw new IndvAddressBookOperatorException(string.Format(ResourceService.GetString("ab_cannot_add_group"), id)); ;
            }

            bool res = true;
            Log.Debug("AddrBookOp.AddGroupAddress(): Try to add new id to AB...");
            // WC1 path: the lowest free group slot receives the id, the mapping is stored, and
            // SetGroupAddress writes name and members through that mapping; ag.Id is assigned
            // first for that lookup.
            if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
            {
                Log.Info("AddrBookOp.AddGroupAddress(): Device is WC1");
                ag.Id = id;
                int index = SendGetIntMessage(OID_kmAddrGrpIDcheckMin);
                res = SendSetMessage(OID_kmAddrGrpUserID(index), id);
                if (!res)
                {
                    Log.Error("AddrBookOp.AddGroupAddress(): Add new ID to AB is failed");
                    throw new IndvAddressBookOperatorException(string.Format(ResourceService.GetString("ab_cannot_add_group"), id));
                }
                Log.InfoFormat("AddrBookOp.AddGroupAddress(): New index = {0}", index);
                dictGroupIndexes.Add(id, index);
                Log.Debug("AddrBookOp.AddGroupAddress(): Try to set other settings to newly created record...");
                Log.InfoObject("AddrBookOp.AddGroupAddress(): Group record to set:", ag);
                res = SetGroupAddress(ag);
            }
            else
            {//WC2,WC3,GDI2,GDI3
                Log.Info("AddrBookOp.AddGroupAddress(): Device is WC2/3");
                // Non-WC1 creation mirrors contacts with query byte 0 set to 2; example id 5 gives
                // {2, 0, 5}.
                res = SendSetMessage(OID_kmAddrGrpCreateByUserID, id);
                if (!res)
                {
                    Log.Error("AddrBookOp.AddGroupAddress(): The group could not be added");
                    throw new IndvAddressBookOperatorException(string.Format(ResourceService.GetString("ab_cannot_add_group"), id));
                }
                byte[] barr = new byte[3];
                barr[0] = 2;
                barr[1] = (byte)(id / 256);
                barr[2] = (byte)(id % 256);
                SendSetMessage(OID_kmAddrUserIDtoIndexSetUserID, barr);
                byte[] arr_reqs = SendGetBytesMessage(OID_kmAddrGetUserIDtoIndexGetIndex);
                // The index from bytes 1 and 2 is stored as a position and rebased by
                // SetGroupByIndex through recalculateGroupIndex.
                int indexFree = arr_reqs[1] * 256 + arr_reqs[2];

                int real_index = indexFree;
                Log.InfoFormat("AddrBookOp.AddGroupAddress(): New index = {0}", indexFree);
                dictGroupIndexes.Add(id, indexFree);
                Log.Debug("AddrBookOp.AddGroupAddress(): Try to set other settings to newly created record...");
                Log.InfoObject("AddrBookOp.AddGroupAddress(): Group record to set:", ag);
                res = SetGroupByIndex(real_index, ag);
            }
            if (!res)
            {
                Log.Error("AddrBookOp.AddGroupAddress(): Add operation was failed");
                throw new IndvAddressBookOperatorException(ResourceService.GetString("ab_cannot_add_group_unexpected")); ;
            }
            return id;
        }

        public bool DeleteGroupAddress(int id)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.DeleteGroupAddress(): Started");
            Log.InfoFormat("AddrBookOp.DeleteGroupAddress(): Try to delete record id: {0}", id);
            bool res = false;
            // As in DeletePersonAddress: a 60-second timeout restored in finally, and the map
            // updated only after the device confirms; an unknown id is logged and still returns
            // true.
            try
            {
                setTimeoutSettings(60000, 1);
                res = SendSetMessage(OID_kmAddrGrpIDdel, id);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                restoreTimeoutSettings();
            }
            if (!res)
            {
                Log.Info("AddrBookOp.DeleteGroupAddress(): Record was NOT removed");
                throw new IndvAddressBookControllerException(ResourceService.GetString("ab_cannot_remove_group"));
            }
            if (dictGroupIndexes.ContainsKey(id))
            {
                if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
                {
                    ReinitGroupsIndexesAfterRemove(dictGroupIndexes[id]);
                }
                dictGroupIndexes.Remove(id);
            }
            else
            {
                Log.Info("AddrBookOp.DeleteGroupAddress(): Group Id to remove not found");
            }
            Log.Info("AddrBookOp.DeleteGroupAddress(): Record was removed successfully");
            return res;
        }

        /// <summary>
        /// Returns null; contact summaries are read one position at a time through
        /// GetPersonTOCByIndex.
        /// </summary>
        public List<IndvPersonalAddressValue> GetPersonsTOC()
        {
            return null;
        }

        public List<IndvGroupAddressValue> GetGroupsTOC()
        {
            Log.Info("AddrBookOp.GetGroupsTOC(): Method is obsolete");
            return null;
        }

        internal List<int> GetUnusedIndexes(bool isGroup, bool toAdd)
        {
            // With toAdd, lists every number from 1 to MaxGroups + MaxPersons that no contact or
            // group id uses, in ascending order. Example: MaxPersons 5, MaxGroups 2, contact ids
            // {1, 3} and group id {6} give [2, 4, 5, 7]. Without toAdd an empty list is returned.
            if (toAdd)
            {
                int temp_count = Parent.GetModel().MaxGroups + Parent.GetModel().MaxPersons;
                List<int> list = new List<int>(temp_count);
                for (int i = 1; i <= temp_count; i++)
                {
                    list.Add(i);
                }
                foreach (int number in dictPersonalIndexes.Keys)
                {
                    list.Remove(number);
                }
                foreach (int number in dictGroupIndexes.Keys)
                {
                    list.Remove(number);
                }
                return list;
            }
            return new List<int>();
        }

        /// <summary>
        /// Checks both maps because contacts and groups draw ids from one pool. No device read is
        /// made, so on non-WC1 devices it sees only ids already loaded into the maps.
        /// </summary>
        public bool IsNumberUsed(int number)
        {
            Log.Info("AddrBookOp.IsNumberUsed(): Method is obsolete");
            return dictPersonalIndexes.ContainsKey(number) || dictGroupIndexes.ContainsKey(number);
        }

        /// <summary>
        /// Delegates to GetNewID, which asks the device for its minimum unused id on every call.
        /// </summary>
        public int GetMinUnusedRecord()
        {
            Log.Debug("AddrBookOp.GetMinUnusedRecord(): Started");
            int minUnusedNumber = GetNewID();
            Log.InfoFormat("AddrBookOp.GetMinUnusedRecord(): Minumum unused number = {0}", minUnusedNumber);
            return minUnusedNumber;
        }

        public bool ClearAll()
        {
            bool failExist = false;
            bool groupers_failExist = false;
            Log.Debug("AddrBookOp.ClearAll(): Started");
            bool res = false;
            Log.Debug("AddrBookOp.ClearAll(): Try to remove persons...");
            // Deletes everything under a 60-second timeout, contacts before groups, recording
            // failures per kind and continuing past them.
            try
            {
                setTimeoutSettings(60000, 1);
                if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                {//WC1
                    // WC1 deletes by each mapped user id; the map is not changed inside the loop,
                    // so enumerating it is allowed.
                    foreach (KeyValuePair<int, int> pair in dictPersonalIndexes)
                    {
                        res = SendSetMessage(OID_kmAddrPersonalIDdel, pair.Key);
                        if (!res)
                        {
                            Log.InfoFormat("AddrBookOp.ClearAll(): Cannot remove person record {0}", pair.Key);
                            failExist = true;
                        }
                    }
                }
                else
                {//WC2,WC3,GDI2,GDI3
                    // Non-WC1 walks positions from the total down to 1: read the user id stored at
                    // that position, moving the window as needed, then delete by that id. Working
                    // from the last position means the lower positions still hold the same records
                    // if the table closes up after each deletion. Example with 3 contacts:
                    // positions 3, 2 and 1 are read and deleted in that order.
                    for (int i = GetPersonRecordsCount(); i > 0; i--)
                    {
                        int index = recalculateContactIndex(i);
                        // After this read the variable holds a user id, which is what the delete
                        // object expects.
                        index = SendGetIntMessage(OID_kmAddrPersonalUserID(index));
                        res = SendSetMessage(OID_kmAddrPersonalIDdel, index);
                        if (!res)
                        {
                            Log.InfoFormat("AddrBookOp.ClearAll(): Cannot remove person record {0}", i);
                            failExist = true;
                        }
                    }
                }
                Log.Debug("AddrBookOp.ClearAll(): Try to remove groups...");
                if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                {//WC1
                    foreach (KeyValuePair<int, int> pair in dictGroupIndexes)
                    {
                        res = SendSetMessage(OID_kmAddrGrpIDdel, pair.Key);
                        if (!res)
                        {
                            Log.InfoFormat("AddrBookOp.ClearAll(): Cannot remove group record {0}", pair.Key);
                            groupers_failExist = true;
                        }
                    }
                }
                else
                {//WC2,WC3,GDI2,GDI3
                    for (int i = GetGroupRecordsCount(); i > 0; i--)
                    {
                        // Same countdown for groups; the variable again ends up holding the
                        // group's user id.
                        int index = recalculateGroupIndex(i);
                        index = SendGetIntMessage(OID_kmAddrGrpUserID(index));
                        res = SendSetMessage(OID_kmAddrGrpIDdel, index);
                        if (!res)
                        {
                            Log.Debug("Cannot remove person record " + i);
                            groupers_failExist = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                restoreTimeoutSettings();
            }

            // Contact failures are reported before group failures, so when both occur only the
            // contact message is seen; the maps are reloaded only when both kinds succeed.
            if (failExist)
            {
                throw new IndvAddressBookOperatorException(ResourceService.GetString("ab_cannot_remove_person"));
            }
            if (groupers_failExist)
            {
                throw new IndvAddressBookOperatorException(ResourceService.GetString("ab_cannot_remove_group"));
            }
            
            // InitialLoad resets the maps and reprobes capabilities. The returned value is the
            // last delete's result, so it is false when there was nothing to delete.
            InitialLoad();
            Log.Debug("AddrBookOp.ClearAll(): Finished");
            return res;
        }

        #endregion PublicMethods

        #region Properties

        private int GetPersonRecordsTotal()
        {
            return SendGetIntMessage(OID_kmAddrPersonalTotalCount);
        }

        //берем актуальное максимальное кол-во контактов
        private int ContactInnerMax
        {
            get
            {
                // Read from the device on first use and kept for the life of this instance;
                // InitialLoad does not reset it, so a changed device value is seen only by a new
                // instance.
                if (this.contactInnerMax < 0)
                {
                    this.contactInnerMax = SendGetIntMessage(OID_kmAddrPersonalIDindexMax);
                }
                return this.contactInnerMax;
            }
        }

        private int GrpInnerMax
        {
            get
            {
                // Lazily cached like ContactInnerMax, from the group window size object.
                if (this.grpInnerMax < 0)
                {
                    this.grpInnerMax = SendGetIntMessage(OID_kmAddrGrpIDindexMax);
                }
                return this.grpInnerMax;
            }
        }

        /// <summary>
        /// With Model null, the Check* methods skip the model values, and GetDeviceGeneration
        /// throws, which CheckIsIFaxSupported and CheckIsKeisyouSupported treat as an Unknown
        /// generation.
        /// </summary>
        public AddressBookModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        #endregion Properties
        #region PrivateMethods

        private int GetPersonNumberByIndex(int index)
        {//WC2,WC3,GDI2,GDI3
            int slotNumber = -1;
            // Returns the user id in slot index when its check column reads 1, otherwise -1. The
            // index is used as given, with no window rebasing.
            if (SendGetIntMessage(OID_kmAddrPersonalIDcheck(index)) == 1)
            {
                slotNumber = SendGetIntMessage(OID_kmAddrPersonalUserID(index));
            }
            else
            {
                slotNumber = -1;
            }
            return slotNumber;
        }

        private IndvPersonalAddressValue GetPersonByIndex(int index)
        {//WC2,WC3,GDI2,GDI3
            return GetPersonByIndex(index, false);
        }

        private IndvPersonalAddressValue GetPersonByIndex(int index, bool isTOC)
        {//WC2,WC3,GDI2,GDI3
            Log.Debug("AddrBookOp.GetPersonByIndex(): Started");
            Log.InfoFormat("AddrBookOp.GetPersonByIndex(): index = {0}, is TOC record = {1}", index, isTOC);
            // Rebases the position on non-WC1, then confirms the slot is in use before reading any
            // field.
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                index = recalculateContactIndex(index);
                Log.InfoFormat("AddrBookOp.GetPersonByIndex(): Device is WC2/3, recalculate index. Recalculated index is {0}", index);
            }
            if (SendGetIntMessage(OID_kmAddrPersonalIDcheck(index)) == 1)
            {
                // Field values are fetched in one multi-OID get: the OID list is built here and
                // the reply is matched back by position, so result[i] belongs to lSendOids[i].
                // Which OIDs join the list depends on generation, the capability flags and isTOC,
                // and any field read below must have been added here, otherwise IndexOf gives -1
                // and the indexing throws.
                IndvPersonalAddressValue addr = new IndvPersonalAddressValue(SendGetIntMessage(OID_kmAddrPersonalUserID(index)));
                List<string> lSendOids = new List<string>();

                lSendOids.Add(OID_kmAddrPersonalName(index));
                // GDI3 requests the kana column here; non-GDI generations add it in the next
                // block, so kana is requested at most once.
                if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.GDI3)
                    lSendOids.Add(OID_kmAddrPersonalKana(index));
                if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI2 &&
                    Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI3)
                {
                    lSendOids.Add(OID_kmAddrPersonalKana(index));
                    lSendOids.Add(OID_kmAddrEmailAddr(index));
                    lSendOids.Add(OID_kmAddrFTPaddr(index));
                    lSendOids.Add(OID_kmAddrSMBaddr(index));
                }
                lSendOids.Add(OID_kmAddrFaxNumber(index));
                if (isIFaxSupported)
                {
                    // For a full read with IFax support the address OID is added a second time
                    // below; IndexOf finds the first copy and both name the same object.
                    lSendOids.Add(OID_kmAddrInetFaxAddress(index));
                }
                if (!isTOC)
                {
                    lSendOids.Add(OID_kmAddrSendCorpName(index));
                    lSendOids.Add(OID_kmAddrSendPostName(index));
                    lSendOids.Add(OID_kmAddrSendAddrName(index));
                    if (isKeisyouSupported)
                    {
                        lSendOids.Add(OID_kmAddrSendKeisyou(index));
                    }
                    lSendOids.Add(OID_kmAddrFTPpathName(index));
                    lSendOids.Add(OID_kmAddrFTPLoginName(index));
                    lSendOids.Add(OID_kmAddrFTPLoginPasswd(index));
                    lSendOids.Add(OID_kmAddrFTPportNum(index));
                    lSendOids.Add(OID_kmAddrSMBpathName(index));
                    lSendOids.Add(OID_kmAddrSMBLoginName(index));
                    lSendOids.Add(OID_kmAddrSMBLoginPasswd(index));
                    lSendOids.Add(OID_kmAddrSMBportNum(index));
                    lSendOids.Add(OID_kmAddrFaxFcdSubAddr(index));
                    lSendOids.Add(OID_kmAddrFaxFcdPasswd(index));
                    lSendOids.Add(OID_kmAddrFaxCommSpeed(index));
                    lSendOids.Add(OID_kmAddrFaxEcm(index));
                    lSendOids.Add(OID_kmAddrFaxCodedKeyId(index));
                    lSendOids.Add(OID_kmAddrFaxCodedBoxIdEnable(index));
                    lSendOids.Add(OID_kmAddrFaxCodedBoxId(index));
                    if (isIFaxSupported)
                    {
                        lSendOids.Add(OID_kmAddrInetFaxAddress(index));
                        lSendOids.Add(OID_kmAddrInetFaxMode(index));
                        lSendOids.Add(OID_kmAddrInetFaxResolution(index));
                        lSendOids.Add(OID_kmAddrInetFaxFileType(index));
                        lSendOids.Add(OID_kmAddrInetFaxDataSize(index));
                    }
                }
                string[] result = SendGetMessage(lSendOids);
                // An empty reply is reported as an unknown error; a reply shorter than the list
                // throws later when indexed.
                if (result.Length == 0)
                {
                    throw new IndvAddressBookOperatorException(ResourceService.GetString("UnknownError"));
                }
                // This branch asks GetDeviceGeneration, which reads Model, while the list was
                // built from Parent's generation; when the two disagree, a lookup below can miss
                // its OID and throw.
                if (GetDeviceGeneration() == AddressBookModel.DeviceGenerations.GDI2 ||
                    GetDeviceGeneration() == AddressBookModel.DeviceGenerations.GDI3)
                {
                    addr.DisplayName = result[lSendOids.IndexOf(OID_kmAddrPersonalName(index))];
                    addr.FaxNumber = result[lSendOids.IndexOf(OID_kmAddrFaxNumber(index))];
                    if (GetDeviceGeneration() == AddressBookModel.DeviceGenerations.GDI3)
                    {
                        addr.DisplayNameKana = result[lSendOids.IndexOf(OID_kmAddrPersonalKana(index))];
                    }
                    if (!isTOC)
                    {
                        if (GetDeviceGeneration() == AddressBookModel.DeviceGenerations.GDI3)
                        {
                            addr.SendCorpName = result[lSendOids.IndexOf(OID_kmAddrSendCorpName(index))];
                            addr.SendPostName = result[lSendOids.IndexOf(OID_kmAddrSendPostName(index))];
                            addr.SendAddrName = result[lSendOids.IndexOf(OID_kmAddrSendAddrName(index))];
                        }
                        if (isFaxSupported)
                        {
                            // Enum.Parse on a numeric string yields the enum value with that
                            // number even when no member is defined for it; int.Parse throws on an
                            // empty or non-numeric reply.
                            int commSpeed = int.Parse(result[lSendOids.IndexOf(OID_kmAddrFaxCommSpeed(index))]);
                            addr.FaxCommSpeed = (IndvPersonalAddressValue.FaxStartSpeed)Enum.Parse(typeof(IndvPersonalAddressValue.FaxStartSpeed), commSpeed.ToString());
                            int ecmSetting = int.Parse(result[lSendOids.IndexOf(OID_kmAddrFaxEcm(index))]);
                            addr.FaxECM = (IndvPersonalAddressValue.FaxOnOff)Enum.Parse(typeof(IndvPersonalAddressValue.FaxOnOff), ecmSetting.ToString());
                        }
                    }
                }
                else
                {
                    // Non-GDI generations fill the columns added for them; a summary read stops
                    // after name, kana, email, FTP and SMB hosts, fax number and, when supported,
                    // the IFax address.
                    addr.DisplayName = result[lSendOids.IndexOf(OID_kmAddrPersonalName(index))];
                    addr.DisplayNameKana = result[lSendOids.IndexOf(OID_kmAddrPersonalKana(index))];
                    addr.MailAddress = result[lSendOids.IndexOf(OID_kmAddrEmailAddr(index))];
                    addr.FtpHostName = result[lSendOids.IndexOf(OID_kmAddrFTPaddr(index))];
                    addr.SmbHostName = result[lSendOids.IndexOf(OID_kmAddrSMBaddr(index))];
                    addr.FaxNumber = result[lSendOids.IndexOf(OID_kmAddrFaxNumber(index))];
                    if (isIFaxSupported)
                    {
                        addr.InetFAXAddr = result[lSendOids.IndexOf(OID_kmAddrInetFaxAddress(index))];
                    }
                    if (!isTOC)
                    {
                        addr.SendCorpName = result[lSendOids.IndexOf(OID_kmAddrSendCorpName(index))];
                        addr.SendPostName = result[lSendOids.IndexOf(OID_kmAddrSendPostName(index))];
                        addr.SendAddrName = result[lSendOids.IndexOf(OID_kmAddrSendAddrName(index))];

                        if (isKeisyouSupported)
                        {
                            // An empty Keisyou reply leaves SendKeisyou at the value the new
                            // record object starts with.
                            string keiKey = result[lSendOids.IndexOf(OID_kmAddrSendKeisyou(index))];
                            if (!string.IsNullOrEmpty(keiKey))
                            {
                                addr.SendKeisyou = int.Parse(keiKey);
                            }
                        }
                        addr.FtpPath = result[lSendOids.IndexOf(OID_kmAddrFTPpathName(index))];
                        addr.FtpLoginName = result[lSendOids.IndexOf(OID_kmAddrFTPLoginName(index))];
                        addr.FtpLoginPasswd = result[lSendOids.IndexOf(OID_kmAddrFTPLoginPasswd(index))];
                        // Ports are parsed as integers, so an empty port reply throws
                        // FormatException and the whole read fails.
                        addr.FtpPort = int.Parse(result[lSendOids.IndexOf(OID_kmAddrFTPportNum(index))]);
                        addr.SmbPath = result[lSendOids.IndexOf(OID_kmAddrSMBpathName(index))];
                        addr.SmbLoginName = result[lSendOids.IndexOf(OID_kmAddrSMBLoginName(index))];
                        addr.SmbLoginPasswd = result[lSendOids.IndexOf(OID_kmAddrSMBLoginPasswd(index))];
                        addr.SmbPort = int.Parse(result[lSendOids.IndexOf(OID_kmAddrSMBportNum(index))]);

                        if (isFaxSupported)
                        {
                            addr.FaxSubaddress = result[lSendOids.IndexOf(OID_kmAddrFaxFcdSubAddr(index))];
                            addr.FaxPassword = result[lSendOids.IndexOf(OID_kmAddrFaxFcdPasswd(index))];
                            int commSpeed = int.Parse(result[lSendOids.IndexOf(OID_kmAddrFaxCommSpeed(index))]);
                            addr.FaxCommSpeed = (IndvPersonalAddressValue.FaxStartSpeed)Enum.Parse(typeof(IndvPersonalAddressValue.FaxStartSpeed), commSpeed.ToString());
                            int ecmSetting = int.Parse(result[lSendOids.IndexOf(OID_kmAddrFaxEcm(index))]);
                            addr.FaxECM = (IndvPersonalAddressValue.FaxOnOff)Enum.Parse(typeof(IndvPersonalAddressValue.FaxOnOff), ecmSetting.ToString());
                            // Key numbers outside 0..20 are logged and treated as 0, and any
                            // non-zero key turns FaxEncryption on. Example: 25 becomes 0 and Off,
                            // while 3 stays 3 and On. The key-enable column is not read; the flag
                            // comes only from the key number.
                            addr.FaxEncryptKeyNumber = int.Parse(result[lSendOids.IndexOf(OID_kmAddrFaxCodedKeyId(index))]);
                            if (addr.FaxEncryptKeyNumber < 0 || addr.FaxEncryptKeyNumber > 20)
                            {
                                Log.WarnFormat("AddrBookOp.GetPersonByIndex(): FaxEncryptKeyNumber = {0}, it was converted to 0", addr.FaxEncryptKeyNumber);
                                addr.FaxEncryptKeyNumber = 0;
                            }
                            if (addr.FaxEncryptKeyNumber > 0)
                            {
                                addr.FaxEncryption = IndvPersonalAddressValue.FaxOnOff.On;
                            }
                            else
                            {
                                addr.FaxEncryption = IndvPersonalAddressValue.FaxOnOff.Off;
                            }
                            addr.FaxEncryptBoxID = result[lSendOids.IndexOf(OID_kmAddrFaxCodedBoxId(index))];
                            int S3 = int.Parse(result[lSendOids.IndexOf(OID_kmAddrFaxCodedBoxIdEnable(index))]);
                            addr.FaxEncryptBoxEnabled = (IndvPersonalAddressValue.FaxOnOff)Enum.Parse(typeof(IndvPersonalAddressValue.FaxOnOff), S3.ToString());
                        }
                        if (isIFaxSupported)
                        {
                            addr.InetFAXAddr = result[lSendOids.IndexOf(OID_kmAddrInetFaxAddress(index))];
                            int S1 = int.Parse(result[lSendOids.IndexOf(OID_kmAddrInetFaxMode(index))]);
                            addr.InetFAXMode = (IndvPersonalAddressValue.IFaxMode)Enum.Parse(typeof(IndvPersonalAddressValue.IFaxMode), S1.ToString());
                            addr.InetFAXResolution = int.Parse(result[lSendOids.IndexOf(OID_kmAddrInetFaxResolution(index))]);
                            int S2 = int.Parse(result[lSendOids.IndexOf(OID_kmAddrInetFaxFileType(index))]);
                            addr.InetFAXFileType = (IndvPersonalAddressValue.IFaxFileFormat)Enum.Parse(typeof(IndvPersonalAddressValue.IFaxFileFormat), S2.ToString());
                            addr.InetFAXDataSize = int.Parse(result[lSendOids.IndexOf(OID_kmAddrInetFaxDataSize(index))]);
                        }
                    }
                }
                Log.InfoObject("AddrBookOp.GetPersonByIndex(): Returned record:", addr);
                return addr;
            }
            else
            {
                // A slot whose check column is not 1 throws, with the rebased index in the
                // message.
                Log.Warn("AddrBookOp.GetPersonByIndex(): Record is empty or not used");
                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("ab_cannot_read_contact"), index));
            }
        }

        protected virtual bool SetPersonByIndex(IndvPersonalAddressValue addr, int index)
        {//WC2,WC3,GDI2,GDI3
            // Writes every field the generation supports, empty ones included, with one SNMP set
            // per field. A failed set is counted and named in an error text while the remaining
            // writes continue; the method returns true only when no set failed.
            Log.Debug("AddrBookOp.SetPersonByIndex(): Started");
            Log.InfoFormat("AddrBookOp.SetPersonByIndex(): index = {0}", index);
            Log.InfoObject("AddrBookOp.SetPersonByIndex(): Person to set:", addr);
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                index = recalculateContactIndex(index);
                Log.InfoFormat("AddrBookOp.SetPersonByIndex(): Device is WC2/3, recalculate index. Recalculated index = {0}", index);
            }
            int errCounter = 0;
            AddressBookModel.DeviceGenerations DevGen;
            try
            {
                // If this second generation lookup throws, the Unknown generation reaches the
                // default case, which returns false with no field written.
                DevGen = Parent.GetDeviceGeneration();
            }
            catch
            {
                DevGen = AddressBookModel.DeviceGenerations.Unknown;
            }
            // Each failed field's name is appended here and the text is logged once at the end.
            String aErrorSettedProperties = "Address Book Controler: SetPersonByIndex : This properties doesn't set: ";
            switch (DevGen)
            {
                case AddressBookModel.DeviceGenerations.WC2:
                case AddressBookModel.DeviceGenerations.WC3:
                    if (!SendSetMessage(OID_kmAddrPersonalName(index), addr.DisplayName))
                    {
                        errCounter ++;
                        aErrorSettedProperties += "addr.DisplayName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrPersonalKana(index), addr.DisplayNameKana))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.DisplayNameKana, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendCorpName(index), addr.SendCorpName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendCorpName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendPostName(index), addr.SendPostName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendPostName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendAddrName(index), addr.SendAddrName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendAddrName, ";
                    }
                    // Keisyou is written only when supported and SendCheckGetMessage succeeds for
                    // this record's Keisyou OID.
                    if ((isKeisyouSupported) && (SendCheckGetMessage(OID_kmAddrSendKeisyou(index))))
                    {
                        if (!SendSetMessage(OID_kmAddrSendKeisyou(index), addr.SendKeisyou))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SendKeisyou, ";
                        }
                    }
                    if (!SendSetMessage(OID_kmAddrEmailAddr(index), addr.MailAddress))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.MailAddress, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFTPaddr(index), addr.FtpHostName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FtpHostName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFTPpathName(index), addr.FtpPath))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FtpPath, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFTPLoginName(index), addr.FtpLoginName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FtpLoginName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFTPLoginPasswd(index), addr.FtpLoginPasswd))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FtpLoginPasswd, ";
                    }
                    // Ports are written only when the model exposes the port property and the
                    // value is non-zero, so 0 leaves the device port as it is.
                    if ((this.Parent.GetModel().PersonalModel.FtpPort != null) && (addr.FtpPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPportNum(index), addr.FtpPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpPort, ";
                        }
                    }
                    if (!SendSetMessage(OID_kmAddrSMBaddr(index), addr.SmbHostName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SmbHostName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSMBpathName(index), addr.SmbPath))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SmbPath, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSMBLoginName(index), addr.SmbLoginName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SmbLoginName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSMBLoginPasswd(index), addr.SmbLoginPasswd))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SmbLoginPasswd, ";
                    }
                    if ((this.Parent.GetModel().PersonalModel.SmbPort != null) && (addr.SmbPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBportNum(index), addr.SmbPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbPort, ";
                        }
                    }
                    // Fax fields are written only when fax is supported and a get on this record's
                    // fax number OID succeeds; otherwise the whole block is skipped without
                    // counting errors.
                    if (isFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrFaxNumber(index)))
                        {
                            if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxNumber, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxFcdSubAddr(index), addr.FaxSubaddress))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxSubaddress, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxFcdPasswd(index), addr.FaxPassword))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxPassword, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxCommSpeed, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxECM, ";
                            }
                            // Key numbers outside 0..20 are sent as 0, matching the read side,
                            // which also maps them to 0. Example: 21 is sent as 0 and 7 as 7.
                            int k = 0;
                            if ((addr.FaxEncryptKeyNumber >= 0) && (addr.FaxEncryptKeyNumber <= 20))
                            {
                                k = addr.FaxEncryptKeyNumber;
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCodedKeyId(index), k))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxEncryptKeyNumber, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCodedKeyIdEnable(index), (int)addr.FaxEncryption))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxEncryption, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCodedBoxIdEnable(index), (int)addr.FaxEncryptBoxEnabled))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxEncryptBoxEnabled, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCodedBoxId(index), addr.FaxEncryptBoxID))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxEncryptBoxID, ";
                            }
                        }
                    }
                    // IFax fields follow the same rule, gated by the IFax flag and a successful
                    // get on the IFax address OID.
                    if (isIFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrInetFaxAddress(index)))
                        {
                            if (!SendSetMessage(OID_kmAddrInetFaxAddress(index), addr.InetFAXAddr))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.InetFAXAddr, ";
                            }
                            if (!SendSetMessage(OID_kmAddrInetFaxMode(index), (int)addr.InetFAXMode))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.InetFAXMode, ";
                            }
                            // Resolution and data size of -1 or 0 are not written, leaving the
                            // device values in place.
                            if ((addr.InetFAXResolution != -1) && (addr.InetFAXResolution != 0))
                            {
                                if (!SendSetMessage(OID_kmAddrInetFaxResolution(index), addr.InetFAXResolution))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.InetFAXResolution, ";
                                }
                            }
                            if (!SendSetMessage(OID_kmAddrInetFaxFileType(index), (int)addr.InetFAXFileType))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.InetFAXFileType, ";
                            }
                            if ((addr.InetFAXDataSize != -1) && (addr.InetFAXDataSize != 0))
                            {
                                if (!SendSetMessage(OID_kmAddrInetFaxDataSize(index), addr.InetFAXDataSize))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.InetFAXDataSize, ";
                                }
                            }
                        }
                    }
                    break;
                case AddressBookModel.DeviceGenerations.WC1:
                    // WC1 sends the display name to the column built by OID_kmAddrPersonalKana.
                    // This case writes no kana, sender-name, login or Keisyou fields, and writes
                    // its fax fields without checking the fax capability.
                    if (!SendSetMessage(OID_kmAddrPersonalKana(index), addr.DisplayName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.DisplayName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrEmailAddr(index), addr.MailAddress))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.MailAddress, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFTPaddr(index), addr.FtpHostName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FtpHostName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFTPpathName(index), addr.FtpPath))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FtpPath, ";
                    }
                    if ((this.Parent.GetModel().PersonalModel.FtpPort != null) && (addr.FtpPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPportNum(index), addr.FtpPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpPort, ";
                        }
                    }
                    if (!SendSetMessage(OID_kmAddrSMBaddr(index), addr.SmbHostName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SmbHostName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSMBpathName(index), addr.SmbPath))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SmbPath, ";
                    }
                    if ((this.Parent.GetModel().PersonalModel.SmbPort != null) && (addr.SmbPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBportNum(index), addr.SmbPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbPort, ";
                        }
                    }
                    if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxNumber, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxFcdSubAddr(index), addr.FaxSubaddress))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxSubaddress, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxFcdPasswd(index), addr.FaxPassword))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxPassword, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxCommSpeed, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxECM, ";
                    }
                    int i = 0;
                    if ((addr.FaxEncryptKeyNumber >= 0) && (addr.FaxEncryptKeyNumber <= 20))
                    {
                        i = addr.FaxEncryptKeyNumber;
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCodedKeyId(index), i))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxEncryptKeyNumber, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCodedKeyIdEnable(index), (int)addr.FaxEncryption))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxEncryption, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCodedBoxIdEnable(index), (int)addr.FaxEncryptBoxEnabled))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxEncryptBoxEnabled, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCodedBoxId(index), addr.FaxEncryptBoxID))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxEncryptBoxID, ";
                    }
                    break;
                // GDI2 writes only the name and, when fax is supported and the number OID answers,
                // number, speed and ECM.
                case AddressBookModel.DeviceGenerations.GDI2:
                    if (!SendSetMessage(OID_kmAddrPersonalName(index), addr.DisplayName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.DisplayName, ";
                    }
                    if (isFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrFaxNumber(index)))
                        {
                            if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxNumber, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxCommSpeed, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxECM, ";
                            }
                        }
                    }
                    break;
                case AddressBookModel.DeviceGenerations.GDI3:
                    if (!SendSetMessage(OID_kmAddrPersonalName(index), addr.DisplayName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.DisplayName, ";
                    }
                    // When LocaleChecker.IsSubnameAvailable is false the kana takes the display
                    // name; the assignment also changes the caller's object.
                    addr.DisplayNameKana = LocaleChecker.IsSubnameAvailable ? addr.DisplayNameKana : addr.DisplayName;
                    if (!SendSetMessage(OID_kmAddrPersonalKana(index), addr.DisplayNameKana))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.DisplayNameKana, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendCorpName(index), addr.SendCorpName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendCorpName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendPostName(index), addr.SendPostName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendPostName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendAddrName(index), addr.SendAddrName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendAddrName, ";
                    }
                    if (isFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrFaxNumber(index)))
                        {
                            if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxNumber, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxCommSpeed, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxECM, ";
                            }
                        }
                    }
                    break;
                default:
                    return false;

            }
            if (errCounter != 0)
            {                
                Log.ErrorFormat("AddrBookOp.SetPersonByIndex(): Cannot set person record. errProperties: {0}", aErrorSettedProperties);
            }
            return (errCounter == 0);
        }

        protected virtual bool SetForcePersonByIndex(IndvPersonalAddressValue addr, int index)
        {//WC2,WC3,GDI2,GDI3
            // Like SetPersonByIndex, but writes only fields holding a value: null or empty strings
            // and several default values are skipped, so those device fields keep what they hold.
            // AddPersonAddress uses it for new records and SetForcePersonAddress for updates.
            DateTime start = DateTime.Now;
            Log.Debug("AddrBookOp.SetForcePersonByIndex(): Started");
            Log.InfoFormat("AddrBookOp.SetForcePersonByIndex(): index = {0}", index);
            Log.InfoObject("AddrBookOp.SetForcePersonByIndex(): Person to set:", addr);
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                index = recalculateContactIndex(index);
                Log.InfoFormat("AddrBookOp.SetForcePersonByIndex(): Device is WC2/3, recalculate index. Recalculated index = {0}", index);
            }
            int errCounter = 0;
            AddressBookModel.DeviceGenerations DevGen;
            try
            {
                DevGen = Parent.GetDeviceGeneration();
            }
            catch
            {
                DevGen = AddressBookModel.DeviceGenerations.Unknown;
            }
            String aErrorSettedProperties = "Address Book Controler: SetForcePersonByIndex : This properties doesn't set: ";
            switch (DevGen)
            {
                case AddressBookModel.DeviceGenerations.WC2:
                case AddressBookModel.DeviceGenerations.WC3:
                    if (!string.IsNullOrEmpty(addr.DisplayName))
                    {
                        if (!SendSetMessage(OID_kmAddrPersonalName(index), addr.DisplayName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.DisplayName, ";
                        }
                    }
                    DateTime time = new DateTime(DateTime.Now.Ticks - start.Ticks);
                    Log.InfoFormat("AddrBookOp.SetForcePersonByIndex(): Point #1: {0}:{1}",time.Second,time.Millisecond);
                    // An empty kana on WC2/WC3 is replaced by a one-character NUL string, so the
                    // kana write always happens; the replacement stays in addr.
                    if (string.IsNullOrEmpty(addr.DisplayNameKana))
                    {
                        addr.DisplayNameKana = "\0";
                    }
                    if (!SendSetMessage(OID_kmAddrPersonalKana(index), addr.DisplayNameKana))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.DisplayNameKana, ";
                    }
                    if (!string.IsNullOrEmpty(addr.SendCorpName))
                    {
                        if (!SendSetMessage(OID_kmAddrSendCorpName(index), addr.SendCorpName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SendCorpName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SendPostName))
                    {
                        if (!SendSetMessage(OID_kmAddrSendPostName(index), addr.SendPostName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SendPostName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SendAddrName))
                    {
                        if (!SendSetMessage(OID_kmAddrSendAddrName(index), addr.SendAddrName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SendAddrName, ";
                        }
                    }


                    if ((isKeisyouSupported) && (SendCheckGetMessage(OID_kmAddrSendKeisyou(index))))
                    {
                        if (!SendSetMessage(OID_kmAddrSendKeisyou(index), addr.SendKeisyou))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SendKeisyou, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.MailAddress))
                    {
                        if (!SendSetMessage(OID_kmAddrEmailAddr(index), addr.MailAddress))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.MailAddress, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FtpHostName))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPaddr(index), addr.FtpHostName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpHostName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FtpPath))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPpathName(index), addr.FtpPath))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpPath, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FtpLoginName))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPLoginName(index), addr.FtpLoginName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpLoginName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FtpLoginPasswd))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPLoginPasswd(index), addr.FtpLoginPasswd))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpLoginPasswd, ";
                        }
                    }
                    if ((this.Parent.GetModel().PersonalModel.FtpPort != null) && (addr.FtpPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPportNum(index), addr.FtpPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpPort, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SmbHostName))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBaddr(index), addr.SmbHostName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbHostName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SmbPath))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBpathName(index), addr.SmbPath))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbPath, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SmbLoginName))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBLoginName(index), addr.SmbLoginName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbLoginName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SmbLoginPasswd))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBLoginPasswd(index), addr.SmbLoginPasswd))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbLoginPasswd, ";
                        }
                    }
                    if ((this.Parent.GetModel().PersonalModel.SmbPort != null) && (addr.SmbPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBportNum(index), addr.SmbPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbPort, ";
                        }
                    }

                    if (isFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrFaxNumber(index)))
                        {
                            if (!string.IsNullOrEmpty(addr.FaxNumber))
                            {
                                if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxNumber, ";
                                }
                            }
                            if (!string.IsNullOrEmpty(addr.FaxSubaddress))
                            {
                                if (!SendSetMessage(OID_kmAddrFaxFcdSubAddr(index), addr.FaxSubaddress))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxSubaddress, ";
                                }
                            }
                            if (!string.IsNullOrEmpty(addr.FaxPassword))
                            {
                                if (!SendSetMessage(OID_kmAddrFaxFcdPasswd(index), addr.FaxPassword))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxPassword, ";
                                }
                            }
                            // Speed 0 is skipped, while ECM is written whenever the fax number OID
                            // answers.
                            if (addr.FaxCommSpeed != 0)
                            {
                                if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxCommSpeed, ";
                                }
                            }
                            if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxECM, ";
                            }
                            // The key number and its enable flag are written only for keys 1..20;
                            // 0 or an out-of-range key writes neither, whereas SetPersonByIndex
                            // sends 0 in that case.
                            if ((addr.FaxEncryptKeyNumber != 0) && (addr.FaxEncryptKeyNumber > 0) && (addr.FaxEncryptKeyNumber <= 20))
                            {
                                if (!SendSetMessage(OID_kmAddrFaxCodedKeyId(index), addr.FaxEncryptKeyNumber))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxEncryptKeyNumber, ";
                                }
                                if (!SendSetMessage(OID_kmAddrFaxCodedKeyIdEnable(index), (int)addr.FaxEncryption))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxEncryption, ";
                                }
                            }
                            // The box flag is written only when it is not Off, and the box id only
                            // when it is non-empty.
                            if (addr.FaxEncryptBoxEnabled != IndvPersonalAddressValue.FaxOnOff.Off)
                            {
                                if (!SendSetMessage(OID_kmAddrFaxCodedBoxIdEnable(index), (int)addr.FaxEncryptBoxEnabled))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxEncryptBoxEnabled, ";
                                }
                            }
                            if (!string.IsNullOrEmpty(addr.FaxEncryptBoxID))
                            {
                                if (!SendSetMessage(OID_kmAddrFaxCodedBoxId(index), addr.FaxEncryptBoxID))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxEncryptBoxID, ";
                                }
                            }
                        }
                    }
                    if (isIFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrInetFaxAddress(index)))
                        {
                            if (!string.IsNullOrEmpty(addr.InetFAXAddr))
                            {
                                if (!SendSetMessage(OID_kmAddrInetFaxAddress(index), addr.InetFAXAddr))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.InetFAXAddr, ";
                                }
                            }
                            // IFax values equal to Simple mode, resolution -1, 0 or 3, file type
                            // TIFF_MH, or data size -1, 0 or 1 are not written.
                            if (addr.InetFAXMode != IndvPersonalAddressValue.IFaxMode.Simple)
                            {
                                if (!SendSetMessage(OID_kmAddrInetFaxMode(index), (int)addr.InetFAXMode))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.InetFAXMode, ";
                                }
                            }
                            if ((addr.InetFAXResolution != -1) && (addr.InetFAXResolution != 0) && (addr.InetFAXResolution != 3))
                            {
                                if (!SendSetMessage(OID_kmAddrInetFaxResolution(index), addr.InetFAXResolution))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.InetFAXResolution, ";
                                }
                            }
                            if (addr.InetFAXFileType != IndvPersonalAddressValue.IFaxFileFormat.TIFF_MH)
                            {
                                if (!SendSetMessage(OID_kmAddrInetFaxFileType(index), (int)addr.InetFAXFileType))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.InetFAXFileType, ";
                                }
                            }
                            if ((addr.InetFAXDataSize != -1) && (addr.InetFAXDataSize != 0) && (addr.InetFAXDataSize != 1))
                            {
                                if (!SendSetMessage(OID_kmAddrInetFaxDataSize(index), addr.InetFAXDataSize))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.InetFAXDataSize, ";
                                }
                            }
                        }
                    }
                    // Second timing point for the WC2/WC3 path, measured from method entry like
                    // the first.
                    time = new DateTime(DateTime.Now.Ticks - start.Ticks);
                    Log.InfoFormat("AddrBookOp.SetForcePersonByIndex(): Point #2: {0}:{1}", time.Second, time.Millisecond);
                    break;
                // WC1 skips empty strings but still writes speed, ECM, the key number (sent as 0
                // when outside 0..20), the key flag and the box flag, with no capability checks.
                case AddressBookModel.DeviceGenerations.WC1:
                    if (!string.IsNullOrEmpty(addr.DisplayName))
                    {
                        if (!SendSetMessage(OID_kmAddrPersonalKana(index), addr.DisplayName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.DisplayName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.MailAddress))
                    {
                        if (!SendSetMessage(OID_kmAddrEmailAddr(index), addr.MailAddress))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.MailAddress, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FtpHostName))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPaddr(index), addr.FtpHostName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpHostName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FtpPath))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPpathName(index), addr.FtpPath))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpPath, ";
                        }
                    }
                    if ((this.Parent.GetModel().PersonalModel.FtpPort != null) && (addr.FtpPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrFTPportNum(index), addr.FtpPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FtpPort, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SmbHostName))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBaddr(index), addr.SmbHostName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbHostName, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.SmbPath))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBpathName(index), addr.SmbPath))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbPath, ";
                        }
                    }
                    if ((this.Parent.GetModel().PersonalModel.SmbPort != null) && (addr.SmbPort != 0))
                    {
                        if (!SendSetMessage(OID_kmAddrSMBportNum(index), addr.SmbPort))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.SmbPort, ";
                        }
                    }
                    if(!string.IsNullOrEmpty(addr.FaxNumber))
                    {
                        if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FaxNumber, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FaxSubaddress))
                    {
                        if (!SendSetMessage(OID_kmAddrFaxFcdSubAddr(index), addr.FaxSubaddress))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FaxSubaddress, ";
                        }
                    }
                    if (!string.IsNullOrEmpty(addr.FaxPassword))
                    {
                        if (!SendSetMessage(OID_kmAddrFaxFcdPasswd(index), addr.FaxPassword))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FaxPassword, ";
                        }
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxCommSpeed, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxECM, ";
                    }
                    int xx = 0;
                    if ((addr.FaxEncryptKeyNumber >= 0) && (addr.FaxEncryptKeyNumber <= 20))
                    {
                        xx = addr.FaxEncryptKeyNumber;
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCodedKeyId(index), xx))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxEncryptKeyNumber, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCodedKeyIdEnable(index), (int)addr.FaxEncryption))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxEncryption, ";
                    }
                    if (!SendSetMessage(OID_kmAddrFaxCodedBoxIdEnable(index), (int)addr.FaxEncryptBoxEnabled))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.FaxEncryptBoxEnabled, ";
                    }
                    if ((addr.FaxEncryptBoxID != null) && (addr.FaxEncryptBoxID != ""))
                    {
                        if (!SendSetMessage(OID_kmAddrFaxCodedBoxId(index), addr.FaxEncryptBoxID))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.FaxEncryptBoxID, ";
                        }
                    }
                    break;
                case AddressBookModel.DeviceGenerations.GDI2:
                    if (!string.IsNullOrEmpty(addr.DisplayName))
                    {
                        if (!SendSetMessage(OID_kmAddrPersonalName(index), addr.DisplayName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.DisplayName, ";
                        }
                    }
                    // GDI2 writes a non-empty name and, behind the fax flag and a successful
                    // number get, a non-empty number, a non-zero speed and ECM.
                    if (isFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrFaxNumber(index)))
                        {
                            if (!string.IsNullOrEmpty(addr.FaxNumber))
                            {
                                if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxNumber, ";
                                }
                            }
                            if (addr.FaxCommSpeed != 0)
                            {
                                if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                                {
                                    errCounter++;
                                    aErrorSettedProperties += "addr.FaxCommSpeed, ";
                                }
                            }
                            if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxECM, ";
                            }
                        }
                    }
                    break;
                // GDI3 writes the sender names even when empty, a non-empty display name, and the
                // kana under the same locale rule as SetPersonByIndex.
                case AddressBookModel.DeviceGenerations.GDI3:
                    if (!SendSetMessage(OID_kmAddrSendCorpName(index), addr.SendCorpName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendCorpName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendPostName(index), addr.SendPostName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendPostName, ";
                    }
                    if (!SendSetMessage(OID_kmAddrSendAddrName(index), addr.SendAddrName))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.SendAddrName, ";
                    }
                    if (!string.IsNullOrEmpty(addr.DisplayName))
                    {
                        if (!SendSetMessage(OID_kmAddrPersonalName(index), addr.DisplayName))
                        {
                            errCounter++;
                            aErrorSettedProperties += "addr.DisplayName, ";
                        }
                    }
                    addr.DisplayNameKana = LocaleChecker.IsSubnameAvailable ? addr.DisplayNameKana : addr.DisplayName;
                    if (!SendSetMessage(OID_kmAddrPersonalKana(index), addr.DisplayNameKana))
                    {
                        errCounter++;
                        aErrorSettedProperties += "addr.DisplayNameKana, ";
                    }
                    if (isFaxSupported)
                    {
                        if (SendCheckGetMessage(OID_kmAddrFaxNumber(index)))
                        {
                            if (!SendSetMessage(OID_kmAddrFaxNumber(index), addr.FaxNumber))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxNumber, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxCommSpeed(index), (int)addr.FaxCommSpeed))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxCommSpeed, ";
                            }
                            if (!SendSetMessage(OID_kmAddrFaxEcm(index), (int)addr.FaxECM))
                            {
                                errCounter++;
                                aErrorSettedProperties += "addr.FaxECM, ";
                            }
                        }
                    }
                    break;
                default:
                    return false;
            }
            if (errCounter != 0)
            {
                Log.ErrorFormat("AddrBookOp.SetForcePersonByIndex(): Cannot set person record. errProperties: {0}", aErrorSettedProperties);
            }
            return (errCounter == 0);
        }

        private int GetGroupRecordsTotal()
        {
            return SendGetIntMessage(OID_kmAddrGrpTotalCount);
        }

        /// <summary>
        /// Group counterpart of GetPersonNumberByIndex: the user id when the slot's check column
        /// reads 1, otherwise -1, with no rebasing.
        /// </summary>
        private int GetGroupNumberByIndex(int index)
        {//WC2,WC3,GDI2,GDI3
            int groupNumber = -1;
            if (SendGetIntMessage(OID_kmAddrGrpIDcheck(index)) == 1)
            {
                groupNumber = SendGetIntMessage(OID_kmAddrGrpUserID(index));
            }
            return groupNumber;
        }

        private IndvGroupAddressValue GetGroupByIndex(int index)
        {//WC2,WC3,GDI2,GDI3
            return GetGroupByIndex(index, false);
        }

        private IndvGroupAddressValue GetGroupByIndex(int index, bool isTOC)
        {//WC2,WC3,GDI2,GDI3
            Log.DebugFormat("AddrBookOp.GetGroupByIndex(): Started");
            Log.InfoFormat("AddrBookOp.GetGroupByIndex(): index = {0}, is TOC record = {1}", index, isTOC);
            // Rebases the position on non-WC1; name and kana are then read with separate gets, and
            // GDI2 gets no kana read.
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                index = recalculateGroupIndex(index);
                Log.InfoFormat("AddrBookOp.GetGroupByIndex(): Device is WC2/3, recalculate index. Recalculated index = {0}", index);
            }
            if (SendGetIntMessage(OID_kmAddrGrpIDcheck(index)) == 1)
            {
                IndvGroupAddressValue addr = new IndvGroupAddressValue(SendGetIntMessage(OID_kmAddrGrpUserID(index)));
                addr.DisplayName = SendGetMessage(OID_kmAddrGrpName(index));
                if (GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI2)
                    addr.DisplayNameKana = SendGetMessage(OID_kmAddrGrpKana(index));
                if (!isTOC)
                {
                    // A full read decodes each member list from its packed byte array. On WC1 the
                    // arrays hold device slots, which are turned into contact user ids through the
                    // contact map; other generations use the decoded values as they are. Each
                    // decode also sets m_ByteArrayLength, so afterwards it holds the length of the
                    // last list decoded.
                    byte[] bar_email = SendGetBytesMessage(OID_kmAddrGrpMbrEmailId(index));
                    if (bar_email != null)
                    {
                        int[] arrAVAddressId = byteArrayToIDs(bar_email, _mbrDataSize);
                        if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                        {
                            arrAVAddressId = GetPersonalNumListByIndexList(arrAVAddressId);
                        }
                        addr.IdMail = arrAVAddressId;
                    }
                    byte[] barr_fax = SendGetBytesMessage(OID_kmAddrGrpMbrFaxId(index));
                    byte[] barr_fax2 = null;
                    byte[] barr_fax3 = null;
                    byte[] barr_fax4 = null;
                    // Non-WC1 fax members may span blocks 1 to 4; blocks that read back non-null
                    // are decoded and appended in block order. Example with 2-byte slots: block 1
                    // {0,3,0,9} and block 2 {0,12,0,0} give [3, 9, 12].
                    if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
                    {
                        barr_fax2 = SendGetBytesMessage(OID_kmAddrGrpMbrFaxId(index, 2));
                        barr_fax3 = SendGetBytesMessage(OID_kmAddrGrpMbrFaxId(index, 3));
                        barr_fax4 = SendGetBytesMessage(OID_kmAddrGrpMbrFaxId(index, 4));
                    }
                    if (barr_fax != null)
                    {
                        int[] arrAVAddressId = byteArrayToIDs(barr_fax, _mbrDataSize);
                        if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                        {
                            arrAVAddressId = GetPersonalNumListByIndexList(arrAVAddressId);
                        }
                        else
                        {
                            List<int> arrFaxIds = new List<int>();
                            arrFaxIds.AddRange(arrAVAddressId);
                            if (barr_fax2 != null)
                            {
                                int[] arrAVAddressId2 = byteArrayToIDs(barr_fax2, _mbrDataSize);
                                if (arrAVAddressId2 != null)
                                {
                                    arrFaxIds.AddRange(arrAVAddressId2);
                                }
                            }
                            if (barr_fax3 != null)
                            {
                                int[] arrAVAddressId2 = byteArrayToIDs(barr_fax3, _mbrDataSize);
                                if (arrAVAddressId2 != null)
                                {
                                    arrFaxIds.AddRange(arrAVAddressId2);
                                }
                            }
                            if (barr_fax4 != null)
                            {
                                int[] arrAVAddressId2 = byteArrayToIDs(barr_fax4, _mbrDataSize);
                                if (arrAVAddressId2 != null)
                                {
                                    arrFaxIds.AddRange(arrAVAddressId2);
                                }
                            }
                            arrAVAddressId = arrFaxIds.ToArray();
                        }
                        addr.IdFAX = arrAVAddressId;
                    }
                    // Internet fax members are read only when that feature is supported; FTP and
                    // SMB lists are read for every generation.
                    if (isIFaxSupported)
                    {
                        byte[] bar_inetFax = SendGetBytesMessage(OID_kmAddrGrpMbrIFaxId(index));
                        if (bar_inetFax != null)
                        {
                            int[] arrAVAddressId = byteArrayToIDs(bar_inetFax, _mbrDataSize);
                            if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                            {
                                arrAVAddressId = GetPersonalNumListByIndexList(arrAVAddressId);
                            }
                            addr.IdIFax = arrAVAddressId;
                        }
                    }
                    byte[] bar_ftp = SendGetBytesMessage(OID_kmAddrGrpMbrFTPid(index));
                    if (bar_ftp != null)
                    {
                        int[] arrAVAddressId = byteArrayToIDs(bar_ftp, _mbrDataSize);
                        if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                        {
                            arrAVAddressId = GetPersonalNumListByIndexList(arrAVAddressId);
                        }
                        addr.IdFTP = arrAVAddressId;
                    }
                    byte[] bar_smb = SendGetBytesMessage(OID_kmAddrGrpMbrSMBid(index));
                    if (bar_smb != null)
                    {
                        int[] arrAVAddressId = byteArrayToIDs(bar_smb, _mbrDataSize);
                        if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                        {
                            arrAVAddressId = GetPersonalNumListByIndexList(arrAVAddressId);
                        }
                        addr.IdSMB = arrAVAddressId;
                    }
                }
                Log.InfoObject("AddrBookOp.GetGroupByIndex(): Returned record:", addr);
                return addr;
            }
            else
            {
                Log.Warn("AddrBookOp.GetGroupByIndex(): Record is empty or not used");
                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("ab_cannot_read_group"), index));
            }
        }

        private bool SetGroupByIndex(int index, IndvGroupAddressValue ag)
        {//WC2,WC3,GDI2,GDI3
            // Writes a group's name and member lists under a 60-second timeout, AND-ing each set's
            // result so one failure makes the call return false while later writes still run. WC1
            // unlocks security instead of rebasing; the other generations rebase the position
            // first.
            Log.Debug("AddrBookOp.GetGroupByIndex(): Started");
            Log.InfoFormat("AddrBookOp.GetGroupByIndex(): index = {0}", index);
            Log.InfoObject("AddrBookOp.GetGroupByIndex(): Group to set: ", ag);
            if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1)
            {
                index = recalculateGroupIndex(index);
                Log.InfoFormat("AddrBookOp.GetGroupByIndex(): Device is WC2/3, recalculate index. Recalculated index = {0}", index);
            }
            else
            {
                _secOp.UnlockSecurity();
            }
            setTimeoutSettings(60000, 1);
            bool result = true;
            // The name goes to different columns by generation: WC1 to the kana column, GDI2 to
            // the name column, GDI3 to name and kana (kana replaced by the name when subnames are
            // unavailable), WC2/WC3 to kana then name.
            if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
            {//WC1
                result &= SendSetMessage(OID_kmAddrGrpKana(index), ag.DisplayName);
            }
            else if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.GDI2)
            {
                result &= SendSetMessage(OID_kmAddrGrpName(index), ag.DisplayName);
            }
            else if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.GDI3)
            {
                result &= SendSetMessage(OID_kmAddrGrpName(index), ag.DisplayName);
                ag.DisplayNameKana = LocaleChecker.IsSubnameAvailable ? ag.DisplayNameKana : ag.DisplayName;
                result &= SendSetMessage(OID_kmAddrGrpKana(index), ag.DisplayNameKana);
            }
            else
            {//WC2,WC3
                // Only an exactly empty kana is replaced by a NUL character; a null kana is passed
                // on as it is.
                if (string.Empty.Equals(ag.DisplayNameKana))
                {
                    ag.DisplayNameKana = "\0";
                }
                result &= SendSetMessage(OID_kmAddrGrpKana(index), ag.DisplayNameKana);
                result &= SendSetMessage(OID_kmAddrGrpName(index), ag.DisplayName);
            }

            //WC2,WC3
            if (GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI2 &&
                GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI3)
            {
                // Before the first member write the email list is read once so byteArrayToIDs
                // records the device's array length; IDsToByteArray then pads each list to that
                // length, so slots past the new members are sent as zeros. Example: 20-byte device
                // arrays and 3 members of 2 bytes give 6 bytes of ids followed by 14 zero bytes.
                if (m_ByteArrayLength <= 0)
                {
                    byte[] bar = SendGetBytesMessage(OID_kmAddrGrpMbrEmailId(index));
                    if (bar != null)
                    {
                        byteArrayToIDs(bar, _mbrDataSize);
                    }
                }
                // WC1 member ids are converted from user ids to device slots; ids missing from the
                // contact map are dropped.
                int[] memberIds = ag.IdMail;
                if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                {
                    memberIds = GetPersonalIndexListByNumList(memberIds);
                }
                byte[] memberIdBytes = IDsToByteArray(memberIds, _mbrDataSize);
                result &= SendSetMessage(OID_kmAddrGrpMbrEmailId(index), memberIdBytes);           
            }

            if (isFaxSupported)
            {
                // Fax members are written only when fax is supported and a get on block 1
                // succeeds.
                if (SendCheckGetMessage(OID_kmAddrGrpMbrFaxId(index)))
                {
                    int[] memberIds = ag.IdFAX;
                    if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                    {
                        memberIds = GetPersonalIndexListByNumList(memberIds);
                    }
                    byte[] memberIdBytes = IDsToByteArray(memberIds, _mbrDataSize);

                    //WC-21G has 4 chunk blocks, 1 block for each OID_kmAddrGrpMbrFaxId
                    // need check in case byte array larger than one chunk 
                    if (memberIdBytes.Length > m_ByteArrayLength && Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.WC1 && 
                        Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI2 &&
                        Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI3)
                    {
                        int myBlock = 1;
                        for (int temploop = 0; temploop < memberIdBytes.Length && myBlock <= 4; myBlock++)
                        {
                            byte[] tempbff = new byte[m_ByteArrayLength];
                            // temploop keeps its value across blocks, so each block continues
                            // where the previous one stopped.
                            for (int tempcopy = 0; tempcopy < m_ByteArrayLength && temploop < memberIdBytes.Length; tempcopy++, temploop++)
                            {
                                tempbff[tempcopy] = memberIdBytes[temploop];
                            }
                            bool thisResult = SendSetMessage(OID_kmAddrGrpMbrFaxId(index, myBlock), tempbff);
                            result &= thisResult;
                        }
                    }
                    else
                    {
                        result &= SendSetMessage(OID_kmAddrGrpMbrFaxId(index), memberIdBytes);
                    }                
                }
            }
            
            if (isIFaxSupported)
            {
                if (SendCheckGetMessage(OID_kmAddrGrpMbrIFaxId(index)))
                {
                    int[] memberIds = ag.IdIFax;
                    if (GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
                    {
                        memberIds = GetPersonalIndexListByNumList(memberIds);
                    }
                    byte[] memberIdBytes = IDsToByteArray(memberIds, _mbrDataSize);
                    result &= SendSetMessage(OID_kmAddrGrpMbrIFaxId(index), memberIdBytes);
                }
            }
            // WC1 first empties both the FTP and SMB lists, then fills only one of them: FTP when
            // it has members, otherwise SMB. ag.IdFTP and ag.IdSMB must be non-null here.
            if (Parent.GetDeviceGeneration() == AddressBookModel.DeviceGenerations.WC1)
            {//WC1
                int[] arrIds = new int[0];
                result &= SendSetMessage(OID_kmAddrGrpMbrFTPid(index), IDsToByteArray(arrIds, _mbrDataSize));
                result &= SendSetMessage(OID_kmAddrGrpMbrSMBid(index), IDsToByteArray(arrIds, _mbrDataSize));
                if (ag.IdFTP.Length != 0)
                {
                    int[] memberIds = ag.IdFTP;
                    memberIds = GetPersonalIndexListByNumList(memberIds);
                    byte[] memberIdBytes = IDsToByteArray(memberIds, _mbrDataSize);
                    result &= SendSetMessage(OID_kmAddrGrpMbrFTPid(index), memberIdBytes);
                }
                else if (ag.IdSMB.Length != 0)
                {
                    int[] memberIds = ag.IdSMB;
                    memberIds = GetPersonalIndexListByNumList(memberIds);
                    byte[] memberIdBytes = IDsToByteArray(memberIds, _mbrDataSize);
                    result &= SendSetMessage(OID_kmAddrGrpMbrSMBid(index), memberIdBytes);
                }
            }
            else if (Parent.GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI2 &&
                GetDeviceGeneration() != AddressBookModel.DeviceGenerations.GDI3)
            {
                int[] memberIds = ag.IdFTP;
                byte[] memberIdBytes = IDsToByteArray(memberIds, _mbrDataSize);
                result &= SendSetMessage(OID_kmAddrGrpMbrFTPid(index), memberIdBytes);

                int[] smbMemberIds = ag.IdSMB;
                byte[] smbMemberIdBytes = IDsToByteArray(smbMemberIds, _mbrDataSize);
                result &= SendSetMessage(OID_kmAddrGrpMbrSMBid(index), smbMemberIdBytes);
            }     
            restoreTimeoutSettings();
            if (!result)
            {
                Log.Info("AddrBookOp.GetGroupByIndex(): Cannot set group record");
            }
            return result;
        }

        private int[] GetPersonalNumListByIndexList(int[] personal_index_list)
        {
            // Inverts the contact map to turn WC1 device slots back into user ids, keeping input
            // order and dropping slots no contact maps to. Null input gives null and an empty
            // array gives an empty array. The inversion needs every slot to belong to one id; a
            // repeated slot makes Add throw. Example: map {7:2, 9:4} and slots [4, 3, 2] give [9,
            // 7].
            if (personal_index_list != null)
            {
                if (personal_index_list.Length == 0)
                {
                    return new int[0];
                }
                Dictionary<int, int> tempDict = new Dictionary<int, int>(dictPersonalIndexes.Count);
                foreach (int num in dictPersonalIndexes.Keys)
                {
                    tempDict.Add(dictPersonalIndexes[num], num);
                }

                int tempInt = personal_index_list.Length;
                List<int> list = new List<int>(tempInt);
                for (int i = 0; i < tempInt; i++)
                {
                    if (tempDict.ContainsKey(personal_index_list[i]))
                    {
                        list.Add(tempDict[personal_index_list[i]]);
                    }
                }
                return list.ToArray();
            }
            return null;
        }

        private int[] GetPersonalIndexListByNumList(int[] personal_number_list)
        {
            // Forward translation from user ids to device slots, dropping unknown ids: map {7:2,
            // 9:4} and ids [9, 8] give [4]. Null stays null, and IDsToByteArray needs a non-null
            // array.
            if (personal_number_list != null)
            {
                if (personal_number_list.Length == 0)
                {
                    return new int[0];
                }
                int tempInt = personal_number_list.Length;
                List<int> list = new List<int>(tempInt);
                for (int i = 0; i < tempInt; i++)
                {
                    if (dictPersonalIndexes.ContainsKey(personal_number_list[i]))
                    {
                        list.Add(dictPersonalIndexes[personal_number_list[i]]);
                    }
                }
                return list.ToArray();
            }
            return null;
        }

        private int GetNewID()
        {//WC2,WC3,GDI2,GDI3
            // Reads the device's minimum unused id on each call; nothing is reserved until a
            // record is created with it.
            return SendGetIntMessage(OID_kmAddrUserlDcheckMin);
        }

        private int[] byteArrayToIDs(byte[] byteArray, int dataSize)
        {
            // Records the array length for later padding, then reads count = length / dataSize
            // slots, ignoring trailing bytes that do not fill a slot and dropping zero slots as
            // empty places. With 2-byte slots the high byte comes first: {0,5,1,2,0,0} gives [5,
            // 258]. Widths other than 1 or 2 return null, though the length is still recorded.
            m_ByteArrayLength = byteArray.Length;
            int count = byteArray.Length / dataSize;
            List<int> result = new List<int>();
            if (dataSize == 1)
            {//WC1
                for (int i = 0; i < count; i++)
                {
                    if (byteArray[i] != 0)
                    {
                        result.Add(byteArray[i]);
                    }
                }
            }
            else if (dataSize == 2)
            {//WC2,WC3,GDI2,GDI3
                for (int i = 0; i < count; i++)
                {
                    int tmp = byteArray[i * 2] * 256 + byteArray[i * 2 + 1];
                    if (tmp != 0)
                    {
                        result.Add(tmp);
                    }
                }
            }
            else
            {
                return null;
            }
            return result.ToArray();
        }

        private byte[] IDsToByteArray(int[] idArray, int dataSize)
        {
            // Packs ids into slots of dataSize bytes, high byte first for 2-byte slots, and makes
            // the array at least m_ByteArrayLength long with zero fill. Example: ids [5, 258],
            // width 2 and remembered length 8 give {0,5,1,2,0,0,0,0}. One-byte slots keep only the
            // low 8 bits of each id and two-byte slots the low 16, so larger ids change value.
            // idArray must not be null.
            int size = idArray.Length * dataSize;
            if (size < m_ByteArrayLength)
            {//byte[] from device has different size. we need fill all place      
                size = m_ByteArrayLength;
            }

            byte[] byteArray = new byte[size];
            for (int i = 0; i < size; i++)
            {
                byteArray[i] = 0;
            }
            if (dataSize == 1)
            {//WC1
                for (int i = 0; i < idArray.Length; i++)
                {
                    byteArray[i] = (byte)idArray[i];
                }
            }
            else if (dataSize == 2)
            {//WC2,WC3,GDI2,GDI3
                for (int i = 0; i < idArray.Length; i++)
                {
                    byteArray[i * 2] = (byte)(idArray[i] / 256);
                    byteArray[i * 2 + 1] = (byte)(idArray[i] % 256);
                }
            }
            else
            {
                return null;
            }
            return byteArray;
        }

        internal bool CheckIsIFaxSupported()
        {
            Log.Debug("AddrBookOp.CheckIsIFaxSupported(): Started");
            // Decides from the model's IFaxCapability: 1 means supported, 2 not supported, and
            // other positive values are logged and give false. At 0 or below, including when the
            // model cannot be read, a WC3 with no contacts counts as supported and anything else
            // is probed: SNMP GetNext from the IFax table root returns the next object, and the
            // feature counts as supported when that OID contains the root, meaning the table holds
            // at least one object.
            bool isSupported = false;
            int temp_value = 0;
            try
            {
                if (this.Model != null)
                {
                    temp_value = this.Model.PersonalModel.IFaxCapability;
                }
            }
            catch (Exception e)
            {
                Log.Error("AddrBookOp.CheckIsIFaxSupported(): Exception caught:", e);
            }
            Log.DebugFormat("AddrBookOp.CheckIsIFaxSupported(): iFaxCapability = {0}", temp_value);
            if (temp_value <= 0)
            {//The select list has 'no device found'
                AddressBookModel.DeviceGenerations DevGen;
                try
                {
                    DevGen = this.GetDeviceGeneration();
                }
                catch
                {
                    DevGen = AddressBookModel.DeviceGenerations.Unknown;
                }
                if (DevGen == AddressBookModel.DeviceGenerations.WC3 && GetPersonRecordsCount() == 0)
                {
                    isSupported = true;
                }
                else
                {
                    String aOidInetFaxTable = OID_kmAddrInetFaxTable();
                    String aNextOidAfterInetFaxTable = this.SendGetNextOidMessage(aOidInetFaxTable);
                    // An empty reply leaves the result false. The root has no leading dot, so the
                    // containment test works whether or not the returned OID starts with one.
                    if (!aNextOidAfterInetFaxTable.Equals(""))
                    {
                        isSupported = (aNextOidAfterInetFaxTable.IndexOf(aOidInetFaxTable) > -1);
                    }
                }
            }
            else if (temp_value == 1)
            {//Installed
                isSupported = true;
            }
            else if (temp_value == 2)
            {//Not intalled
                isSupported = false;
            }
            else
            {
                Log.WarnFormat("AddrBookOp.CheckIsIFaxSupported(): iFaxCapability  = {0}", temp_value);
            }
            Log.InfoFormat("AddrBookOp.CheckIsIFaxSupported(): Does device support IFax = {0}", isSupported);
            return isSupported;
        }

        internal bool CheckIsFaxSupported()
        {
            Log.Debug("AddrBookOp.CheckIsFaxSupported(): Started");
            // Uses the model's FaxCapability and FaxIndependent. At 0 or below it probes the fax
            // table with GetNext as CheckIsIFaxSupported does. With a positive capability,
            // FaxIndependent equal to 2 returns true at once. A capability of 1 is confirmed by
            // reading an OID-valued object under the standard mib-2 tree and comparing it with a
            // fixed OID text; any other value, including 0 or below after the probe, is logged as
            // a warning and the probe's result or false is returned.
            bool isSupported = false;
            int faxCapability = 0;
            int faxIndependent = 0;

            try
            {
                if (this.Model != null)
                {
                    faxCapability = this.Model.PersonalModel.FaxCapability;
                    faxIndependent = this.Model.PersonalModel.FaxIndependent;
                }
            }
            catch (Exception e)
            {
                Log.Error("AddrBookOp.CheckIsFaxSupported(): exception caught:", e);
            }
            Log.InfoFormat("AddrBookOp.CheckIsFaxSupported(): faxCapability = {0}", faxCapability);
            if (faxCapability <= 0)
            {//The select list has 'no device found'
                String aOidFaxTable = OID_kmAddrFaxTable();
                String aNextOidAfterInetFaxTable = this.SendGetNextOidMessage(aOidFaxTable);
                if (!aNextOidAfterInetFaxTable.Equals(""))
                {
                    isSupported = (aNextOidAfterInetFaxTable.IndexOf(aOidFaxTable) > -1);
                }
            }
            else if (faxIndependent.Equals(2))
            {//fax option board for C250
                return true;
            }
            if (faxCapability == 1)
            {//Installed
                String aOidFaxCapability = "1.3.6.1.2.1.25.3.2.1.4.4";
                String aFaxCapability = this.SendGetOidMessage(aOidFaxCapability);
                Log.InfoFormat("AddrBookOp.CheckIsFaxSupported(): SendGetOidMessage(faxCapabilityOid) = {0}", aFaxCapability);
                // Exact string equality with the OID text returned by SendGetOidMessage; any other
                // reply, including an empty one, means not supported.
                isSupported = ("1.3.6.1.4.1.1347.45.1.2.1" == aFaxCapability);
            }
            else
            {
                Log.WarnFormat("AddrBookOp.CheckIsFaxSupported(): faxCapability  = {0}", faxCapability);
            }
            Log.InfoFormat("AddrBookOp.CheckIsFaxSupported(): Does device support Fax = {0}", isSupported);
            return isSupported;
        }

        internal bool CheckIsFaxInstalled()
        {
            Log.Debug("AddrBookOp.CheckIsFaxInstalled(): Started");
            // Reports installed when the value read into aFaxFirmware is non-empty, or failing
            // that when the integer object reads 2. The model's FaxIndependent value is read and
            // logged only and does not change the answer.
            bool isInstald = false;
            int faxCapability = 0;
            try
            {
                if (this.Model != null)
                {
                    faxCapability = this.Model.PersonalModel.FaxIndependent;
                }
            }
            catch (Exception e)
            {
                Log.Error("AddrBookOp.CheckIsFaxInstalled(): exception caught:", e);
            }
            Log.InfoFormat("AddrBookOp.CheckIsFaxInstalled(): faxCapability = {0}", faxCapability);
            String aFaxFirmware = SendGetMessage("1.3.6.1.4.1.1347.45.8.1.1.13.4");
            if (!string.Empty.Equals(aFaxFirmware))
            {
                isInstald = true;
                Log.InfoFormat("AddrBookOp.CheckIsFaxInstalled(): SendGetOidMessage(faxFirmware) = {0}", isInstald);
            }
            if (!isInstald)
            {
                int isFaxExist = SendGetIntMessage("1.3.6.1.4.1.1347.45.8.1.1.14.4");
                if (isFaxExist == 2)
                {
                    isInstald = true;
                    Log.InfoFormat("AddrBookOp.CheckIsFaxInstalled(): SendGetOidMessage(isFaxExist) = {0}", isInstald);
                }
            }
            Log.InfoFormat("AddrBookOp.CheckIsFaxInstalled(): Fax is installed = {0}", isInstald);
            return isInstald;
        }

        internal bool CheckIsKeisyouSupported()
        {
            Log.Debug("AddrBookOp.CheckIsKeisyouSupported(): Started");
            // Returns false unless the model's personal model exposes a Keisyou property. With it,
            // a WC3 holding no contacts counts as supported; otherwise security is unlocked for a
            // GetNext from the Keisyou column root with a 30-second timeout, locked again, and
            // support means the returned OID contains the root, so the column has at least one
            // instance.
            bool isSupported = false;
            bool isModelPersonalSupportedFlag = false;
            try
            {
                if (this.Model != null)
                {
                    isModelPersonalSupportedFlag = this.Model.PersonalModel.Keisyou != null;
                }
            }
            catch (Exception e)
            {
                Log.Error("AddrBookOp.CheckIsKeisyouSupported(): Exception caught:", e);
            }
            if (isModelPersonalSupportedFlag)
            {
                AddressBookModel.DeviceGenerations DevGen;
                try
                {
                    DevGen = this.GetDeviceGeneration();
                }
                catch
                {
                    DevGen = AddressBookModel.DeviceGenerations.Unknown;
                }
                if (DevGen == AddressBookModel.DeviceGenerations.WC3 && GetPersonRecordsCount() == 0)
                {
                    isSupported = true;
                }
                else
                {
                    _secOp.UnlockSecurity();
                    String aOidkmAddrSendKeisyouSupport = OID_kmAddrSendKeisyouSupport();
                    String aSendKeisyouSupport = this.SendGetNextOidMessage(aOidkmAddrSendKeisyouSupport, 30000);
                    _secOp.LockSecurity();
                    if (!aSendKeisyouSupport.Equals(""))
                    {
                        isSupported = (aSendKeisyouSupport.IndexOf(aOidkmAddrSendKeisyouSupport) > -1);
                    }
                }
            }
            Log.InfoFormat("AddrBookOp.CheckIsKeisyouSupported(): Is device support Keisyou = {0}", isSupported);
            return isSupported;
        }


        //Атрибут kmAddrFAXSettingInfo необходимо просматривать по битам
        //последний(последние) 15,16-й битов отвечают за отображение шифрования в ПУ
        //если данный атрибут заполнен(для i-llFax) и последний (последние) 15,16-й бита = 01 то отображать 
        //шифрование в ПУ не нужно и нужно убирать существующее
        //Если же данный атрибут не заполнен( все для IFax) или последний (последние) 15,16-й бита != 01 то отображать 
        //шифрование в ПУ нужно ,сохраняя существующее
        internal bool CheckIsFaxEncriptionVisible()
        {
            // Encryption stays visible by default; it is hidden only when the reply from the
            // setting object with suffix '.4' is longer than 18 bytes and holds 1 at offset 18. A
            // null or shorter reply keeps it visible.
            Log.Debug("AddrBookOp.CheckIsFaxEncriptionVisible(): Started");
            bool isSupported = true;
            string s_First = "4";
            int index_faxEncription = 18;
            byte[] barr_Encription = SendGetBytesMessage(OID_kmFaxDeviceSettingInfo + "." + s_First);
            if ((barr_Encription != null) && (barr_Encription.Length > index_faxEncription))
            {
                if (barr_Encription[index_faxEncription] == 1)
                    isSupported = false;
            }
            Log.InfoFormat("AddrBookOp.CheckIsFaxEncriptionVisible(): Is FaxEncription Visible = {0}", isSupported);
            return isSupported;
        }
        internal List<int> GetAvailableEnkryptionKeys()
        {
            Log.Debug("AddrBookOp.GetAvailableEnkryptionKeys(): Started");
            string res;
            // Probes once per InitialLoad: key slots 1 to 20 are read, and a slot counts as
            // available when its value is exactly 16 characters long. An exception at any slot
            // clears the list, so a partial probe yields no keys, and that empty list stays cached
            // until InitialLoad nulls it again. The cached list itself is returned, so changes by
            // a caller alter the cache.
            if (this.availableEncryptionKeys == null)
            {
                Log.Debug("AddrBookOp.GetAvailableEnkryptionKeys(): Try to read GetAvailableEnkryptionKeys from device ...");
                this.availableEncryptionKeys = new List<int>();
                try
                {
                    for (int i = 1; i <= 20; i++)
                    {
                        string temp = this.SendGetMessage(OID_kmFaxEncryptionKey, i);
                        if ((!string.IsNullOrEmpty(temp)) && (temp.Length == 16))
                        {
                            this.availableEncryptionKeys.Add(i);
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("AddrBookOp.GetAvailableEnkryptionKeys(): Exception caught:", e);
                    this.availableEncryptionKeys.Clear();
                }
            }

            // Builds a comma-separated text only for the debug log; it ends with ", " and is empty
            // when no key is available.
            res = "";
            foreach (int i in this.availableEncryptionKeys)
            {
                res = res + i.ToString() + ", ";
            }
            Log.DebugFormat("AddrBookOp.GetAvailableEnkryptionKeys(): Finished. Result = {0}", res);
            return this.availableEncryptionKeys;
        }

        public AddressBookModel.DeviceGenerations GetDeviceGeneration()
        {
            // Reads the generation from Model rather than Parent; while Model is null this throws
            // NullReferenceException, which CheckIsIFaxSupported and CheckIsKeisyouSupported catch
            // and treat as an Unknown generation.
            return _model.DeviceGeneration;
        }

        #endregion PrivateMethods
    }
}
