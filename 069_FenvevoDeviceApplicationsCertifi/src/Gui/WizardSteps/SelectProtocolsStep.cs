/*
 * Wizard page where the user picks the assignment protocols for a certificate by moving entries
 * from a source list to a target list. The source list holds every protocol type except NONE.
 * Setting WizardParams fills both lists, from the enum and from the previously assigned protocols,
 * so it must be set before the page is used. Leaving by Next or Back writes the target list back
 * to AssignedProtocols. An empty list is stored as a single NONE entry, so this page never leaves
 * AssignedProtocols empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using CertificationManagement = Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    public partial class SelectProtocolsStep : UserControl, IWizardStep
    {
        private WizardParams _wizardParams;

        public string Title { get { return CommonDeviceProperties.LocalizeManager.GetLocalized("cert_title_select_protocols"); } }

        public string Subtitle { get { return string.Empty; } }

        public Type NextStep { get { return typeof (ConfirmationStep); } }

        public Type PrevStep { get { return WizardParams.AssignCertAfterImport ? typeof (ImportCertificateStep) : typeof (DeleteCertificateStep); } }

        public WizardParams WizardParams
        {
            get
            {
                return _wizardParams;
            }
            set
            {
                _wizardParams = value;
                // Because the setter repopulates the controls, assigning the parameters again
                // rebuilds both lists from AssignedProtocols and replaces whatever the target list
                // held.
                PopulateStep();
            }
        }

        public SelectProtocolsStep()
        {
            InitializeComponent();
        }

        public bool NextButtonClick()
        {
            if (listBoxTarget.Items.Count == 0)
            {
                // The resource key is "res_" plus the lower-cased enum name, so NONE gives
                // "res_none". A fixed en-US culture keeps the lower-casing the same under any UI
                // culture.
                BoundedObject protocol = new BoundedObject(
                "res_" + CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE.NONE.ToString().ToLower(new System.Globalization.CultureInfo("en-US", false)),
                CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE.NONE);
                _wizardParams.AssignedProtocols = new List<BoundedObject> {protocol};
            }
            else
            {
                // Only BoundedObject entries are ever added to the target list, so the cast holds.
                _wizardParams.AssignedProtocols = listBoxTarget.Items.Cast<BoundedObject>().ToList();
            }
            return true;
        }

        public void PrevButtonClick()
        {
            if (listBoxTarget.Items.Count == 0)
            {
                BoundedObject protocol = new BoundedObject(
                "res_" + CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE.NONE.ToString().ToLower(new System.Globalization.CultureInfo("en-US", false)),
                CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE.NONE);
                _wizardParams.AssignedProtocols = new List<BoundedObject> { protocol };
                return;
            }
            _wizardParams.AssignedProtocols = listBoxTarget.Items.Cast<BoundedObject>().ToList();
        }

        public void CancelButtonClick()
        {
        }

        private void PopulateStep()
        {
            listBoxSource.Items.Clear();

            // Every enum value gets an entry built, but NONE is not added, so the source offers
            // the other protocols in enum order.
            foreach (CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE p in Enum.GetValues(typeof(CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE)))
            {
                BoundedObject protocol = new BoundedObject(
                    "res_" + Convert.ToString(p).ToLower(new System.Globalization.CultureInfo("en-US", false)),
                    p);
                if (p != CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE.NONE)
                {
                    listBoxSource.Items.Add(protocol);
                }
            }

            listBoxTarget.Items.Clear();

            foreach (BoundedObject bo in _wizardParams.AssignedProtocols)
            {
                // This drops the NONE placeholder stored by Next or Back, so coming back to the
                // page shows an empty target list and not a NONE entry.
                if ((CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE)bo.Value != CertificationManagement.ASSIGNMENT_PROTOCOL_TYPE.NONE)
                {
                    listBoxTarget.Items.Add(bo);
                }
            }

            // Preselecting the first source entry lets Add work before the user clicks the list.
            listBoxSource.SelectedIndex = 0;

            if (listBoxTarget.Items.Count > 0)
            {
                listBoxTarget.SelectedIndex = 0;
            }

            btnRemove.Enabled = listBoxTarget.Items.Count > 0;
            // Add stays enabled until the target list holds as many entries as the source list;
            // with 3 source and 2 target entries it is still enabled.
            btnAdd.Enabled = listBoxSource.Items.Count != listBoxTarget.Items.Count;
            // Next is enabled even with an empty target list, since leaving then stores the NONE
            // entry.
            _wizardParams.Wizard.NextButtonEnable = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The duplicate check compares the display text, so a protocol already in the target
            // list triggers the warning and is not added twice.
            if (listBoxSource.SelectedItem != null &&
                listBoxTarget.FindStringExact(listBoxSource.SelectedItem.ToString()) < 0)
            {
                listBoxTarget.Items.Add(listBoxSource.SelectedItem);

                // A null e marks a call from a double-click, which leaves the source selection on
                // the clicked entry. A button click moves it to the next entry unless the last one
                // is selected.
                if (e != null && listBoxSource.SelectedIndex != listBoxSource.Items.Count - 1)
                {
                    listBoxSource.SelectedIndex++;
                }

                // This moves the target selection down by one; from -1, with nothing selected, it
                // selects the first entry.
                listBoxTarget.SelectedIndex++;
            }
            else
            {
                MessageBox.Show(
                    CommonDeviceProperties.LocalizeManager.GetLocalized("cert_selected_protocols_warning"),
                    CommonDeviceProperties.LocalizeManager.GetLocalized("cert_setup_title"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listBoxTarget.SelectedItem != null)
            {
                var index = listBoxTarget.SelectedIndex;
                // Removing the last entry shifts the selection to the one before: removing index 2
                // of 3 selects index 1, and removing the only entry gives -1, so nothing is
                // selected.
                listBoxTarget.Items.Remove(listBoxTarget.SelectedItem);
                //Select the last item if needed
                if (index == listBoxTarget.Items.Count)
                {
                    listBoxTarget.SelectedIndex = index - 1;
                }
                else
                {
                    listBoxTarget.SelectedIndex = index;
                }
            }
        }

        private void listBoxTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The buttons are refreshed here because Add and Remove change the target selection.
            btnRemove.Enabled = listBoxTarget.Items.Count > 0;
            btnAdd.Enabled = listBoxSource.Items.Count != listBoxTarget.Items.Count;
        }

        private void listBoxSource_DoubleClick(object sender, EventArgs e)
        {
            // Null event args tell btnAdd_Click that the call came from a double-click.
            btnAdd_Click(sender, null);
        }

        private void listBoxTarget_DoubleClick(object sender, EventArgs e)
        {
            btnRemove_Click(sender, null);
        }
    }
}
