/*
 * Provides the fax server settings section, where the prefix, suffix, domain name, file format and
 * default-address-book rows are enabled only while the On radio button is checked.
 * InitSectionEntity builds the entity and tags each row panel with its property ID.
 * UpdateControlStates recomputes which rows are enabled, both when either radio button changes and
 * once after loading. Outside multi-set style, property 31427 is rendered and read through the
 * shared mapper, which translates between standard and original external address book names.
 */
using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceController.Utility;
using Fenvevo.Device.Services.DeviceSettings;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties.Helpers;
using Property = Fenvevo.Device.Services.DeviceSettings.PropertyEntity;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public sealed partial class FaxServerSetting : PropSectionControl
    {
        private string sectionId = "Fax server setting";
        private readonly FaxServerSettingEntBuilder sectionEntityBuilder = new FaxServerSettingEntBuilder();
        /// <summary>
        /// Created without its lists. They are supplied later through SetParameters when property
        /// 31427 is rendered outside multi-set style.
        /// </summary>
        private readonly ExternalFaxAddressBookMapper _externalAddressBookMapper = new ExternalFaxAddressBookMapper(null, null);
        private bool FAXServerStatus;
        
        public FaxServerSetting()
        {
            InitializeComponent();
            cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;
        }

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        public override void Collapse(bool isCollapsed)
        {
            this.cpnlSection.Collapsed = isCollapsed;
        }
        
        #region Init Entity

        protected override SectionEntity InitSectionEntity()
        {
            var sectionEnt = sectionEntityBuilder.InitSectionEntity(MultiSetStyle);

            //register panels for checking
            pnlFAXServer.Tag = 31420;
            // These tags are the same IDs passed to SetPropertyEnabled in UpdateControlStates.
            pnlPrefix.Tag = 31421;
            pnlSuffix.Tag = 31422;
            pnlDomainName.Tag = 31423;
            pnlFileFormat.Tag = 31426;
            pnlAddressBookDefaults.Tag = 31427;

            return sectionEnt;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
        #endregion Init Entity
      
        #region Init/update GUI

        public override void FinishLoading()
        {
            base.FinishLoading();

            // FinishLoading can arrive off the UI thread, so the update is marshalled with a
            // synchronous Invoke before any control is touched.
            if (InvokeRequired)
            {
                var updateControlOnFinishDel = new UpdateControlStatesDelegate(UpdateControlStatesOnFinishLoading);
                Invoke(updateControlOnFinishDel);
            }
            else
            {
                UpdateControlStatesOnFinishLoading();
            }
        }

        public void UpdateControlStatesOnFinishLoading()
        {
            // Saves each property's rendered flag in order so the second loop can restore it by
            // index. This depends on Properties keeping the same order and count between the two
            // loops.
            var isFinalRendering = new List<bool>(); 
            var sectionEnt = GetSectionEntity(); 
            foreach (var property in sectionEnt.Properties)
            { 
                // disable rendering
                isFinalRendering.Add(property.IsPropertyRendered); 
                property.IsPropertyRendered = false;
            } 

            
            UpdateControlStates(); 
            

            for (var i = 0; i < isFinalRendering.Count; i++)
            {
                // restore rendering
                sectionEnt.Properties[i].IsPropertyRendered = isFinalRendering[i];
                // Clearing IsChanged makes the section start unchanged, even though the enablement
                // pass may have altered property state.
                sectionEnt.Properties[i].IsChanged = false;
            }
        }

        private void UpdateControlStates()
        {
            var externalAddrBookNames = _externalAddressBookMapper.GetEnabledExternalAddressBookOriginalNames();
            bool status = false;
            // The Off button shares this CheckedChanged handler, so toggling either button
            // recomputes the rows. Each row stays enabled only if the server is on and the
            // property was already enabled; with status false, all of them are disabled.
            status = rdBtnFAXServerOn.Checked;

            SetPropertyEnabled(31421, status && IsPropertyEnabled(GetPropertyById(31421)));

            SetPropertyEnabled(31422, status && IsPropertyEnabled(GetPropertyById(31422)));

            SetPropertyEnabled(31423, status && IsPropertyEnabled(GetPropertyById(31423)));

            SetPropertyEnabled(31426, status && IsPropertyEnabled(GetPropertyById(31426)));
            
            // Outside multi-set style, the default-address-book row also needs at least one
            // enabled external address book. The two conditions are complementary, so exactly one
            // of them runs.
            if (!MultiSetStyle)
            {
                SetPropertyEnabled(31427, externalAddrBookNames.Count > 0 && status && IsPropertyEnabled(GetPropertyById(31427)));
            }
            if (MultiSetStyle)
            {
                SetPropertyEnabled(31427, status && IsPropertyEnabled(GetPropertyById(31427)));
            } 
        }
        #endregion Init/update GUI

        #region Events caling GUI update
        
        private void rdBtnFAXServerOn_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        #endregion Events caling GUI update

        #region Rendering
       

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID == 31427)
            {
                RenderDefaultAddressBookType(property);
                return;
            }

            base.RenderPropertyValue(property);
        }

        private void RenderDefaultAddressBookType(Property property)
        {
            if (!MultiSetStyle)
            {
                RenderRecalculatedAddressBookTypePropertyValue(property);
            }
            else
            {
                base.RenderPropertyValue(property);
            }
        }

        private void RenderRecalculatedAddressBookTypePropertyValue(Property property)
        {
            var propertyEntity = property as ListPropertyEntity;
            if (propertyEntity != null && !MultiSetStyle)
            {
                // Removes these four fixed entries, then appends the names the mapper reports as
                // enabled, based on properties 10420 and 10421.
                propertyEntity.Values.Remove("External address book 5");
                propertyEntity.Values.Remove("External address book 6");
                propertyEntity.Values.Remove("External address book 7");
                propertyEntity.Values.Remove("External address book 8");

                //Fax Settings
                var friendlyListViz = GetPropertyById(10420).Value as System.Collections.ArrayList; //friendly name
                var listMngmt = GetPropertyById(10421).Value as System.Collections.ArrayList; // management

                _externalAddressBookMapper.SetParameters(friendlyListViz, listMngmt);
                var externalAddrBookNames = _externalAddressBookMapper.GetEnabledExternalAddressBookOriginalNames();
                if (propertyEntity.Values != null)
                {
                    propertyEntity.Values.AddRange(externalAddrBookNames);
                }

                // A stored value is converted to its original name and kept only if the rebuilt
                // list contains it. Otherwise it falls back to the machine address book's original
                // name, so a value that names a now-disabled external book is reset.
                if (propertyEntity.Value != null)
                {
                    var origName = _externalAddressBookMapper.ConvertToOriginalName(propertyEntity.Value.ToString());

                    bool isValidAddress = propertyEntity.Values != null && propertyEntity.Values.Contains(origName);
                    propertyEntity.Value = isValidAddress ? origName : _externalAddressBookMapper.ConvertToOriginalName("Machine address book");
                }

                base.RenderPropertyValue(property);
            }
        }
        
        protected override object GetPropertyValue(PropertyEntity property)
        {
            object propVal;
            if (property.PropertyID == 31427)
            {
                propVal = GetPropertyValueAddressBookType(property);
            }
            else
            {
                propVal = base.GetPropertyValue(property);
            }

            return propVal;
        }

        private object GetPropertyValueAddressBookType(PropertyEntity property)
        {
            // Outside multi-set style, the combo shows original names, so the selection is
            // converted back to its standard name, which reverses the conversion done during
            // rendering.
            var propVal = base.GetPropertyValue(property);
            if (!MultiSetStyle)
            {
                var externalFaxEntity = PropSectionControlHelper.GetSelectedOriginalString(cmbBoxAddressBookDefaults);
                propVal = _externalAddressBookMapper.ConvertToStandardName(externalFaxEntity);
            }

            return propVal;
        }
        #endregion Rendering

        #region delegates
        private delegate void UpdateControlStateDelegate();
        private delegate void UpdateControlStatesDelegate();
        #endregion delegates
    }
}
