/*
 * Provides a collapsible settings section with on/off radio pairs and port fields for REST and its
 * SSL variant. InitSectionEntity tags each row panel with a property id and has the builder create
 * the section entity. FinishLoading clears every property's rendered and changed flags, enables or
 * disables the two port properties on the UI thread from their switches, then restores the flags
 * before the base class finishes loading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class RESTSection : PropSectionControl {

        /// <summary>
        /// Defaults to "RESTSection" in the constructor; the setter lets a caller replace it.
        /// </summary>
        private string sectionId;
        private RESTSectionEntBuilder sectionEntityBuilder;


        public RESTSection() {

            this.sectionId = "RESTSection";
            this.sectionEntityBuilder = new RESTSectionEntBuilder( );

            this.InitializeComponent();
            this.cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;
            }

        public override string SectionId {
            get {
                return this.sectionId;
                }
            set {
                this.sectionId = value;
                }
            }
        public override Panel SectionPanel {
            get {
                return this.cpnlSection;
                }
            }
        protected override Panel FlowPanel {
            get {
                return this.flowPanel;
                }
            }

        protected override SectionEntity InitSectionEntity()  {
            // Each tag pairs a panel with a property id; UpdateControlStates links switch 60033 to
            // port 60034 and switch 60036 to port 60037.
            this.pnlREST.Tag = 60033;
            this.pnlREST_ssl.Tag = 60036;
            this.pnlRESTPort.Tag = 60034;
            this.pnlRESTPort_ssl.Tag = 60037;

            return this.sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
            }


        protected override void SetAdditinalMultiSetPanel() => SetStandartAdditinalMultiSetPanel();

        #region Interactions with service



        public override void FinishLoading() {
            var entity = GetSectionEntity();

            var isRenderedList = new List<Boolean>();
            var isChangedList = new List<Boolean>();

            // Flags are saved by index, so restoring them later needs Properties to keep the same
            // count and order across FinishUpdate.
            foreach (var property in entity.Properties) {
                isRenderedList.Add(property.IsPropertyRendered);
                isChangedList.Add(property.IsChanged);

                property.IsPropertyRendered = false;
                property.IsChanged = false;
                }

            // Controls must be read on their owning thread, so a call from another thread is
            // marshalled through Invoke.
            if (this.InvokeRequired) {
                DUpdateResolution dlg = this.FinishUpdate;
                this.Invoke(dlg);
                }
            else
                this.FinishUpdate();

            for (int i = 0; i < isRenderedList.Count; i++) {
                entity.Properties[i].IsPropertyRendered = isRenderedList[i];
                entity.Properties[i].IsChanged = isChangedList[i];
                }

            base.FinishLoading();
            }

        void UpdateControlStates() {
            // When the switch's access is Unknown the port's enabled state is left as it was;
            // otherwise checking radioRESTOn enables 60034 and unchecking it disables it.
            if (GetPropertyById(60033).Access != PropertyEntity.PropertyAccess.Unknown)
                SetPropertyEnabled(60034, this.radioRESTOn.Checked);

            if (GetPropertyById(60036).Access != PropertyEntity.PropertyAccess.Unknown)
                SetPropertyEnabled(60037, this.radioREST_sslOn.Checked);
            }

        void FinishUpdate() {
            UpdateControlStates();
            }

        delegate void DUpdateResolution();

        #endregion

        }
    }
