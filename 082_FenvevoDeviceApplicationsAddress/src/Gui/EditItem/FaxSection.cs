/*
 * Builds the fax part of the individual address book edit form: the fax number, transmit start
 * speed, ECM, subaddress, password, encryption key number, encryption box and encryption box
 * number. InitSectionEntity reads length and character set limits from the controller's model,
 * attaches value checkers and links each panel to its property through the panel's Tag. Whenever a
 * value is rendered or an encryption control changes, UpdateEncriptionKey,
 * UpdateFaxPasswordControl and UpdateControlState recompute which controls are enabled or visible.
 * The subaddress and the encryption key exclude each other: text in one forces the other off.
 * GetPropertyValue normalises the fax number and the box number before they leave the section.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
  public partial class FaxSection : PropSectionControl
  {
    /// <summary>
    /// Identifier the base class reads through SectionId; starts as "Fax" and can be replaced by
    /// the setter.
    /// </summary>
    String sectionId;
    /// <summary>
    /// Stays false until FinishLoading runs, so the values UpdateEncriptionKey forces during the
    /// first render are not marked as changed.
    /// </summary>
    bool isLoaded = false;

    /// <summary>
    /// Copied from the model's PersonalModel in InitSectionEntity; UpdateControlState reacts only
    /// to 1 or 2, and any other value leaves item visibility alone.
    /// </summary>
    private int isFaxIndependent = 0;

    public FaxSection()
    {
      this.sectionId = "Fax";
      InitializeComponent();
      // Subscribed after InitializeComponent because cpnlSection does not exist before it.
      this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
    }

    #region Override Members

    /// <summary>
    /// The base work runs first, and only then is isLoaded set, so anything rendered during loading
    /// still sees false.
    /// </summary>
    public override void FinishLoading()
    {
      base.FinishLoading();
      this.isLoaded = true;
    }

    /// <summary>
    /// Find or set a section id.
    /// </summary>
    /// <value>The section id of this instance.</value>
    public override String SectionId
    {
      get { return this.sectionId; }
      set { this.sectionId = value; }
    }

    /// <summary>
    /// Gets the root panel for this section.
    /// </summary>
    /// <value>The panel to be used for edit rights.</value>
    public override Panel SectionPanel
    {
      get { return this.cpnlSection; }
    }

    #endregion

    /// <summary>
    /// Holds the eight property panels, in the order the designer added them.
    /// </summary>
    protected override Panel FlowPanel
    {
      get { return this.flowPanel; }
    }

    /// <summary>
    /// Builds the section entity holding the fax properties of this section.
    /// </summary>
    protected override SectionEntity InitSectionEntity()
    {
      // Edit box values are trimmed; the controller-dependent checkers and limits are skipped when
      // the flow controller is not an IndvAddressBookPropertyController.
      SectionEntity sectionEntity = new SectionEntity();
      this.TrimEditBoxValues = true;

      // Update TextBox Max Length dynamically
      IndvAddressBookPropertyController abpc = this.GetFlowController() as IndvAddressBookPropertyController;

      if (abpc != null)
      {
        // Checks the key number combo against the controller's available keys; the combo is the
        // only control registered with it.
        RegisteredEncryptionKeyChecker regKeyChecker = new RegisteredEncryptionKeyChecker(abpc.AvailableEncryptionKeys);
        regKeyChecker.RegisterControl(this.cmbEncriptionKeyNumber, false);
        this.AddValueChecker(regKeyChecker);

        AddressBookModel abm = abpc.Model;
        // The type tests here and on PersonalModel act as null checks.
        if (abm is AddressBookModel)
        {
          PersonalModel pm = abm.PersonalModel;

          if (pm is PersonalModel)
          {
            isFaxIndependent = pm.FaxIndependent;

            FieldDescription fd;
            if ((fd = pm.FaxNumber) != null)
            {
              // Each field description found sets the box's MaxLength and adds a checker for its
              // character set; a missing description leaves the box without either.
              this.tbxFaxNumber.MaxLength = fd.Length;
              TextBoxValueCharSetChecker ch = new TextBoxValueCharSetChecker(fd.CharacterSet);
              ch.RegisterTextBox(this.tbxFaxNumber);
              this.AddValueChecker(ch);
            }

            if ((fd = pm.FaxEncBoxNumber) != null)
            {
              this.tbxEncriptionBoxNumber.MaxLength = fd.Length;
              TextBoxValueCharSetChecker ch = new TextBoxValueCharSetChecker(fd.CharacterSet);
              ch.RegisterTextBox(this.tbxEncriptionBoxNumber);
              this.AddValueChecker(ch);
            }

            if ((fd = pm.FaxSubaddress) != null)
            {
              this.tbxSubAddres.MaxLength = fd.Length;
              TextBoxValueCharSetChecker ch = new TextBoxValueCharSetChecker(fd.CharacterSet);
              ch.RegisterTextBox(this.tbxSubAddres);
              this.AddValueChecker(ch);
            }

            if ((fd = pm.FaxPassword) != null)
            {
              this.tbxPassword.MaxLength = fd.Length;
              TextBoxValueCharSetChecker ch = new TextBoxValueCharSetChecker(fd.CharacterSet);
              ch.RegisterTextBox(this.tbxPassword);
              this.AddValueChecker(ch);
            }
          }
        }
      }

      //============================Setting Fax Information============================
      PropertyEntity pe_Panel1537 = new PropertyEntity((int)IndvAddressBookPropId.PersonalFaxNumber);
      // Each panel's Tag holds the same property id as its entity, which ties the panel to that
      // property.
      this.pnlFaxNumber.Tag = (int)IndvAddressBookPropId.PersonalFaxNumber;

      ListPropertyEntity pe_Panel1538 = new ListPropertyEntity((int)IndvAddressBookPropId.PersonalTransmitStartSpeed);
      this.pnlFaxSpeed.Tag = (int)IndvAddressBookPropId.PersonalTransmitStartSpeed;

      ListPropertyEntity pe_Panel1539 = new ListPropertyEntity((int)IndvAddressBookPropId.PersonalECM);
      this.pnlEcm.Tag = (int)IndvAddressBookPropId.PersonalECM;

      PropertyEntity pe_Panel1540 = new PropertyEntity((int)IndvAddressBookPropId.PersonalFaxSubaddress);
      this.pnlFaxSubAddr.Tag = (int)IndvAddressBookPropId.PersonalFaxSubaddress;

      PropertyEntity pe_Panel1541 = new PropertyEntity((int)IndvAddressBookPropId.PersonalFaxPassword);
      this.pnlFaxPassword.Tag = (int)IndvAddressBookPropId.PersonalFaxPassword;

      ListPropertyEntity pe_Panel1542 = new ListPropertyEntity((int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber);
      // The key number is stored as its text rather than as the list index.
      pe_Panel1542.ValueType = ListPropertyEntity.ListPropertyValueType.String;
      this.pnlKeyNumber.Tag = (int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber;

      ListPropertyEntity pe_Panel1543 = new ListPropertyEntity((int)IndvAddressBookPropId.PersonalFaxEncryptionBox);
      this.pnlEncryptionBox.Tag = (int)IndvAddressBookPropId.PersonalFaxEncryptionBox;

      PropertyEntity pe_Panel1544 = new PropertyEntity((int)IndvAddressBookPropId.PersonalFaxEncryptionBoxNumber);
      this.pnlEncryptionBoxNumber.Tag = (int)IndvAddressBookPropId.PersonalFaxEncryptionBoxNumber;

      //============================End Setting Fax Information============================
      sectionEntity.AddProperties(new PropertyEntity[] {
                                             pe_Panel1537, pe_Panel1538, pe_Panel1539, pe_Panel1540,
                                             pe_Panel1541, pe_Panel1542, pe_Panel1543, pe_Panel1544
                                         });

      return sectionEntity;
    }

    /// <summary>
    /// Subaddress and password renders recompute both the key and the password state; a key number
    /// render recomputes only the key state.
    /// </summary>
    protected override void RenderPropertyValue(PropertyEntity property)
    {
      try
      {
        switch (property.PropertyID)
        {
          case (int)IndvAddressBookPropId.PersonalFaxSubaddress:
            base.RenderPropertyValue(property);
            UpdateEncriptionKey();
            UpdateFaxPasswordControl();
            break;

          case (int)IndvAddressBookPropId.PersonalFaxPassword:
            base.RenderPropertyValue(property);
            UpdateEncriptionKey();
            UpdateFaxPasswordControl();
            break;

          case (int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber:
            base.RenderPropertyValue(property);
            UpdateEncriptionKey();
            break;

          default:
            base.RenderPropertyValue(property);
            break;
        }
      }
      finally
      {
        // In finally so the encryption and visibility state is recomputed even when rendering
        // throws.
        this.UpdateControlState();
      }
    }

    /// <summary>
    /// Does nothing until all three panel descriptions exist and the combo has a DataSource.
    /// </summary>
    void UpdateEncriptionKey()
    {
      PropertyPanelDescription propDescrNumber = this.GetPropertyPanelDescription((int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber);
      PropertyPanelDescription propDescrSubAddress = this.GetPropertyPanelDescription((int)IndvAddressBookPropId.PersonalFaxSubaddress);
      PropertyPanelDescription propDescrPassword = this.GetPropertyPanelDescription((int)IndvAddressBookPropId.PersonalFaxPassword);

      if (propDescrNumber != null
        && propDescrSubAddress != null
        && propDescrPassword != null
        && this.cmbEncriptionKeyNumber.DataSource != null)
      {
        // Subaddress text wins: the key is forced to "None".
        if (!String.IsNullOrEmpty(this.tbxSubAddres.Text))
        {
          this.cmbEncriptionKeyNumber.SelectedValue = "None";

          // Marks the forced change only after loading; during the first render isLoaded is false,
          // so nothing is flagged.
          this.GetPropertyById((int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber).IsChanged = isLoaded;
        }

        propDescrNumber.SetControlEnabled(this.cmbEncriptionKeyNumber, String.IsNullOrEmpty(this.tbxSubAddres.Text));

        // A key other than "None" clears the subaddress; clearing non-empty text raises
        // TextChanged, which calls this method again.
        if (!this.cmbEncriptionKeyNumber.SelectedValue.Equals("None"))
        {
          this.tbxSubAddres.Text = "";
          this.GetPropertyById((int)IndvAddressBookPropId.PersonalFaxSubaddress).IsChanged = isLoaded;
        }

        // Subaddress and password boxes can be enabled only while the key is "None".
        propDescrSubAddress.SetControlEnabled(this.tbxSubAddres, this.cmbEncriptionKeyNumber.SelectedValue.Equals("None"));
        propDescrPassword.SetControlEnabled(this.tbxPassword, this.cmbEncriptionKeyNumber.SelectedValue.Equals("None"));
      }
    }

    /// <summary>
    /// The password panel, box and label follow the subaddress: enabled only when it has text. Both
    /// callers run this after UpdateEncriptionKey, so these are the last Enabled values set on the
    /// password box.
    /// </summary>
    void UpdateFaxPasswordControl()
    {
      if (String.IsNullOrEmpty(this.tbxSubAddres.Text))
      {
        this.pnlFaxPassword.Enabled = false;
        this.tbxPassword.Enabled = false;
        this.lblPassword.Enabled = false;
      }
      else
      {
        this.pnlFaxPassword.Enabled = true;
        this.tbxPassword.Enabled = true;
        this.lblPassword.Enabled = true;
      }
    }

    /// <summary>
    /// Adjusts two properties after the base read; every other value is returned as the base gives
    /// it.
    /// </summary>
    protected override object GetPropertyValue(PropertyEntity property)
    {
      object propVal = base.GetPropertyValue(property);

      if (property.PropertyID == (int)IndvAddressBookPropId.PersonalFaxNumber)
      {
        if (propVal != null)
        {
          String txt = propVal.ToString();
          // Strips leading dashes and spaces: "- 123" becomes "123"; a value with none keeps its
          // original object.
          while (txt.Length > 0 && (txt[0] == '-' || txt[0] == ' '))
          {
            txt = txt.Substring(1);
            propVal = txt;
          }
        }
      }

      if (property.PropertyID == (int)IndvAddressBookPropId.PersonalFaxEncryptionBoxNumber)
      {
        if (propVal != null)
        {
          String txt = propVal.ToString();
          // Left-pads with zeros to four characters: "7" becomes "0007"; longer values stay as
          // they are.
          while (txt.Length < 4)
          {
            txt = txt.Insert(0, "0");
          }
          propVal = txt;
        }
      }

      return propVal;
    }

    /// <summary>
    /// Attached to both encryption box radio buttons' CheckedChanged and to the key combo's
    /// SelectedIndexChanged.
    /// </summary>
    private void rbnEncriptionBoxOn_CheckedChanged_1(object sender, EventArgs e)
    {
      this.UpdateControlState();
    }

    /// <summary>
    /// Runs after every render and encryption control change, so its steps must cope with any
    /// combination of values.
    /// </summary>
    void UpdateControlState()
    {
      if ((isFaxIndependent == 1) || (isFaxIndependent == 2))
      {
        this.SetFaxItemsVisibility();
      }

      // When encryption is hidden, none of the enabling below is applied.
      if (this.SetChinaFAXVisibility() == false)
      {
        return;
      }

      PropertyPanelDescription propDescrEncriptionBox = this.GetPropertyPanelDescription((int)IndvAddressBookPropId.PersonalFaxEncryptionBox);
      if (propDescrEncriptionBox != null)
      {
        // Box On and Off are enabled only when a key other than the first combo entry is selected.
        propDescrEncriptionBox.SetControlEnabled(this.rbnEncriptionBoxOn, this.cmbEncriptionKeyNumber.SelectedIndex > 0);
        propDescrEncriptionBox.SetControlEnabled(this.rbnEncriptionBoxOff, this.cmbEncriptionKeyNumber.SelectedIndex > 0);
      }

      PropertyPanelDescription propDescrEncriptionBoxNumber = this.GetPropertyPanelDescription((int)IndvAddressBookPropId.PersonalFaxEncryptionBoxNumber);
      if (propDescrEncriptionBoxNumber != null)
      {
        propDescrEncriptionBoxNumber.SetControlEnabled(this.tbxEncriptionBoxNumber, this.rbnEncriptionBoxOn.Checked && this.cmbEncriptionKeyNumber.SelectedIndex > 0);
      }

      // Turning the box off resets the number to "0000".
      if (this.rbnEncriptionBoxOff.Checked)
      {
        this.tbxEncriptionBoxNumber.Text = "0000";
      }
    }

    /// <summary>
    /// Returns false and hides and disables the three encryption panels when the controller reports
    /// fax encryption as not visible; with no controller it returns true.
    /// </summary>
    bool SetChinaFAXVisibility()
    {
      IndvAddressBookPropertyController abpc = this.GetFlowController() as IndvAddressBookPropertyController;

      if ((abpc != null) && (abpc.IsFaxEncriptionVisible == false))
      {
        int[] id = { (int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionBox,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionBoxNumber };

        foreach (int n in id)
        {
          PropertyPanelDescription p = this.GetPropertyPanelDescription(n);
          if (p != null)
          {
            p.Enabled = false;
            p.Visible = false;
          }
        }
        AddressBookIndividualForm.log.Debug("AddressBook.FaxSection.SetChinaFAXVisibility: false;");
        return false;
      }

      return true;
    }

    private void SetFaxItemsVisibility()
    {
      IndvAddressBookPropertyController abpc;
      abpc = this.GetFlowController() as IndvAddressBookPropertyController;

      // With value 1, all items but the fax number are hidden only for a single item edit on a
      // device without fax installed.
      if (isFaxIndependent == 1)
      {
        if ((abpc != null) && (!abpc.Multiset) && (abpc.IsFaxInstalled == false))
        {
          int[] id = { (int)IndvAddressBookPropId.PersonalTransmitStartSpeed,
                      (int)IndvAddressBookPropId.PersonalECM,
                      (int)IndvAddressBookPropId.PersonalFaxSubaddress,
                      (int)IndvAddressBookPropId.PersonalFaxPassword,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionBox,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionBoxNumber };

          foreach (int n in id)
          {
            PropertyPanelDescription p = this.GetPropertyPanelDescription(n);
            if (p != null)
            {
              p.Enabled = false;
              p.Visible = false;
            }
          }
          AddressBookIndividualForm.log.Debug("AddressBook.FaxSection.SetFaxItemsVisibility: false;");
        }
      }
      else if (abpc != null)
      {
        // Any other value reaching here, which from UpdateControlState is 2, hides the same items
        // whenever a controller exists.
        int[] id = { (int)IndvAddressBookPropId.PersonalTransmitStartSpeed,
                      (int)IndvAddressBookPropId.PersonalECM,
                      (int)IndvAddressBookPropId.PersonalFaxSubaddress,
                      (int)IndvAddressBookPropId.PersonalFaxPassword,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionKeyNumber,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionBox,
                      (int)IndvAddressBookPropId.PersonalFaxEncryptionBoxNumber };

        foreach (int n in id)
        {
          PropertyPanelDescription p = this.GetPropertyPanelDescription(n);
          if (p != null)
          {
            p.Enabled = false;
            p.Visible = false;
          }
        }
        AddressBookIndividualForm.log.Debug("AddressBook.FaxSection.SetFaxItemsVisibility: false;");
      }
    }

    /// <summary>
    /// Pads on leaving the box: "12" becomes "0012" and an empty box becomes "0000".
    /// </summary>
    private void tbxEncriptionBoxNumber_Leave(object sender, EventArgs e)
    {
      while (this.tbxEncriptionBoxNumber.Text.Length < 4)
      {
        this.tbxEncriptionBoxNumber.Text = "0" + this.tbxEncriptionBoxNumber.Text;
      }
    }

    /// <summary>
    /// Removes spaces at both ends only: "  ab " becomes "ab".
    /// </summary>
    private void tbxPassword_Leave(object sender, EventArgs e)
    {
      this.tbxPassword.Text = this.tbxPassword.Text.Trim(new char[] { ' ' });
    }

    /// <summary>
    /// SelectionChangeCommitted fires only for user changes, so the SelectedValue set inside
    /// UpdateEncriptionKey does not come back through here.
    /// </summary>
    private void cmbEncriptionKeyNumber_SelectionChangeCommitted(object sender, EventArgs e)
    {
      this.UpdateEncriptionKey();
    }

    /// <summary>
    /// Each subaddress edit re-applies the exclusion with the key and the password enabling.
    /// </summary>
    private void tbxSubAddres_TextChanged(object sender, EventArgs e)
    {
      this.UpdateEncriptionKey();
      this.UpdateFaxPasswordControl();
    }
  }
}
