/*
 * Reads and writes which emulation is active on each device channel, using Snmp get and set
 * messages keyed by entries of keyArray. GetProperty queries the channel type rows and then the
 * active emulation index of each channel. It names the rows with AvailableChannelTypes and fetches
 * one description per usable channel, returning "ChannelName=description" strings. SetProperty
 * accepts strings of the same form, maps each description back to its emulation index and each
 * channel to a row sub-index, and sends one set per item. Each reply is stored in cxDataArray at
 * its key's slot and later steps read those slots, so the queries must run in the order shown.
 */
using System;
using System.Collections;
using Fenvevo.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.DataStore;
using Fenvevo.Device.Util;
using FenveVo.Device.Impl;

using Fenvevo.Device.Controllers.DeviceController.Constants;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    public class EmulationOp : OperatorImpl
    {
        /// <summary>
        /// Positions in keyArray; the same numbers are the cxDataArray slots that hold each key's
        /// reply, so a key and its data share one index.
        /// </summary>
        const int INDEX_CHANNEL_TYPE = 0;
        const int INDEX_EMULATION_INDEX = 1;
        const int INDEX_EMULATION_DESCRIPION = 2;
        
        const string PARAM_INDEX = "index";

        string[] keyArray = null;
        /// <summary>
        /// Replies of the current call, one slot per keyArray entry; sendMessage and sendSetMessage
        /// fill it, and GetProperty, SetProperty and AvailableChannelTypes read it.
        /// </summary>
        ContextData[] cxDataArray = null;
        /// <summary>
        /// Key looked for in the idparam Hashtable; when present, GetProperty sends its first two
        /// queries with explicit row indexes instead of as unindexed gets.
        /// </summary>
        string usbOnly = "usb-only";
        /// <summary>
        /// First index of every indexed message, placed before the row index, so a query for row 3
        /// is sent with indexes 1 and 3.
        /// </summary>
        int hrDeviceIndex = 1;
        /// <summary>
        /// Row index used for the channel type query on a usb-only request; being above zero, it
        /// makes sendMessage send indexes 1 and 1.
        /// </summary>
        int usbWiseCoreIndex = 1; // intialized as default index

        public EmulationOp()
            : base()
        {
            propID = 5651;
            keyArray = new string[] { 
                "prtChannelType", // [0]
                "prtChannelDefaultPageDescLangIndex", // [1]
                "prtInterpreterDescription", // [2]
                "prtInterpreterDescription"}; // [3]
        }

        /// <summary>
        /// Underlying values are compared with the integers read from the channel type rows, and
        /// the member names form the channel part of the strings that GetProperty returns and
        /// SetProperty parses.
        /// </summary>
        enum ChannelTypes
        {
            ChannelUSB = 34, // usb
            ChannelParallel = 5, // parallel
            ChannelSerial = 3, // serial
            ChannelNetwork = 1, // network
            ChannelOptionalNetwork = 0, // optional network
        }

        /**
         * @see Operator#getAdaptorType()
         */
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        /**
        * @see Operator#GetProperty(Object)
          Here context is Hashtable
        */
        public override RequestResult GetProperty(object idparam)
        {
            if (IsValid())
            {
                //continue with implementation logic
            }
            else
            {
                return null;
            }

            cxDataArray = new ContextData[keyArray.Length];
            cxDataArray[INDEX_EMULATION_DESCRIPION] = new ContextData();

            // Step.1 identifying whether usb only request, fetching the Available channels in the device
            RequestResult result = null;
            Hashtable t = (Hashtable)idparam;
            // With the usb-only key present, step 1 reads the row at usbWiseCoreIndex and step 2
            // then uses the sub-index of the first channel row; otherwise both steps are unindexed
            // gets.
            if (t != null && t.ContainsKey(usbOnly))
                result = sendMessage(INDEX_CHANNEL_TYPE, (Hashtable)idparam, target, usbWiseCoreIndex);
            else
                result = sendMessage(INDEX_CHANNEL_TYPE, (Hashtable)idparam, target);

            // sendMessage returns null on success, so a non-null result is the adaptor error and
            // ends the call.
            if (result != null) { return result; }
            
            // Step.2 Verifies the emulation index that is active in the channel
            if (t != null && t.ContainsKey(usbOnly))
                result = sendMessage(INDEX_EMULATION_INDEX, (Hashtable)idparam, target, (Int32)(cxDataArray[INDEX_CHANNEL_TYPE].getSubAt(0))); 
            else
                result = sendMessage(INDEX_EMULATION_INDEX, (Hashtable)idparam, target);
            
            if (result != null) { return result; }            

            // Obtain the channel types that are available               
            ArrayList requestChannelNames = AvailableChannelTypes();

            // Step.3 Mapping each available channel to their respective emulation names
            ArrayList list = new ArrayList();
            
            // j walks the channel names in step with the emulation index values, so the j-th index
            // belongs to the j-th channel row; the loop stops at whichever list is shorter.
            int j = 0;

            // Enumerate over the IntegerList to fetch the emulationindex of each available channel
            foreach (int integerValue in cxDataArray[INDEX_EMULATION_INDEX].IntegerList)
            {
                // Exit loop if all requestChannelNames Enumerated
                if (j >= requestChannelNames.Count)
                    break;

                // Select unsupported channels that need not be enumerated
                if (!(requestChannelNames[j].Equals(INVALID_VALUE)))
                {
                    // Reads the description row addressed by this channel's emulation index and
                    // replaces the previous description in its slot; an index of zero or less is
                    // sent as an unindexed get.
                    result = sendMessage(INDEX_EMULATION_DESCRIPION, (Hashtable)idparam, target, integerValue);

                    if (result != null)
                    {
                        //Proceed to enumerate the next channel type in case PJL query for 
                        //emulation name of current channel type fails
                        ;
                    }
                    else
                    {
                        String channelName = requestChannelNames[j].ToString();
                        // Optional network names carry the row's sub-index so SetProperty can
                        // address that row: a row with sub-index 3 gives
                        // "ChannelOptionalNetwork:3".
                        if (channelName == EmulationOp.ChannelTypes.ChannelOptionalNetwork.ToString())
                            channelName = channelName + ":" + cxDataArray[INDEX_CHANNEL_TYPE].getSubAt(j);                            

                        // Only the first string of the description reply is used, giving entries
                        // such as "ChannelUSB=" followed by that string.
                        list.Add(channelName + "=" + cxDataArray[INDEX_EMULATION_DESCRIPION].getStringAt(0));

                    }

                }
                j++;
            }

            result = new RequestResult(list);

            return result;
        }

        /*
        * @see Operator#setProperty(Object, Object)
        */
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (IsValid())
            {
                //continue with implementation logic
            }
            else
            {
                return null;
            }
            // Slots start null; SetProperty tests for null so the description and channel type
            // tables are fetched only once across all items of the list.
            cxDataArray = new ContextData[keyArray.Length];
            for (int n = 0; n < cxDataArray.Length; n++)
                cxDataArray[n] = null;
            
            // Step.1 Verifies the characteristics of channel.
            RequestResult result;
            if (isWritable) { }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return result;
            }

            // Step.2 Verifies the transferred arguments (value)
            if (value is ArrayList) { }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return result;
            }
            
            // The emulation name to be set. 
            // The string processing of ChannelType=emulation  name.
            ArrayList dataList = (ArrayList)value;
            // Becomes true only after a set was sent without error; it decides between "OK" and an
            // invalid parameter result at the end.
            bool isProcessedASetItem = false;

            // Foreach Channel to emulation value set
            foreach (string data in dataList)
            {
                // A string without "=" leaves only the channel part, and such an item is skipped.
                // A channel name that is not an enum name is rejected as an invalid parameter.
                String[] sData = data.Split(new string[] { ("="), }, StringSplitOptions.RemoveEmptyEntries);
                // Stays -1 unless the channel part has a ":n" suffix, which names the row
                // directly.
                int optionNetIndex = -1; // out index when optional network only
                int stringIndex = sData[0].IndexOf(':');
                // Only a colon after the first character counts; for "ChannelOptionalNetwork:3"
                // the colon is at 22, so optionNetIndex becomes 3 and the suffix is cut off before
                // Enum.Parse.
                if (stringIndex > 0)
                {
                    try
                    {
                        // A suffix that is not an integer is swallowed and leaves optionNetIndex
                        // at -1, so the row is then looked up by channel type.
                        optionNetIndex = int.Parse(sData[0].Substring(stringIndex + 1));
                    }
                    catch (Exception)
                    {
                    }
                    sData[0] = sData[0].Substring(0, stringIndex);
                }
                EmulationOp.ChannelTypes channelType;
                try
                {
                    channelType = (EmulationOp.ChannelTypes)Enum.Parse(typeof(EmulationOp.ChannelTypes), sData[0]);
                }
                catch (ArgumentException)
                {
                    return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                }
                // Items with no text after "=" are passed over without error and do not count as
                // processed.
                String emulationString = sData.Length > 1 ? sData[1] : null;
                if (!string.IsNullOrEmpty(emulationString))
                {
                    if (cxDataArray[INDEX_EMULATION_DESCRIPION] == null)
                    {
                        result = sendMessage(INDEX_EMULATION_DESCRIPION, (Hashtable)idparam, target);

                        if (result != null)
                        {
                            return result;
                        }
                    }

                    int emulationIndex = -1;
                    // Descriptions are compared exactly, case included, and the matching row's
                    // sub-index is the emulation index to write.
                    for (int i = 0; i < cxDataArray[INDEX_EMULATION_DESCRIPION].StringList.Count; i++)
                    {
                        string strGot = cxDataArray[INDEX_EMULATION_DESCRIPION].getStringAt(i);
                        if (emulationString.Equals(strGot))
                        {
                            emulationIndex = (int)cxDataArray[INDEX_EMULATION_DESCRIPION].getSubAt(i);
                            break;
                        }
                    }
                    // An unknown description aborts the whole list; sets already sent for earlier
                    // items are not undone.
                    if (emulationIndex == -1)
                    {
                        result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                        return result;
                    }

                    // Without a suffix, the first channel type row whose value equals the
                    // channel's enum value supplies the row sub-index; for example "ChannelUSB"
                    // matches the first row holding 34.
                    if (optionNetIndex == -1)
                    {
                        if (cxDataArray[INDEX_CHANNEL_TYPE] == null)
                        {
                            result = sendMessage(INDEX_CHANNEL_TYPE, (Hashtable)idparam, target);

                            if (result != null)
                            {
                                return result;
                            }
                        }

                        for (int i = 0; i < cxDataArray[INDEX_CHANNEL_TYPE].IntegerList.Count; i++)
                        {
                            int chTeBuffer = cxDataArray[INDEX_CHANNEL_TYPE].getIntAt(i);
                            if ((int)channelType == chTeBuffer)
                            {
                                optionNetIndex = (int)cxDataArray[INDEX_CHANNEL_TYPE].getSubAt(i);
                                break;
                            }
                        }
                    }
                    // If no row matches, the item is skipped silently rather than rejected.
                    if (optionNetIndex != -1)
                    {
                        Hashtable tempTbl = (Hashtable)idparam;
                        // The flag is written into the caller's Hashtable, so it stays set for
                        // this and every later message built from idparam, including those of
                        // later items.
                        tempTbl["snmp-reset"] = true;
                        result = sendSetMessage(INDEX_EMULATION_INDEX, (Hashtable)idparam, target, optionNetIndex, emulationIndex);
                        if (result != null)
                            return result;

                        isProcessedASetItem = true;
                    }
                }
            }

            // Returns "OK" if any item was set, even when others were skipped; an empty list, or
            // one where every item was skipped, gives OP_INVALID_PARAMETER.
            if (isProcessedASetItem)
            {
                return new RequestResult("OK");
            }

            return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

        }

        /*
        * Helper method sends message
        */

        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            return sendMessage(index, idparam, dt, -1);
        }

        /*
        * Helper method sends 
        */

        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt, int indexOID)
        {
            // Builds a get for keyArray[index], stores the reply in the matching cxDataArray slot
            // and returns null on success or the adaptor's error as an ErrorResult.
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = keyArray[index];
            msg.setType((int)AdaptorMessage.ActionType.ACT_GET);

            // Only a positive indexOID adds indexes, always as the pair hrDeviceIndex then
            // indexOID; zero or negative gives an unindexed get, which is what the -1 overload
            // relies on.
            if (indexOID > 0)
            {
                msg.addIndex(hrDeviceIndex);
                msg.addIndex(indexOID);
            }

            msg.setParameter(idparam);

            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);

            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            return null;
        }

        private ErrorResult sendSetMessage(int index, Hashtable idparam, Target dt, int indexOID, object value)
        {
            // Builds a set for keyArray[index] addressed by hrDeviceIndex and indexOID with no
            // check on indexOID, and stores the reply in the slot as sendMessage does.
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = keyArray[index];
            msg.setType((int)AdaptorMessage.ActionType.ACT_SET);

            msg.addIndex(hrDeviceIndex);
            msg.addIndex(indexOID);

            msg.setParameter(idparam);
            msg.Value = value;

            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);

            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            return null;
        }
        /**
  * Helper method that obtains all available channel types
  * 
  * @return arraylist that contains all available channel type names
  */

        private ArrayList AvailableChannelTypes()
        {
            ArrayList retArrayList = new ArrayList();
            // Reads the channel type rows already fetched into cxDataArray, so GetProperty must
            // run step 1 first.
            ContextData cdata = cxDataArray[INDEX_CHANNEL_TYPE];
            int count = cdata.Count;
            int optionalNetwork = -1; // index of network
            int channel = 0; // channel type
            String channelName = null; // selected value of the channel type into the string    
            for (int i = 0; i < count; i++, channelName = null)
            {

                channel = cdata.getIntAt(i);
                // Network rows (value 1) are named by logicType; every other value is named from
                // the enum or marked INVALID_VALUE, e.g. 34 gives "ChannelUSB" and 7 gives
                // INVALID_VALUE.
                if (channel == ((int)(EmulationOp.ChannelTypes.ChannelNetwork)))
                {
                    // determined as display options for three network
                    switch (logicType)
                    {
                        case LogicType.LogicType1:
                            // Under LogicType1 a network row with sub-index 2, 3 or 4 is an
                            // optional network; other sub-indexes fall through to the name
                            // "ChannelNetwork".
                            optionalNetwork = (int)cdata.getSubAt(i);
                            if (optionalNetwork >= 2 && optionalNetwork <= 4)
                            { // remain only 3 networks
                                channelName = EmulationOp.ChannelTypes.ChannelOptionalNetwork.ToString();
                            }
                            break;
                        case LogicType.LogicType2:
                            channelName = EmulationOp.ChannelTypes.ChannelOptionalNetwork.ToString();
                            break;
                        case LogicType.LogicType3:
                            // Only the network row whose sub-index is 4 is shown as an optional
                            // network.
                            optionalNetwork = (int)cdata.getSubAt(i);
                            if (4.Equals(optionalNetwork))
                            {
                                channelName = EmulationOp.ChannelTypes.ChannelOptionalNetwork.ToString();
                            }
                            break;
                        default:
                            channelName = INVALID_VALUE;
                            break;
                    }

                    if (channelName == null)
                    {
                        channelName = System.Enum.GetName(typeof(EmulationOp.ChannelTypes), channel); // find channel type name
                        if (channelName == null) // The value equal to the channel type is not supported.
                            channelName = INVALID_VALUE;
                    }
                }
                else
                {
                    channelName = System.Enum.GetName(typeof(EmulationOp.ChannelTypes), channel); // find channel type name
                    if (channelName == null) // The value equal to the channel type is not supported.
                        channelName = INVALID_VALUE;
                }

                // One name is added per channel row, INVALID_VALUE included, so list positions
                // match the rows of the channel type reply.
                retArrayList.Add(channelName);
            }
            return retArrayList;
        }

    }

}
