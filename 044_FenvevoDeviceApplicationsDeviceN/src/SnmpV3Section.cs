/*
 * Provides the SNMPv3 part of a device network property editor: the on/off switch, authentication,
 * hash, privacy, encryption, and a read-only and a read-write user with passwords. The constructor
 * attaches character-set and length checkers to the user name and password boxes.
 * InitSectionEntity tags each panel with the property it edits before the entity builder runs.
 * After the base class renders a value, and whenever any of the six radio buttons changes,
 * EnableControls recomputes which fields are usable. GetPropertyValue then reports nothing for
 * fields whose panel is disabled.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
   public partial class SnmpV3Section : PropSectionControl
   {
      private string sectionId;
      private SnmpV3SectionEntBuilder sectionEntityBuilder;

      public SnmpV3Section ()
      {
         this.sectionId        = "SnmpV3Section";
         this.sectionEntityBuilder  = new SnmpV3SectionEntBuilder();

         InitializeComponent();

         // Expanding the collapsible panel is handled by the shared base-class handler.
         cpnlSection.PanelExpanding += new EventHandler( base.cpnlSection_OnPanelExpanding );
         // Both password boxes share one checker, and both user name boxes share another whose
         // pattern combines the Latin and Arabic flags.
         TextBoxValueCharSetChecker passwordChecker = new TextBoxValueCharSetChecker( CharPatterns.AllSymbols );
         passwordChecker.RegisterTextBox( this.textBoxRoPassword );
         passwordChecker.RegisterTextBox( this.textBoxRwPassword );
         this.AddValueChecker( passwordChecker );

         TextBoxValueCharSetChecker userNameChecker = new TextBoxValueCharSetChecker( CharPatterns.Latin | CharPatterns.Arabic );
         userNameChecker.RegisterTextBox( this.tbxRoUserName );
         userNameChecker.RegisterTextBox( this.textBoxRwUserName );
         this.AddValueChecker( userNameChecker );

         // The password boxes are also registered with a length checker, so a password is
         // validated for both its characters and its length.
         SNMPv3PasswordLengthCheker passwordLengthChecker = new SNMPv3PasswordLengthCheker( true );
         passwordLengthChecker.RegisterTextBox( textBoxRoPassword );
         passwordLengthChecker.RegisterTextBox( textBoxRwPassword );
         AddValueChecker( passwordLengthChecker );
      }



      public override string SectionId
      {
         get
         {
            return sectionId;
         }
         set
         {
            sectionId = value;
         }
      }

      public override Panel SectionPanel
      {
         get
         {
            return cpnlSection;
         }
      }

      protected override Panel FlowPanel
      {
         get
         {
            return flowPanel;
         }
      }

      protected override SectionEntity InitSectionEntity ()
      {
         // Each panel is tagged with its property ID; GetPropertyValue finds panels by property
         // ID, and EnableControls enables properties by ID.
         pnlSNMPv3.Tag = UIProperty.KMWS_SNMPV3_ENABLED;
         pnlEncryption.Tag = UIProperty.KMWS_SNMPV3_ENCRYPTION;
         panelHash.Tag = UIProperty.KMWS_SNMPV3_HASH;
         panelAuthentication.Tag = UIProperty.KMWS_SNMPV3_AUTHENTICATION;
         panelPrivacy.Tag = UIProperty.KMWS_SNMPV3_PRIVACY;
         pnlRoUserName.Tag = UIProperty.KMWS_SNMPV3_RO_USERNAME;
         panelRoPassword.Tag = UIProperty.KMWS_SNMPV3_RO_PASSWORD;
         panelRwUserName.Tag = UIProperty.KMWS_SNMPV3_RW_USERNAME;
         panelRwPassword.Tag = UIProperty.KMWS_SNMPV3_RW_PASSWORD;
         return sectionEntityBuilder.InitSectionEntity( MultiSetStyle );
      }



      protected override void RenderPropertyValue ( PropertyEntity property )
      {
         // Rendering can change which radio buttons are checked, so the dependent fields are
         // re-evaluated right after the base class renders the value.
         base.RenderPropertyValue( property );
         EnableControls();
      }

      protected override object GetPropertyValue ( PropertyEntity property )
      {
         // A missing or disabled panel yields null, so fields switched off by the SNMPv3,
         // authentication or privacy choices contribute no value.
         Panel propPanel = base.FindPanel( property.PropertyID ) as Panel;
         if ( propPanel == null || !propPanel.Enabled )
            return null;

         return base.GetPropertyValue( property );
      }


      protected override void SetAdditinalMultiSetPanel ()
      {
         base.SetStandartAdditinalMultiSetPanel();
      }

      /// <summary>
      /// Enables each property only if the base class already allows it and the switches it depends
      /// on are not Off. For example, with SNMPv3 on, authentication on and privacy off, hash stays
      /// enabled but encryption is disabled.
      /// </summary>
      private void EnableControls ()
      {
         PropertyEntity encryption = base.GetPropertyById( UIProperty.KMWS_SNMPV3_ENCRYPTION );
         PropertyEntity authentication = base.GetPropertyById( UIProperty.KMWS_SNMPV3_AUTHENTICATION );
         PropertyEntity hash = base.GetPropertyById( UIProperty.KMWS_SNMPV3_HASH );
         PropertyEntity privacy = base.GetPropertyById( UIProperty.KMWS_SNMPV3_PRIVACY );
         PropertyEntity roUserName = base.GetPropertyById( UIProperty.KMWS_SNMPV3_RO_USERNAME );
         PropertyEntity roPassword = base.GetPropertyById( UIProperty.KMWS_SNMPV3_RO_PASSWORD );
         PropertyEntity rwUserName = base.GetPropertyById( UIProperty.KMWS_SNMPV3_RW_USERNAME );
         PropertyEntity rwPassword = base.GetPropertyById( UIProperty.KMWS_SNMPV3_RW_PASSWORD );
         base.SetPropertyEnabled( authentication.PropertyID, base.IsPropertyEnabled( authentication ) && !this.radioSnmpV3Off.Checked && !this.radioSnmpV3Off.Checked );
         // Privacy depends only on authentication here; the SNMPv3 switch is applied separately
         // below, so the forced reset to Off reacts only to authentication.
         bool snmpPrivacyIsEnabled = base.IsPropertyEnabled( privacy ) && !this.radioButtonAuthenticationOff.Checked;
         base.SetPropertyEnabled( privacy.PropertyID, snmpPrivacyIsEnabled && !this.radioSnmpV3Off.Checked );
         // In single-set style, unusable privacy is forced to Off. Changing Checked raises
         // CheckedChanged, which re-enters this method, and encryption then sees privacy as Off.
         if ( !snmpPrivacyIsEnabled && !MultiSetStyle )
         {
            this.radioButtonPrivacyOff.Checked = true;
            this.radioButtonPrivacyOn.Checked = false;
         }
         base.SetPropertyEnabled( encryption.PropertyID, base.IsPropertyEnabled( encryption ) && !this.radioButtonAuthenticationOff.Checked && !this.radioButtonPrivacyOff.Checked 
                                  && !this.radioSnmpV3Off.Checked );
         base.SetPropertyEnabled( hash.PropertyID, base.IsPropertyEnabled( hash ) && !this.radioButtonAuthenticationOff.Checked && !this.radioSnmpV3Off.Checked );
         base.SetPropertyEnabled( roUserName.PropertyID, base.IsPropertyEnabled( roUserName ) && !this.radioSnmpV3Off.Checked );
         base.SetPropertyEnabled( roPassword.PropertyID, base.IsPropertyEnabled( roPassword ) && !this.radioSnmpV3Off.Checked );
         base.SetPropertyEnabled( rwUserName.PropertyID, base.IsPropertyEnabled( rwUserName ) && !this.radioSnmpV3Off.Checked );
         base.SetPropertyEnabled( rwPassword.PropertyID, base.IsPropertyEnabled( rwPassword ) && !this.radioSnmpV3Off.Checked );
         // The two user subsections are disabled as whole panels when SNMPv3 is Off.
         this.panel1.Enabled = !this.radioSnmpV3Off.Checked;
         this.panel2.Enabled = !this.radioSnmpV3Off.Checked;
      }

      /// <summary>
      /// All six radio buttons share this handler, so any switch change re-evaluates every
      /// dependent field.
      /// </summary>
      private void radioButton_CheckedChanged ( object sender, EventArgs e )
      {
         EnableControls();
      }
   }
}
