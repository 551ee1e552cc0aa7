/*
 * Lets the user pick one of the supplied certificates by its installation area and check the
 * protocols and functions it should be assigned to. On Load the two checked lists are filled from
 * ASSIGNMENT_PROTOCOL_TYPE, with values dropped when their feature flag on X509CertificateWrapper
 * is off. The certificates are then bound to the combo, and each change of its selection re-checks
 * the chosen certificate's current assignments. On OK the choice is written to the static
 * DeviceIArea and AssignedProtocols for the caller to read. DialogResult is OK only when that
 * choice differs from the certificate's existing assignment.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using ICSharpCode.Core;
using Fenvevo.Core;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;

using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
#endregion

#region NameSpaces
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;

#endregion
namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    /// <summary>
    /// Description of AssignToProtocolsDlg.
    /// </summary>
    public partial class AssignToProtocolsDlg : Form
    {
        /// <summary>
        /// Certificates offered in the combo, one entry each. Only the list-taking constructor sets
        /// it, and PrepareUIcontrols reads it at Load.
        /// </summary>
        readonly private List<X509CertificateWrapper> certificates;

        /// <summary>
        /// Device installation area
        /// </summary>
        static public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE DeviceIArea { get; set; }
      
        /// <summary>
        /// Protocols assigned to Device installation area
        /// </summary>
        static public List<ASSIGNMENT_PROTOCOL_TYPE> AssignedProtocols { get; set; }

        /// <summary>
        /// Instantiate a new AssignToProtocolsDlg object
        /// </summary>
        public AssignToProtocolsDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Instantiate a new AssignToProtocolsDlg object
        /// </summary>
        /// <param name="certificates"></param>
        public AssignToProtocolsDlg(List<X509CertificateWrapper> certificates):this() {
            this.certificates = certificates;
        }

        void AssignToProtocolsDlg_Load(object sender, EventArgs e)
        {
           
            // Lists are filled at Load rather than in the constructor, so the certificates passed
            // in are already stored.
            PrepareUIcontrols();
        }

        /// <summary>
        /// Generat internal list of protocols. 
        /// </summary>
        private void PrepareUIcontrols()
        {
            // Clearing both lists first keeps a repeated load from adding duplicate items.
            clbProtocols.Items.Clear();
            cbFunction.Items.Clear();
            // A fixed en-US culture makes the lower-casing of enum and area names give the same
            // keys whatever the user's locale is.
            CultureInfo cultureInfo = new CultureInfo("en-US", false);

            // Each enum value is skipped when its matching X509CertificateWrapper flag is false.
            // For example, with WifiSupported false, WIFI never appears. Values without a flag
            // check are always listed.
            foreach (ASSIGNMENT_PROTOCOL_TYPE aType in Enum.GetValues(typeof(ASSIGNMENT_PROTOCOL_TYPE)))
            {
                // Device developer option is not available
                if (!X509CertificateWrapper.IsUG_33_Activated && aType == ASSIGNMENT_PROTOCOL_TYPE.UG_33)
                {
                
                    continue;
                }
                // DSM scan option is available if opted in
                if (!X509CertificateWrapper.DSMScanSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.DSM_SCAN)
                {
                    continue;
                }
                // eSCL over SSL option is available if opted in
                if (!X509CertificateWrapper.EsclOverSslSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.ESCL_OVER_SSL)
                {
                    continue;
                }

                // Wifi option is available if opted in
                if (!X509CertificateWrapper.WifiSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.WIFI)
                {
                    continue;
                }

                // Rest over ssl option is available if opted in
                if (!X509CertificateWrapper.RestOverSslSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.REST_OVER_SSL)
                {
                    continue;
                }

                // VNCoverSSl option is available if opted in
                if (!X509CertificateWrapper.VncOverSslSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.VNC_OVER_SSL)
                {
                    continue;
                }

                // Enhanced VNCoverSSl option is available if opted in
                if (!X509CertificateWrapper.EnhancedVncOverSslSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.ENHANCED_VNC_OVER_SSL)
                {
                    continue;
                }

                // SMIME option is available if opted in
                if (!X509CertificateWrapper.SmimeSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.SMIME)
                {
                    continue;
                }
    
                // PDF Digital Signature option is available if opted in
                if (!X509CertificateWrapper.PDFDigitalSignSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.PDF_DIGITAL_SIGN)
                {
                    continue;
                }
                // XJMF option available if opted in
                if (!X509CertificateWrapper.XJMFSupported && aType == ASSIGNMENT_PROTOCOL_TYPE.XJMF)
                {
                    continue;
                }

                // NA is never shown; btnOK_Click adds it itself when nothing is checked.
                if (aType != ASSIGNMENT_PROTOCOL_TYPE.NA) {
                    // The display key is "res_" plus the lower-cased enum name, so XJMF gives
                    // "res_xjmf". The enum value is kept as the item's Value for later reads.
                    BoundedObject content = new BoundedObject("res_" + aType.ToString().ToLower(cultureInfo), aType);
                    // PDF_DIGITAL_SIGN is the only value placed in the function list; all others
                    // go to the protocol list.
                    if (aType != ASSIGNMENT_PROTOCOL_TYPE.PDF_DIGITAL_SIGN)
                    {
                        clbProtocols.Items.Add(content, false);
                    }
                    else
                    {
                        cbFunction.Items.Add(content, false);
                    }
                }
            }

            // The combo is bound only when certificates exist. Each item is keyed by the
            // lower-cased installation area and carries the wrapper itself.
            if (this.certificates.Any()) {
                List<BoundedObject> lst = new List<BoundedObject>();
                   
                foreach (var item in certificates) {
                    var boundedObject = new BoundedObject(item.DeviceInstallationArea.ToString().ToLower(cultureInfo), item); 
                    lst.Add(boundedObject);
                }
                 
                // Binding selects the first certificate, which runs
                // cmbInstallationArea_SelectedIndexChanged to restore its checks.
                cmbInstallationArea.DataSource = lst;   
            }

            // With PDF signing disabled the function section is hidden. The form shrinks by the
            // panel height plus the label height, so an 80 px panel and a 13 px label remove 93
            // px.
            if(cbFunction.Items.Count == 0)
            {
                lblFunction.Visible = false;
                cbFunction.Visible = false;
                panelForFunctions.Visible = false;
                this.Size = new Size(this.Size.Width, this.Size.Height - (this.panelForFunctions.Height + lblFunction.Height));
            }

        }

        /// <summary>
        /// Selection of an Installarion area the similar in case of 
        /// assignment to protocols selection should be performed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbInstallationArea_SelectedIndexChanged(object sender, EventArgs e)
        {

            // cbFunction holds at most the single PDF_DIGITAL_SIGN entry, so its position is 0.
            int functionIndex = 0;

            // revert all protocol selections if any
            foreach (int i in clbProtocols.CheckedIndices) {
                // All checks are cleared before the new certificate's assignments are applied, so
                // checks from the previously selected area don't carry over.
                clbProtocols.SetItemCheckState(i, CheckState.Unchecked);
            }

            foreach (int i in cbFunction.CheckedIndices)
            {
                cbFunction.SetItemCheckState(i, CheckState.Unchecked);
            }



            var boundedObject = cmbInstallationArea.SelectedItem as BoundedObject;
            var certificateWrapper = boundedObject.Value as X509CertificateWrapper;


            // A null assignment list is replaced by an empty one, which btnOK_Click and
            // AssignedProtocolsChanged later read through Count.
            if (certificateWrapper.AssignedProtocols == null) {
                certificateWrapper.AssignedProtocols = new List<ASSIGNMENT_PROTOCOL_TYPE>();    
            }

            // Builds the protocol items followed by the function item. A non-PDF entry's position
            // here therefore equals its position in clbProtocols.
            var allAssignedProtocols = new List<ASSIGNMENT_PROTOCOL_TYPE>();


            foreach (BoundedObject bObj in clbProtocols.Items) {
                allAssignedProtocols.Add((ASSIGNMENT_PROTOCOL_TYPE)bObj.Value);             
            }

            foreach (BoundedObject bObj in cbFunction.Items)
            {
                allAssignedProtocols.Add((ASSIGNMENT_PROTOCOL_TYPE)bObj.Value);
            }

            if (certificateWrapper != null) { 
            
                List<ASSIGNMENT_PROTOCOL_TYPE> assignedProtocols = certificateWrapper.AssignedProtocols;

                if (assignedProtocols != null && assignedProtocols.Count > 0) {

                    // Each assigned value is matched by a scan of the combined list. For example,
                    // with clbProtocols holding [A, B, C] and the certificate holding [C], index
                    // reaches 2 and item 2 is checked. Assigned values that are not listed
                    // (filtered out, or NA) check nothing.
                    foreach (ASSIGNMENT_PROTOCOL_TYPE aType in assignedProtocols) {
                        int index = 0;

                        foreach (ASSIGNMENT_PROTOCOL_TYPE pType in allAssignedProtocols) {
                            if (aType == pType) {
                                if (pType != ASSIGNMENT_PROTOCOL_TYPE.PDF_DIGITAL_SIGN)
                                {
                                    clbProtocols.SetItemChecked(index, true);
                                }
                                else
                                { 
                                    cbFunction.SetItemChecked(functionIndex, true);
                                }
                                
                            }
                            index++;
                        }
                            
                    }
                    
                }
            }
        }
       
        /// <summary>
        /// Handles Ok button click. Selected options of Installation area and 
        /// assignements to protocols (if any) are storred in static fields.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOK_Click(object sender, EventArgs e)
        {
            // The certificate chosen in the combo decides DeviceIArea and is the baseline for
            // change detection.
            var boundedObject = cmbInstallationArea.SelectedItem as BoundedObject;
            var selectedCertificate = boundedObject.Value as X509CertificateWrapper;

            DeviceIArea = selectedCertificate.DeviceInstallationArea;
            var dspvJustDspvAssignmentSelected = false;
            var dspFunctionAssignmentSelected = false;
            // A new list is created on every click, replacing any earlier result.
            AssignedProtocols = new List<ASSIGNMENT_PROTOCOL_TYPE>();


            // Checked protocols are collected in list order; the flag records that this list is
            // empty.
            if (clbProtocols.CheckedItems.Count > 0)
            {
                foreach (BoundedObject bObj in clbProtocols.CheckedItems)
                {
                    object valueObj = bObj.Value;
                    AssignedProtocols.Add((ASSIGNMENT_PROTOCOL_TYPE)valueObj);
                }
            }
            else {

                dspvJustDspvAssignmentSelected = true;
            }

            // The function item is appended after the protocols, so the result order matches the
            // combined order used when restoring checks.
            if (cbFunction.CheckedItems.Count > 0)
            {
                foreach (BoundedObject bObj in cbFunction.CheckedItems)
                {
                    object valueObj = bObj.Value;
                    AssignedProtocols.Add((ASSIGNMENT_PROTOCOL_TYPE)valueObj);
                }
            }
            else {
                dspFunctionAssignmentSelected = true;
            }

            // When nothing is checked in either list, the result is [NA], an explicit "no
            // assignment" rather than an empty list.
            if (dspvJustDspvAssignmentSelected && dspFunctionAssignmentSelected) {
                AssignedProtocols.Add(ASSIGNMENT_PROTOCOL_TYPE.NA);
            }
           
            
            // Setting DialogResult here overrides the button's fixed OK. An unchanged selection
            // closes the dialog as Cancel.
            this.DialogResult = AssignedProtocolsChanged(selectedCertificate) ? DialogResult.OK : DialogResult.Cancel ;
        }

        /// <summary>
        /// Reports whether the static selection differs from the certificate's stored assignments.
        /// </summary>
        private bool AssignedProtocolsChanged(X509CertificateWrapper selectedCertificate)
        {

            var installationArea = DeviceIArea;
            
            
            // An empty result counts as no change.
            if (AssignedProtocols == null || AssignedProtocols.Count == 0) {
                return false;
            }

            // A certificate with no assignments and a selection of only NA are treated as equal.
            if (selectedCertificate.AssignedProtocols.Count == 0 && AssignedProtocols.Count == 1) {
                if (AssignedProtocols[0].Equals(ASSIGNMENT_PROTOCOL_TYPE.NA)) {
                    return false;
                }
            }
            
             // SequenceEqual is order-sensitive, so stored [A, B] against selected [B, A] counts
             // as a change.
             return !selectedCertificate.AssignedProtocols.SequenceEqual(AssignedProtocols);
        }
    }

}
