/*
 * Builds the management timer section in two stages. A fixed group of twelve print, batch, fax,
 * dual-address and auto-reset entries is always added. Four sleep, card and name timing entries
 * follow only when isFaxBoard is true. Several timeouts pair a check box with a track bar that
 * carries both a limit id and a step id. The one-argument overload, which has the signature the
 * other builders implement, passes multiSetStyle for both parameters.
 */
using System;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class MngmTimerSectEntBuilder : ISectionEntityBuilder
    {
        #region interface implementation
        /// <summary>
        /// isFaxBoard decides whether the second group is appended. The first group is identical
        /// either way.
        /// </summary>
        public SectionEntity InitSectionEntity(Boolean multiSetStyle, bool isFaxBoard)
        {
            SectionEntity res = new SectionEntity();

            // print
            CheckBoxPropertyEntity timeoutenbPrint = new CheckBoxPropertyEntity(0x13E0);
            timeoutenbPrint.PropertyAccessID = 0x1013E0;
            // Each track bar in this method is given both a LimitPropertyId and a StepPropertyId.
            // For the print timeout these are 0x201BC8 and 0x201BE6.
            TrackBarPropertyEntity timeoutPrint = new TrackBarPropertyEntity(0x13E1);
            timeoutPrint.PropertyAccessID = 0x1013E1;
            timeoutPrint.LimitPropertyId = 0x201BC8;
            timeoutPrint.StepPropertyId = 0x201BE6;

            // send batch
            PropertyEntity batchSend = new PropertyEntity(0x13FB);
            batchSend.PropertyAccessID = 0x1013FB;
            // batchSend is a plain PropertyEntity rather than a check box. Like enableFaxBatch, it
            // is marked ReadOnlyAvailableInMultiSet.
            batchSend.ReadOnlyAvailableInMultiSet = true;
            TrackBarPropertyEntity timeoutBatchSend = new TrackBarPropertyEntity(0x13E2);
            timeoutBatchSend.PropertyAccessID = 0x1013E2;
            timeoutBatchSend.LimitPropertyId = 0x201BC9;
            timeoutBatchSend.StepPropertyId = 0x201BE5;

            // Fax Batch
            CheckBoxPropertyEntity enableFaxBatch = new CheckBoxPropertyEntity(0x13A7);
            enableFaxBatch.PropertyAccessID = 0x1013A7;
            enableFaxBatch.ReadOnlyAvailableInMultiSet = true;

            TrackBarPropertyEntity timeoutFaxBatch = new TrackBarPropertyEntity(0x13A6);
            timeoutFaxBatch.PropertyAccessID = 0x1013A6;
            timeoutFaxBatch.LimitPropertyId = 0x201B65;
            timeoutFaxBatch.StepPropertyId = 0x201B5E;
            
            // Rx Timeout
            CheckBoxPropertyEntity enableFaxReceive = new CheckBoxPropertyEntity(0x13E3);
            enableFaxReceive.PropertyAccessID = 0x1013E3;

            TrackBarPropertyEntity timeoutFaxReceive = new TrackBarPropertyEntity(0x13E4);
            timeoutFaxReceive.PropertyAccessID = 0x1013E4;
            timeoutFaxReceive.LimitPropertyId = 0x201BCB;
            timeoutFaxReceive.StepPropertyId = 0x201C0A;

            // interrupt send fax
            CheckBoxPropertyEntity enableFaxInterrupt = new CheckBoxPropertyEntity(0x13E5);
            enableFaxInterrupt.PropertyAccessID = 0x1013E5;

            TrackBarPropertyEntity timeoutFaxInterrupt = new TrackBarPropertyEntity(0x13E6);
            timeoutFaxInterrupt.PropertyAccessID = 0x1013E6;
            timeoutFaxInterrupt.LimitPropertyId = 0x201BCD;
            timeoutFaxInterrupt.StepPropertyId = 0x201BE4;

            // SCAN_SEND_DUAL_ADDRESS_WAIT_TIME
            TrackBarPropertyEntity timeoutDualAddressWaitTime = new TrackBarPropertyEntity(0x13C4);
            // This timeout has no paired check box and is added alone.
            timeoutDualAddressWaitTime.PropertyAccessID = 0x1013C4;
            timeoutDualAddressWaitTime.LimitPropertyId = 0x201BAF;
            timeoutDualAddressWaitTime.StepPropertyId = 0x201BE3;

            // AutoReset
            CheckBoxPropertyEntity enableAutoreset = new CheckBoxPropertyEntity(5147);
            // 5147 is 0x141B, which gives access id 0x10141B.
            enableAutoreset.PropertyAccessID = 0x10141B;

            TrackBarPropertyEntity timeoutAutoReset = new TrackBarPropertyEntity(5148);
            timeoutAutoReset.PropertyAccessID = 0x10141C;
            timeoutAutoReset.LimitPropertyId = 0x201C69;
            timeoutAutoReset.StepPropertyId = 0x201C6A;

            res.AddProperties(timeoutenbPrint, timeoutPrint,
                              batchSend, timeoutBatchSend,
                              enableFaxBatch, timeoutFaxBatch,
                              timeoutFaxReceive,
                              enableFaxInterrupt, timeoutFaxInterrupt,
                              timeoutDualAddressWaitTime,
                              enableAutoreset, timeoutAutoReset);

            // These three list variables are declared outside the branch but are only assigned and
            // used inside it.
            ListPropertyEntity sleepTimeout;
            ListPropertyEntity poCardTimeout;
            ListPropertyEntity addNameTime;
            // When isFaxBoard is false, the method returns with only the first twelve entries.
            if (isFaxBoard)
            {
                sleepTimeout = new ListPropertyEntity(0x13C5);
                sleepTimeout.PropertyAccessID = 0x1013C5;
                sleepTimeout.ValuesPropertyId = 0x201BB0;

                poCardTimeout = new ListPropertyEntity(0x13C6);
                poCardTimeout.PropertyAccessID = 0x1013C6;
                poCardTimeout.ValuesPropertyId = 0x201BB1;

                addNameTime = new ListPropertyEntity(0x13C7);
                addNameTime.PropertyAccessID = 0x1013C7;
                addNameTime.ValuesPropertyId = 0x201BB2;

                // addNameFlag is a plain entity with an access id only.
                PropertyEntity addNameFlag = new PropertyEntity(0x13FF);
                addNameFlag.PropertyAccessID = 0x1013FF;

                res.AddProperties(sleepTimeout, poCardTimeout, addNameTime, addNameFlag);
            }
            return res;
        }

        public SectionEntity InitSectionEntity(Boolean multiSetStyle)
        {
            // The same flag feeds both parameters, so when multiSetStyle is false the fax-board
            // group is skipped.
            return InitSectionEntity(multiSetStyle, multiSetStyle);
        }
        #endregion
    }
}
