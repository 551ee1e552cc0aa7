/*
 * Builds the media input section. multiSetStyle changes it in two ways. First, tray and mainTray
 * take their values from 0x201B66 instead of 0x152E. Second, size and custom are left out. Three
 * model-count entries with access id -2 are added first in both cases. One of two AddProperties
 * calls then adds the rest.
 */
using System;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// SectionEntity builder for Media Input section in Scan Mode page of MFP.
    /// </summary>
    public class MediaInputSectEntBuilder : ISectionEntityBuilder
    {
        #region Methods
        /// <summary>
        /// Builds for new section.
        /// </summary>
        public SectionEntity InitSectionEntity( bool multiSetStyle)
        {
            SectionEntity res = new SectionEntity();

            // The three model counters use ids in the 0x20xxxx range directly, with access id -2.
            // Each is marked ReadOnlyAvailableInMultiSet.
            PropertyEntity optionalModelCount = new PropertyEntity(0x201C11);
            optionalModelCount.PropertyAccessID = -2;
            optionalModelCount.ReadOnlyAvailableInMultiSet = true;

            PropertyEntity mainTrayModelCount = new PropertyEntity(0x201C10);
            mainTrayModelCount.PropertyAccessID = -2;
            mainTrayModelCount.ReadOnlyAvailableInMultiSet = true;

            PropertyEntity feederModelCount = new PropertyEntity(0x201C12);
            feederModelCount.PropertyAccessID = -2;
            feederModelCount.ReadOnlyAvailableInMultiSet = true;
            
            res.AddProperties(optionalModelCount, mainTrayModelCount, feederModelCount);


            // size and custom also use access id -2. They are added only in the branch where
            // multiSetStyle is false.
            PropertyEntity size = new PropertyEntity(0x157C);
            size.PropertyAccessID = -2;

            PropertyEntity custom = new PropertyEntity(0x152F);
            custom.PropertyAccessID = -2;

            ListPropertyEntity mainTray = new ListPropertyEntity(0x1518);
            mainTray.PropertyAccessID = 0x101518;
            // When multiSetStyle is true the values id is 0x201B66, otherwise 0x152E. tray makes
            // the same choice below.
            mainTray.ValuesPropertyId = multiSetStyle ? 0x201B66 : 0x152E;
            mainTray.ReadOnlyAvailableInMultiSet = true;

            ListPropertyEntity tray = new ListPropertyEntity(0x13A9);
            tray.PropertyAccessID = 0x1013A9;
            
            ListPropertyEntity firstTray = new ListPropertyEntity(0x4EE8);
            firstTray.PropertyAccessID = 0x104EE8;
            firstTray.ValuesPropertyId = 0x204EE8;

            // Set after firstTray is built. tray is the only entry here whose list values are
            // typed as String.
            tray.ValuesPropertyId = multiSetStyle ? 0x201B66 : 0x152E;
            tray.ValueType = ListPropertyEntity.ListPropertyValueType.String;
            tray.ReadOnlyAvailableInMultiSet = true;

            ListPropertyEntity display = new ListPropertyEntity(0x1530);
            display.PropertyAccessID = 0x101530;
            display.ValuesPropertyId = 0x201C87;
            
            ListPropertyEntity orientationMode = new ListPropertyEntity(0x1519);
            orientationMode.ValuesPropertyId = 0x1964;
            orientationMode.PropertyAccessID = 0x101519;

            ListPropertyEntity mixedMode = new ListPropertyEntity(0x151A);
            mixedMode.PropertyAccessID = 0x10151A;
            mixedMode.ValuesPropertyId = 0x201B68;

            PropertyEntity widthText = new PropertyEntity(0x151B);
            widthText.PropertyAccessID = 0x10151B;
            PropertyEntity heightText = new PropertyEntity(0x151C);
            heightText.PropertyAccessID = 0x10151C;

            // duplex and crackling are check-box entities. crackling is added before
            // originalTypeLabel, while duplex comes after it.
            CheckBoxPropertyEntity duplex = new CheckBoxPropertyEntity(0x1521);
            duplex.PropertyAccessID = 0x101521;

            CheckBoxPropertyEntity crackling = new CheckBoxPropertyEntity(0x1522);
            crackling.PropertyAccessID = 0x101522;

            PropertyEntity originalTypeLabel = new PropertyEntity(0x152C);
            originalTypeLabel.PropertyAccessID = 0x10152C;

            ListPropertyEntity originalType = new ListPropertyEntity(0x4EE9);
            originalType.ValuesPropertyId = 0x204EE9;
            originalType.PropertyAccessID = 0x104EE9;

            ListPropertyEntity originalStatus = new ListPropertyEntity(0x4EEB);
            originalStatus.PropertyAccessID = 0x104EEB;
            originalStatus.ValuesPropertyId = 0x204EEB;
            // listViewMode is declared after originalStatus but placed before it in both calls.
            PropertyEntity listViewMode = new PropertyEntity(0x4EEA);
            listViewMode.PropertyAccessID = 0x104EEA;


            // Both branches keep the same relative order. The only difference is size and custom,
            // which sit between firstTray and mainTray when multiSetStyle is false.
            if (multiSetStyle)
                res.AddProperties(tray, firstTray, mainTray, orientationMode, mixedMode, 
                                  widthText, heightText, crackling, originalTypeLabel, duplex, 
                                  display, originalType, listViewMode, originalStatus);
            else
                res.AddProperties(tray, firstTray, size, custom, mainTray, orientationMode, mixedMode, 
                                  widthText, heightText, crackling, originalTypeLabel, duplex, 
                                  display, originalType, listViewMode, originalStatus);

            return res;
        }
        #endregion //Methods
    }
}
