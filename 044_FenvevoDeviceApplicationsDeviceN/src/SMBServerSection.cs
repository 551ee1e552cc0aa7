/*
 * Shows the SMB server section: protocol, workgroup, printing, comment, authentication,
 * encryption, signing and SMBv1 rows, each a panel of radio buttons or a text box.
 * RenderPropertyValue and GetPropertyValue map authentication between device strings and two
 * radios and pass every other property to the base. After loading, FinishLoading runs FinishUpdate
 * on the UI thread to apply the dependency rules, saving and restoring the properties' rendered
 * and changed flags around it. The same rules run again from the On radios' CheckedChanged
 * handlers. Each rule enables or disables rows from the current radio states and property access,
 * and some force encryption or signing Off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;

using Fenvevo.Core.Common.Gui;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui {
	/// <summary>
	/// Summary description for SMBServerSection.
	/// </summary>
	public class SMBServerSection : PropSectionControl {

		#region Members
		
		/// <summary>
		/// All sections share this named logger.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Returned and replaced through SectionId; starts as the class name.
		/// </summary>
		private string sectionId = "SMBServerSection";
		/// <summary>
		/// Builds this section's SectionEntity in InitSectionEntity and is told whether multi-set
		/// style is active.
		/// </summary>
		private SMBServerSectionEntBuilder sectionEntityBuilder = new SMBServerSectionEntBuilder();
	    /// <summary>
	    /// True when the SMB server protocol property is read-only. initializeMotionSensorMode sets
	    /// it, and Printingdependency reads it to tie the comment only to the printing choice.
	    /// </summary>
	    private bool isSMBServerProtocolAlwaysOn = false;
		
		#endregion

		#region Constructors & initializers
		public SMBServerSection() {
			// Must run first, because the subscriptions and checkers below use the controls it
			// creates.
			InitializeComponent();

			// Expanding is handled by the base class.
			this.cpnlSection.PanelExpanding +=
				new System.EventHandler(base.cpnlSection_OnPanelExpanding);

			// Each text box accepts only characters from its own pattern: the comment and the
			// workgroup have separate allowed sets.
			TextBoxValueCharSetChecker commentValueChecker =
				new TextBoxValueCharSetChecker(CharPatterns.PRT_ASCII_DESIGNATED_VALUES_COMMENT);
			TextBoxValueCharSetChecker workgroupValueChecker =
					new TextBoxValueCharSetChecker(CharPatterns.PRT_WORKGROUP_SMBSERVER);

			commentValueChecker.RegisterTextBox(this.textBoxComment);
			workgroupValueChecker.RegisterTextBox(this.tbxWorkgroup);

			base.AddValueChecker(commentValueChecker);
			base.AddValueChecker(workgroupValueChecker);
			// Must follow InitializeComponent, since it hides pnlPrinting, which is created there.
			HideReadOnlyProperties();
		} // SMBServerSection
		
		/// <summary>
		/// MultiSetStyle is read once during construction, so the printing panel stays hidden for
		/// multi-set sections.
		/// </summary>
		private void HideReadOnlyProperties() {
			if (this.MultiSetStyle) {
				this.pnlPrinting.Hide();
			}
		}
		#endregion
		#region Properties & Delegates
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
		
		#endregion

		#region Protected and Private Methods
		
		/// <summary>
		/// Using section entity builder gets entity for current section.
		/// Inside it sets additional properties for every property (like tag properties etc.).
		/// </summary>
		protected override SectionEntity InitSectionEntity() {
			SectionEntity sectionEntity = new SectionEntity();
            // Each row panel's Tag carries its property id as an int: the same ids the dependency
            // methods pass to GetPropertyById and SetPropertyEnabled. The tags are set before the
            // builder runs.
            this.pnlSMBServerProtocol.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinSMBSrvPrtcl;
			this.pnlWorkgroup.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinWrkGrp;
			this.pnlPrinting.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinWINSPrntOn;
            this.pnlComment.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinWINSComment;
            this.pnlAuthentication.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinSMBSvrAuth;
            this.pnlEncryption.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1;
            this.pnlSigning.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1;
            this.pnlSMBv1Server.Tag = (int)PrtBiDiAttributs.e_dvATSyrelinSMBSv1OnOff;

            // The builder's entity replaces the one created above and is what this method returns.
            sectionEntity = this.sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
			return sectionEntity;
		}
		   
		/// <summary>
		/// Do additional initialization for all panels in this section
		/// </summary>
		protected override void SetAdditinalMultiSetPanel() {
			// Uses the base class's standard multi-set panel setup, with nothing specific to this
			// section.
			base.SetStandartAdditinalMultiSetPanel();
		}

		#region Render property value functions

		/// <summary>
		///  Gets property and analyzes it. (Using switch case)
		/// </summary>
		/// <param name="property">Property (id, access, type, regExp, min, max, value) </param>
		protected override void RenderPropertyValue(PropertyEntity property) {
			// Any exception, for example from a null Value, is logged at debug level and
			// swallowed, so the controls keep their previous state.
			try {
				log.DebugFormat("SMBServerSection.RenderPropertyValue: property.id: {0}",
					property.PropertyID);
				// Only authentication needs custom rendering, since its device values On, Local,
				// Off and Network map onto two radios; all other properties use the base
				// rendering.
				switch (property.PropertyID) {
                    case (int)PrtBiDiAttributs.e_dvATSyrelinSMBSvrAuth: {
                            SMBServerAuthenticationValue(property.Value.ToString());
                            break; 
					}
					default: {
							base.RenderPropertyValue(property);
							break;
						}				
				} // switch (property.PropertyId)
			} catch (Exception exc) {log.Debug("SMB Server->RenderPropertyValue Catch exception : ", exc); }
		}
		
		
		/// <summary>
		/// Analizes property id and retrieves value from control. (Using switch case)
		/// </summary>
		/// <param name="property">Property, which value method has to retrieve from control.</param>
		/// <returns>String value of control, which holds property with this id.</returns>
		protected override object GetPropertyValue(PropertyEntity property) {
			try {
				switch (property.PropertyID) {
                    case (int)PrtBiDiAttributs.e_dvATSyrelinSMBSvrAuth: {
							// Authentication is turned from the radios back into a device string;
							// everything else comes from the base.
							return this.SetSMBServerAuthenticationValue(property);
						}
					default: {
							return base.GetPropertyValue(property);
						}
				}
			} catch(Exception exe) {
				// On failure the value is null after the debug log.
				log.Debug("SMB Server->GetPropertyValue Catch exception : ", exe); 
				return null;
			}
		}
		
		/// <summary>
		/// Runs the dependency rules once all values are loaded, without having the values they set
		/// recorded as user edits.
		/// </summary>
		public override void FinishLoading() {

            SectionEntity sectionEnt = this.GetSectionEntity();

            // Takes a snapshot of the rendered and changed flags and clears them. FinishUpdate may
            // check radio buttons itself (for example, forcing encryption or signing off), and
            // that fires the CheckedChanged handlers. The restore below relies on Properties
            // keeping the same count and order while FinishUpdate runs.
            List<bool> propertyRendered = new List<bool>();
            List<bool> propertyChanged = new List<bool>();
            foreach (PropertyEntity prop in sectionEnt.Properties) {
                propertyRendered.Add(prop.IsPropertyRendered);
                propertyChanged.Add(prop.IsChanged);
                prop.IsPropertyRendered = false;
                prop.IsChanged = false;
            }

            // The dependency rules touch controls, so they must run on the thread that owns this
            // control.
            if (this.InvokeRequired) {
                // Invoke blocks until FinishUpdate has run on the UI thread, so the restore below
                // never sees half-applied rules.
                DUpdateResolution d = new DUpdateResolution(FinishUpdate);
                base.Invoke(d);
            } else {
                FinishUpdate();
            }

            // Puts back the flags saved above by index, so only the user's own edits count as
            // changed.
            for (int i = 0; i < propertyRendered.Count; i++) {
                sectionEnt.Properties[i].IsPropertyRendered = propertyRendered[i];
                sectionEnt.Properties[i].IsChanged = propertyChanged[i];
            }
            // The base finishing step runs only after the flags are back in place.
            base.FinishLoading();
		}
		#endregion

		/// <summary>
		/// Private function to set the authenticatio value
		/// </summary>
		/// <param name="value">The value read from device</param>
		private void SMBServerAuthenticationValue(string value) {
			try {
				// Matching is case-sensitive. On and Local both show as authentication On, and Off
				// shows Off; Network or any other text leaves both radios as they were. Changing
				// the On radio raises rdbAuthenticationOn_CheckedChanged, so the encryption rule
				// also runs during rendering.
				switch (value) {
					case "On":
					case "Local":
						rdbAuthenticationOn.Checked = true;
						rdbAuthenticationOff.Checked = false;
						break;
					
					case "Off":
						rdbAuthenticationOn.Checked = false;
						rdbAuthenticationOff.Checked = true;
						break;

					case "Network":
					default:
						break;
				}
			}
			catch (Exception exc) {
				// A failure is only logged, and the radios keep whatever state was reached.
				log.Debug("SMB Server Section: SMBServerAuthenticationValue Method: " + exc.Message);
			}
		}

		/// <summary>
		/// Private function to set the authentication value
		/// </summary>
		private string SetSMBServerAuthenticationValue(PropertyEntity prop) {
			try {
				// Maps back to the device: On gives Local when the property is read-write and On
				// otherwise, Off gives Off, and neither checked gives Network. For example, a
				// device value of Network checks no radio in SMBServerAuthenticationValue, so
				// unless a radio gets checked it saves back as Network.
				if (this.rdbAuthenticationOn.Checked) {
					if (prop.Access == PropertyEntity.PropertyAccess.ReadWrite) {
						// The IsChanged flag is cleared only on this path. The "Off" and "Network"
						// results leave it as it was.
						prop.IsChanged = false;
						return "Local";
					} else {
						return "On";
					}
				}
				else if (this.rdbAuthenticationOff.Checked) {
					return "Off";
				}
				return "Network";
			}
			catch (Exception exc) {
				log.Debug("SMB Server Section: SMBServerAuthenticationValue Method: " + exc.Message);
				// A failure yields an empty string rather than null.
				return "";
			}
		}

		/// <summary>
		/// Function used to enable disable/option on SMB Server Protocol On radio button
		/// </summary>
		private void SMBserverdependency() {

            // All eight properties are looked up by id before any rule runs; each rule below then
            // touches a row only if that row's property is not read-only.
            PropertyEntity SMBServerProtocol = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBSrvPrtcl);
            PropertyEntity Workgroup = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinWrkGrp);
            PropertyEntity WINSPrntOn = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinWINSPrntOn);
            PropertyEntity WINSComment = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinWINSComment);
            PropertyEntity SMBSrvLogOnOff = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBSrvLogOnOff);
            PropertyEntity SMBPipeSecuONv1 = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1);
            PropertyEntity SMBPipeSignOn1 = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1);
            PropertyEntity SMBSv1OnOff = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBSv1OnOff);

            // In single-set style nothing changes here while the protocol itself is read-only.
            // Otherwise each writable row is enabled exactly when protocol On is checked, and the
            // comment, encryption and signing rows go through their own rules. For example,
            // protocol Off disables the workgroup, printing, SMBSrvLogOnOff and SMBv1 rows.
            if (!this.MultiSetStyle) {

                if (SMBServerProtocol.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    if (Workgroup.Access != PropertyEntity.PropertyAccess.ReadOnly)
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinWrkGrp, rdbSMBServerProtocolOn.Checked);

                    if (WINSPrntOn.Access != PropertyEntity.PropertyAccess.ReadOnly)
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinWINSPrntOn, rdbSMBServerProtocolOn.Checked);

                    if (WINSComment.Access != PropertyEntity.PropertyAccess.ReadOnly)
                        Printingdependency();

                    if (SMBSrvLogOnOff.Access != PropertyEntity.PropertyAccess.ReadOnly)
                        this.SetPropertyEnabled(((int)PrtBiDiAttributs.e_dvATSyrelinSMBSrvLogOnOff), rdbSMBServerProtocolOn.Checked);

                    if (SMBPipeSecuONv1.Access != PropertyEntity.PropertyAccess.ReadOnly)
                        this.Authenticationdependency();

                    if (SMBPipeSignOn1.Access != PropertyEntity.PropertyAccess.ReadOnly)
                        this.signingDepencychecker();

                    if (SMBSv1OnOff.Access != PropertyEntity.PropertyAccess.ReadOnly)
                        this.SetPropertyEnabled(((int)PrtBiDiAttributs.e_dvATSyrelinSMBSv1OnOff), rdbSMBServerProtocolOn.Checked);
                }
            } else {
                if (WINSComment.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    Printingdependency();
                }

                if (SMBPipeSecuONv1.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    this.encryptionDependencychecker();
                }

                if (SMBPipeSignOn1.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    this.signingDepencychecker();
                }
            }
		}

		/// <summary>
        /// Function used to enable disable/option on SMB Server  Encryption button
		/// </summary>
        private void encryptionDependencychecker() {

            PropertyEntity SMBSv1OnOff = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBSv1OnOff);

            // In single-set style with a writable SMBv1 row, SMBv1 On disables encryption and
            // forces it Off. SMBv1 Off enables encryption only when authentication On and protocol
            // On are both checked. With SMBv1 read-only the same two-radio condition applies
            // without forcing. Example: authentication On, protocol On and SMBv1 Off leave
            // encryption enabled.
            if (!this.MultiSetStyle) {
                if (SMBSv1OnOff.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    if (rdbSMBv1ServerOn.Checked) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, false);
                        // Unlike the multi-set branch, Off is checked here whether or not On was
                        // checked.
                        rdbEncryptionOff.Checked = true;
                    } else {
                        if (rdbAuthenticationOn.Checked) {
                            this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, rdbSMBServerProtocolOn.Checked);
                        } else {
                            this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, false);
                        }
                    }
                } else {
                    this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, rdbAuthenticationOn.Checked &&
                        rdbSMBServerProtocolOn.Checked);
                }
            } else {
                if (rdbSMBv1ServerOn.Checked) {
                    if (rdbAuthenticationOn.Checked) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, false);
                        // Unchecking On would leave the pair empty, so Off is checked instead.
                        // Doing so fires no handler here, because the encryption radios have none.
                        if (rdbEncryptionOn.Checked)
                            rdbEncryptionOff.Checked = true;
                    } else {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, false);
                        if (rdbEncryptionOn.Checked)
                            rdbEncryptionOff.Checked = true;
                    }
                } else {
                    if (rdbAuthenticationOn.Checked) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, true);
                    } else {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, false);
                    }
                }
            }
        }

		/// <summary>
        /// Function used to enable/Disable on SMB Server signing button
		/// </summary>
		private void signingDepencychecker() {

            PropertyEntity SMBSv1OnOff = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBSv1OnOff);

            // In single-set style, a writable SMBv1 row set On disables signing and forces it Off.
            // Otherwise signing is enabled exactly when protocol On is checked, including when the
            // SMBv1 row is read-only.
            if (!this.MultiSetStyle) {
                if (SMBSv1OnOff.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    if (rdbSMBv1ServerOn.Checked) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1, false);
                        // The signing radios have no handler, so this changes the checked state
                        // without starting any further rule.
                        rdbSigningOff.Checked = true;
                    }
                    else {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1, rdbSMBServerProtocolOn.Checked);
                    }
                } else
                    this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1, rdbSMBServerProtocolOn.Checked);
            } else {
                if (SMBSv1OnOff.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    if (rdbSMBv1ServerOn.Checked) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1, false);
                        if (rdbSigningOn.Checked)
                            rdbSigningOff.Checked = true;
                    } else {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1, true);
                    }
                } else {
                    this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSignOn1, true);
                }
            }
		}

        /// <summary>
        /// Function used to enable/disable on the SMB Print button
        /// </summary>
        private void Printingdependency() {

            PropertyEntity WINSPrntOn = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinWINSPrntOn);
            PropertyEntity WINSComment = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinWINSComment);

            // In single-set style with the protocol read-only, the comment follows printing On
            // alone. Otherwise, a read-only printing row leaves the comment following protocol On,
            // and a writable one needs both printing On and protocol On. For example, protocol On
            // with printing Off disables the comment.
            if (!this.MultiSetStyle) {
                if (isSMBServerProtocolAlwaysOn) {
                    if (WINSPrntOn.Access != PropertyEntity.PropertyAccess.ReadOnly &&
                        WINSComment.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinWINSComment, radioPrintingOn.Checked);
                    }
                } else {
                    if (WINSPrntOn.Access == PropertyEntity.PropertyAccess.ReadOnly) {
                        if (WINSComment.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                            this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinWINSComment, rdbSMBServerProtocolOn.Checked);
                        }

                    } else {
                        if (WINSPrntOn.Access != PropertyEntity.PropertyAccess.ReadOnly &&
                            WINSComment.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                            this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinWINSComment, radioPrintingOn.Checked && rdbSMBServerProtocolOn.Checked);
                        }
                    }

                    
                }
            } else {
                // In multi-set style, a writable printing row ties the comment to printing On, and
                // a read-only one leaves the comment enabled.
                if (WINSPrntOn.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                    if (WINSComment.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinWINSComment, radioPrintingOn.Checked);
                    }
                } else {
                    if (WINSComment.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                        this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinWINSComment, true);
                    }
                }
            }
        }

        /// <summary>
        /// Function used to fetch and enable disable/option on Authentication button
        /// </summary>
		private void Authenticationdependency() {
            PropertyEntity SMBSrvLogOnOff = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBSrvLogOnOff);
            PropertyEntity SMBPipeSecuONv1 = this.GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1);
            // First enables encryption when authentication On and protocol On are both checked,
            // provided the SMBSrvLogOnOff and encryption properties are writable.
            // encryptionDependencychecker then runs unconditionally and has the final say, so with
            // SMBv1 On in single-set style encryption still ends up disabled.
            if (SMBSrvLogOnOff.Access != PropertyEntity.PropertyAccess.ReadOnly &&
                SMBPipeSecuONv1.Access != PropertyEntity.PropertyAccess.ReadOnly) {
                this.SetPropertyEnabled((int)PrtBiDiAttributs.e_dvATSyrelinSMBPipeSecuONv1, rdbAuthenticationOn.Checked &&
                    rdbSMBServerProtocolOn.Checked);
            } 
            encryptionDependencychecker();
		}

		/// <summary>
		/// Action event to handle on SMB Authentication button option will
        /// enables/Disable on SMB Encryption button from this action event
		/// </summary>
		private void rdbAuthenticationOn_CheckedChanged(object sender,System.EventArgs e) {
            // Only the On radio of each pair has a handler; picking Off unchecks On in the same
            // panel, which raises this handler too. Multi-set style skips Authenticationdependency
            // and applies the encryption rule directly.
            if (this.MultiSetStyle) {
                encryptionDependencychecker();
            } else {
                Authenticationdependency();
            }
		}

        /// <summary>
        /// Action event to handle on SMBv1 server button option will
        /// enables/Disable on SMB encryption ,SMB signing button from
        /// this action event
        /// </summary>
        private void rdbSMBv1ServerOn_CheckedChanged(object sender, System.EventArgs e) {
            // SMBv1 affects both encryption and signing, so both rules run; they touch different
            // rows, so their order does not change the result.
            encryptionDependencychecker();
            signingDepencychecker();
        }

        /// <summary>
        /// Action event to handle on SMB protocol button option will
        /// Enables/disable option effect on multiple buttons from this
        /// action event
        /// </summary>
        private void rdbSMBServerProtocolOn_CheckedChanged(object sender, System.EventArgs e) {
            // The protocol choice feeds most rules, so the whole SMBserverdependency set runs.
            SMBserverdependency();
        }

        /// <summary>
        /// Action event to handle on SMB Print button option will
        /// enables/Disable on SMB comment button from this action event
        /// </summary>
        private void radioPrintingOn_CheckedChanged(object sender, System.EventArgs e) {
            // Only the comment row depends on the printing choice.
            Printingdependency();
        }

        /// <summary>
        /// External call back function call to update all the button dependency option
        /// once loading is done
        /// </summary>
        private void FinishUpdate() {
            // Order matters. SMBserverdependency reads isSMBServerProtocolAlwaysOn through
            // Printingdependency before initializeMotionSensorMode refreshes it.
            // Printingdependency then runs again so the comment state matches the refreshed flag.
            SMBserverdependency();
            initializeMotionSensorMode();
            Printingdependency();
        }

        /// <summary>
        /// Flag to determine SMBserver protocol feature is readonly property
        /// if yes flag will value assigned to true
        /// </summary>
        public void initializeMotionSensorMode() {
            // The flag is recomputed on every call: true exactly when the protocol property is
            // read-only, false otherwise.
            if (GetPropertyById((int)PrtBiDiAttributs.e_dvATSyrelinSMBSrvPrtcl).Access == PropertyEntity.PropertyAccess.ReadOnly)
                isSMBServerProtocolAlwaysOn = true;
            else
                isSMBServerProtocolAlwaysOn = false;
        }

        /// <summary>
        /// Overriding delegate to update the GUI when update resoluation function called
        /// </summary>
        private delegate void DUpdateResolution();

        #endregion

        #region Disposal of resources
        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base release the rest.
        /// </summary>
        protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
        /// <summary>
        /// Created in InitializeComponent and passed to the collapsible section panel's
        /// constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The section's collapsible outer panel: SectionPanel returns it, and its PanelExpanding
        /// event goes to the base class handler.
        /// </summary>
        private AutoSizeCollapsible cpnlSection;
        /// <summary>
        /// Holds the eight row panels in display order: protocol, workgroup, printing, comment,
        /// authentication, encryption, signing and SMBv1. FlowPanel returns it.
        /// </summary>
        private FlowLayoutPanel flowPanel;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMBServerSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSMBServerProtocol = new System.Windows.Forms.Panel();
            this.rdbSMBServerProtocolOff = new System.Windows.Forms.RadioButton();
            this.rdbSMBServerProtocolOn = new System.Windows.Forms.RadioButton();
            this.lblSMBServerProtocol = new System.Windows.Forms.Label();
            this.pnlWorkgroup = new System.Windows.Forms.Panel();
            this.tbxWorkgroup = new System.Windows.Forms.TextBox();
            this.lblWorkgroup = new System.Windows.Forms.Label();
            this.pnlPrinting = new System.Windows.Forms.Panel();
            this.radioPrintingOff = new System.Windows.Forms.RadioButton();
            this.radioPrintingOn = new System.Windows.Forms.RadioButton();
            this.lblPrinting = new System.Windows.Forms.Label();
            this.pnlComment = new System.Windows.Forms.Panel();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.pnlAuthentication = new System.Windows.Forms.Panel();
            this.rdbAuthenticationOff = new System.Windows.Forms.RadioButton();
            this.rdbAuthenticationOn = new System.Windows.Forms.RadioButton();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.pnlEncryption = new System.Windows.Forms.Panel();
            this.rdbEncryptionOff = new System.Windows.Forms.RadioButton();
            this.rdbEncryptionOn = new System.Windows.Forms.RadioButton();
            this.lblEncryption = new System.Windows.Forms.Label();
            this.pnlSigning = new System.Windows.Forms.Panel();
            this.rdbSigningOff = new System.Windows.Forms.RadioButton();
            this.rdbSigningOn = new System.Windows.Forms.RadioButton();
            this.lblSigning = new System.Windows.Forms.Label();
            this.pnlSMBv1Server = new System.Windows.Forms.Panel();
            this.rdbSMBv1ServerOff = new System.Windows.Forms.RadioButton();
            this.rdbSMBv1ServerOn = new System.Windows.Forms.RadioButton();
            this.lblSMBv1Server = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlSMBServerProtocol.SuspendLayout();
            this.pnlWorkgroup.SuspendLayout();
            this.pnlPrinting.SuspendLayout();
            this.pnlComment.SuspendLayout();
            this.pnlAuthentication.SuspendLayout();
            this.pnlEncryption.SuspendLayout();
            this.pnlSigning.SuspendLayout();
            this.pnlSMBv1Server.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlSMBServerProtocol);
            this.flowPanel.Controls.Add(this.pnlWorkgroup);
            this.flowPanel.Controls.Add(this.pnlPrinting);
            this.flowPanel.Controls.Add(this.pnlComment);
            this.flowPanel.Controls.Add(this.pnlAuthentication);
            this.flowPanel.Controls.Add(this.pnlEncryption);
            this.flowPanel.Controls.Add(this.pnlSigning);
            this.flowPanel.Controls.Add(this.pnlSMBv1Server);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlSMBServerProtocol
            // 
            this.pnlSMBServerProtocol.Controls.Add(this.rdbSMBServerProtocolOff);
            this.pnlSMBServerProtocol.Controls.Add(this.rdbSMBServerProtocolOn);
            this.pnlSMBServerProtocol.Controls.Add(this.lblSMBServerProtocol);
            resources.ApplyResources(this.pnlSMBServerProtocol, "pnlSMBServerProtocol");
            this.pnlSMBServerProtocol.Name = "pnlSMBServerProtocol";
            // 
            // rdbSMBServerProtocolOff
            // 
            resources.ApplyResources(this.rdbSMBServerProtocolOff, "rdbSMBServerProtocolOff");
            this.rdbSMBServerProtocolOff.Name = "rdbSMBServerProtocolOff";
            this.rdbSMBServerProtocolOff.Tag = "Off";
            this.rdbSMBServerProtocolOff.UseVisualStyleBackColor = true;
            // 
            // rdbSMBServerProtocolOn
            // 
            resources.ApplyResources(this.rdbSMBServerProtocolOn, "rdbSMBServerProtocolOn");
            this.rdbSMBServerProtocolOn.Name = "rdbSMBServerProtocolOn";
            this.rdbSMBServerProtocolOn.Tag = "On";
            this.rdbSMBServerProtocolOn.UseVisualStyleBackColor = true;
            this.rdbSMBServerProtocolOn.CheckedChanged += new System.EventHandler(this.rdbSMBServerProtocolOn_CheckedChanged);
            // 
            // lblSMBServerProtocol
            // 
            resources.ApplyResources(this.lblSMBServerProtocol, "lblSMBServerProtocol");
            this.lblSMBServerProtocol.Name = "lblSMBServerProtocol";
            // 
            // pnlWorkgroup
            // 
            this.pnlWorkgroup.Controls.Add(this.tbxWorkgroup);
            this.pnlWorkgroup.Controls.Add(this.lblWorkgroup);
            resources.ApplyResources(this.pnlWorkgroup, "pnlWorkgroup");
            this.pnlWorkgroup.Name = "pnlWorkgroup";
            // 
            // tbxWorkgroup
            // 
            this.tbxWorkgroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxWorkgroup, "tbxWorkgroup");
            this.tbxWorkgroup.Name = "tbxWorkgroup";
            // 
            // lblWorkgroup
            // 
            resources.ApplyResources(this.lblWorkgroup, "lblWorkgroup");
            this.lblWorkgroup.Name = "lblWorkgroup";
            // 
            // pnlPrinting
            // 
            this.pnlPrinting.Controls.Add(this.radioPrintingOff);
            this.pnlPrinting.Controls.Add(this.radioPrintingOn);
            this.pnlPrinting.Controls.Add(this.lblPrinting);
            resources.ApplyResources(this.pnlPrinting, "pnlPrinting");
            this.pnlPrinting.Name = "pnlPrinting";
            // 
            // radioPrintingOff
            // 
            resources.ApplyResources(this.radioPrintingOff, "radioPrintingOff");
            this.radioPrintingOff.Name = "radioPrintingOff";
            this.radioPrintingOff.Tag = "Off";
            this.radioPrintingOff.UseVisualStyleBackColor = true;
            // 
            // radioPrintingOn
            // 
            resources.ApplyResources(this.radioPrintingOn, "radioPrintingOn");
            this.radioPrintingOn.Name = "radioPrintingOn";
            this.radioPrintingOn.Tag = "On";
            this.radioPrintingOn.UseVisualStyleBackColor = true;
            this.radioPrintingOn.CheckedChanged += new System.EventHandler(this.radioPrintingOn_CheckedChanged);
            // 
            // lblPrinting
            // 
            resources.ApplyResources(this.lblPrinting, "lblPrinting");
            this.lblPrinting.Name = "lblPrinting";
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.textBoxComment);
            this.pnlComment.Controls.Add(this.lblComment);
            resources.ApplyResources(this.pnlComment, "pnlComment");
            this.pnlComment.Name = "pnlComment";
            // 
            // textBoxComment
            // 
            this.textBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.Name = "textBoxComment";
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            // 
            // pnlAuthentication
            // 
            this.pnlAuthentication.Controls.Add(this.rdbAuthenticationOff);
            this.pnlAuthentication.Controls.Add(this.rdbAuthenticationOn);
            this.pnlAuthentication.Controls.Add(this.lblAuthentication);
            resources.ApplyResources(this.pnlAuthentication, "pnlAuthentication");
            this.pnlAuthentication.Name = "pnlAuthentication";
            // 
            // rdbAuthenticationOff
            // 
            resources.ApplyResources(this.rdbAuthenticationOff, "rdbAuthenticationOff");
            this.rdbAuthenticationOff.Name = "rdbAuthenticationOff";
            this.rdbAuthenticationOff.Tag = "Off";
            this.rdbAuthenticationOff.UseVisualStyleBackColor = true;
            // 
            // rdbAuthenticationOn
            // 
            resources.ApplyResources(this.rdbAuthenticationOn, "rdbAuthenticationOn");
            this.rdbAuthenticationOn.Name = "rdbAuthenticationOn";
            this.rdbAuthenticationOn.Tag = "On";
            this.rdbAuthenticationOn.UseVisualStyleBackColor = true;
            this.rdbAuthenticationOn.CheckedChanged += new System.EventHandler(this.rdbAuthenticationOn_CheckedChanged);
            // 
            // lblAuthentication
            // 
            resources.ApplyResources(this.lblAuthentication, "lblAuthentication");
            this.lblAuthentication.Name = "lblAuthentication";
            // 
            // pnlEncryption
            // 
            this.pnlEncryption.Controls.Add(this.rdbEncryptionOff);
            this.pnlEncryption.Controls.Add(this.rdbEncryptionOn);
            this.pnlEncryption.Controls.Add(this.lblEncryption);
            resources.ApplyResources(this.pnlEncryption, "pnlEncryption");
            this.pnlEncryption.Name = "pnlEncryption";
            // 
            // rdbEncryptionOff
            // 
            resources.ApplyResources(this.rdbEncryptionOff, "rdbEncryptionOff");
            this.rdbEncryptionOff.Name = "rdbEncryptionOff";
            this.rdbEncryptionOff.Tag = "Off";
            this.rdbEncryptionOff.UseVisualStyleBackColor = true;
            // 
            // rdbEncryptionOn
            // 
            resources.ApplyResources(this.rdbEncryptionOn, "rdbEncryptionOn");
            this.rdbEncryptionOn.Name = "rdbEncryptionOn";
            this.rdbEncryptionOn.Tag = "On";
            this.rdbEncryptionOn.UseVisualStyleBackColor = true;
            // 
            // lblEncryption
            // 
            resources.ApplyResources(this.lblEncryption, "lblEncryption");
            this.lblEncryption.Name = "lblEncryption";
            // 
            // pnlSigning
            // 
            this.pnlSigning.Controls.Add(this.rdbSigningOff);
            this.pnlSigning.Controls.Add(this.rdbSigningOn);
            this.pnlSigning.Controls.Add(this.lblSigning);
            resources.ApplyResources(this.pnlSigning, "pnlSigning");
            this.pnlSigning.Name = "pnlSigning";
            // 
            // rdbSigningOff
            // 
            resources.ApplyResources(this.rdbSigningOff, "rdbSigningOff");
            this.rdbSigningOff.Name = "rdbSigningOff";
            this.rdbSigningOff.Tag = "Off";
            this.rdbSigningOff.UseVisualStyleBackColor = true;
            // 
            // rdbSigningOn
            // 
            resources.ApplyResources(this.rdbSigningOn, "rdbSigningOn");
            this.rdbSigningOn.Name = "rdbSigningOn";
            this.rdbSigningOn.Tag = "On";
            this.rdbSigningOn.UseVisualStyleBackColor = true;
            // 
            // lblSigning
            // 
            resources.ApplyResources(this.lblSigning, "lblSigning");
            this.lblSigning.Name = "lblSigning";
            // 
            // pnlSMBv1Server
            // 
            this.pnlSMBv1Server.Controls.Add(this.rdbSMBv1ServerOff);
            this.pnlSMBv1Server.Controls.Add(this.rdbSMBv1ServerOn);
            this.pnlSMBv1Server.Controls.Add(this.lblSMBv1Server);
            resources.ApplyResources(this.pnlSMBv1Server, "pnlSMBv1Server");
            this.pnlSMBv1Server.Name = "pnlSMBv1Server";
            // 
            // rdbSMBv1ServerOff
            // 
            resources.ApplyResources(this.rdbSMBv1ServerOff, "rdbSMBv1ServerOff");
            this.rdbSMBv1ServerOff.Name = "rdbSMBv1ServerOff";
            this.rdbSMBv1ServerOff.Tag = "Off";
            this.rdbSMBv1ServerOff.UseVisualStyleBackColor = true;
            // 
            // rdbSMBv1ServerOn
            // 
            resources.ApplyResources(this.rdbSMBv1ServerOn, "rdbSMBv1ServerOn");
            this.rdbSMBv1ServerOn.Name = "rdbSMBv1ServerOn";
            this.rdbSMBv1ServerOn.Tag = "On";
            this.rdbSMBv1ServerOn.UseVisualStyleBackColor = true;
            this.rdbSMBv1ServerOn.CheckedChanged += new System.EventHandler(this.rdbSMBv1ServerOn_CheckedChanged);
            // 
            // lblSMBv1Server
            // 
            resources.ApplyResources(this.lblSMBv1Server, "lblSMBv1Server");
            this.lblSMBv1Server.Name = "lblSMBv1Server";
            // 
            // SMBServerSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "SMBServerSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlSMBServerProtocol.ResumeLayout(false);
            this.pnlSMBServerProtocol.PerformLayout();
            this.pnlWorkgroup.ResumeLayout(false);
            this.pnlWorkgroup.PerformLayout();
            this.pnlPrinting.ResumeLayout(false);
            this.pnlPrinting.PerformLayout();
            this.pnlComment.ResumeLayout(false);
            this.pnlComment.PerformLayout();
            this.pnlAuthentication.ResumeLayout(false);
            this.pnlAuthentication.PerformLayout();
            this.pnlEncryption.ResumeLayout(false);
            this.pnlEncryption.PerformLayout();
            this.pnlSigning.ResumeLayout(false);
            this.pnlSigning.PerformLayout();
            this.pnlSMBv1Server.ResumeLayout(false);
            this.pnlSMBv1Server.PerformLayout();
            this.ResumeLayout(false);

		} // InitializeComponent()		
		private Panel pnlWorkgroup;
        /// <summary>
        /// This box and textBoxComment are validated by the two character-set checkers registered
        /// in the constructor.
        /// </summary>
        private TextBox tbxWorkgroup;
        private Label lblWorkgroup;
		private Panel pnlComment;
        private Label lblComment;

		private Panel pnlPrinting;
		private RadioButton radioPrintingOff;
		private RadioButton radioPrintingOn;
		private Label lblPrinting;
        private TextBox textBoxComment;
        #endregion

        private Panel pnlSMBv1Server;
        private RadioButton rdbSMBv1ServerOff;
        private RadioButton rdbSMBv1ServerOn;
        private Label lblSMBv1Server;
        /// <summary>
        /// Of all the radio pairs, only the protocol, printing, authentication and SMBv1 On radios
        /// have CheckedChanged handlers. The encryption and signing radios have none, so setting
        /// them in code starts no rule.
        /// </summary>
        private Panel pnlSMBServerProtocol;
        private RadioButton rdbSMBServerProtocolOff;
        private RadioButton rdbSMBServerProtocolOn;
        private Label lblSMBServerProtocol;
		private Panel pnlAuthentication;
		private RadioButton rdbAuthenticationOff;
		private RadioButton rdbAuthenticationOn;
		private Label lblAuthentication;
		private Panel pnlSigning;
		private RadioButton rdbSigningOff;
		private RadioButton rdbSigningOn;
		private Label lblSigning;
		private Panel pnlEncryption;
		private RadioButton rdbEncryptionOff;
		private RadioButton rdbEncryptionOn;
		private Label lblEncryption;
	} // class SMBServerSection
} // namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
