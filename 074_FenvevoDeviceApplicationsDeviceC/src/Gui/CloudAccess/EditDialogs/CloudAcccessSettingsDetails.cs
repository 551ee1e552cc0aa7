/*
 * Dialog for adding or editing one cloud access entry: ID, name, optional subname, host name and
 * port. Each constructor runs InitializeComponent, PrepareUiControls, PopulateUiControl and
 * InitValueCheckers in that order, and the Add path also removes IDs already in use. On OK the
 * registered checkers validate the text boxes. A new CloudAccessObj is then built and handed to
 * the UIController through _NewCloudAccessObj and _OperationType, and for Edit the controller's
 * EditCloudAccessShow is called before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Controllers.CloudAccessController;
namespace Fenvevo.Device.Applications.DeviceCloudAccess.Gui.CloudAccess.EditDialogs
{
	/// <summary>
	/// Dialog to add or edit a cloud access entry.
	/// </summary>
	public class CloudAcccessSettingsDetails : Form
	{
		private UIController uicontroller;
		private UIController.OperationType _operationType = UIController.OperationType.Add;
		/// <summary>
		/// Starts as a fresh object, so the constructor without an entry still populates from its
		/// defaults; for example, CloudId 0 selects the first ID item.
		/// </summary>
		CloudAccessObj cloudAccessObj = new CloudAccessObj();
		List<TextBoxValueChecker> valCheckers;

		public CloudAcccessSettingsDetails(UIController uiController, CloudAccessObj cloudAccessObj,UIController.OperationType operationType)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			uicontroller = uiController;
			_operationType	= operationType;
			this.cloudAccessObj = cloudAccessObj;
			PrepareUiControls();
			PopulateUiControl();
			InitValueCheckers();
		}

		public CloudAcccessSettingsDetails(UIController uiController,UIController.OperationType operationType)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			uicontroller = uiController;
			_operationType	= operationType;
			PrepareUiControls();
			PopulateUiControl();
			InitValueCheckers();
			// FillComboBox runs only for Add, and after PopulateUiControl has already set the
			// selection.
			if(operationType == UIController.OperationType.Add)
			{	
			FillComboBox();
			}
		}
		
		/// <summary>
		/// Runs when the port box loses focus. In multi-set mode, empty text is accepted. Otherwise
		/// the text is parsed and checked against Minimum and Maximum, then replaced with the
		/// control's Value, so invalid text does not stay in the box. For example, with a range of
		/// 1 to 65535, typing 70000 fails the check. The message is posted through BeginInvoke, so
		/// it runs later on the UI thread rather than inside the focus event.
		/// </summary>
		protected void NumericUpDownLostFocus(object sender, EventArgs e)
		{
			bool valueOK = false;
			NumericUpDown myNumericUpDown = sender as NumericUpDown;
			if (myNumericUpDown != null)
			{
				if (uicontroller.IsMultiSet && myNumericUpDown.Text.Length == 0)
				{
					valueOK = true;
				}
				else
				{
					try
					{
						decimal value = decimal.Parse(myNumericUpDown.Text);
						if (value >= myNumericUpDown.Minimum && value <= myNumericUpDown.Maximum)
						{
							valueOK = true;
						}
					}
					catch
					{
					}
					myNumericUpDown.Text = myNumericUpDown.Value.ToString();
				}
			} else {
				valueOK = true;
			}
			if (!valueOK)
			{
				this.BeginInvoke(new PropSectionControl.MethodInvokerMaxMin(PropSectionControl.ShowMessageNudInvalidValue),new object[]{ myNumericUpDown.Minimum,myNumericUpDown.Maximum,this.Text,this});
			}
		}

		/// <summary>
		/// Builds the list that ValidateControls walks. Every listed box gets a character-set
		/// checker for the A1 and JIS patterns, and every box except the host name also gets an
		/// empty-string checker.
		/// </summary>
		void InitValueCheckers()
		{
			valCheckers = new List<TextBoxValueChecker>();

			// Add TextBox into list to do null check.
			TextBox[] sameTypeControls;
			if (!LocaleChecker.IsJapanChineseKorean)
			{
				sameTypeControls = new TextBox[]{textBoxName,textBoxHostName};
			}
			else
			{
				//If current locale is Japan, Chinese and Korean then add textBoxSubName to the list.
				sameTypeControls = new TextBox[]{textBoxName,textBoxSubname,textBoxHostName};
				var subnameChecker = new SubnameChecker();
				subnameChecker.RegisterTextBox(textBoxSubname);
				valCheckers.Add(subnameChecker);
			}

			foreach (TextBox textbox in sameTypeControls)
			{
				var charChecker = new TextBoxValueCharSetChecker(CharPatterns.A1 | CharPatterns.JIS);
				charChecker.RegisterTextBox(textbox);
				valCheckers.Add(charChecker);
			}

			// Add validate whitespace for the special TextBoxes
			foreach (TextBox textbox in sameTypeControls)
			{
				var whitespaceChecker = new EmptyStringEditBoxChecker();
				// The host name box is matched by its control Name, so renaming it would give it
				// the empty-string check as well.
				if(textbox.Name != "textBoxHostName"){
				whitespaceChecker.RegisterTextBox(textbox);
				valCheckers.Add(whitespaceChecker);
				}
			}

			//ND_Min and ND_Max
			numericUpDownPort.LostFocus += new EventHandler(NumericUpDownLostFocus);
		}

		private void HideUnit(){
			this.panelName.Visible = false;
		}

		public void PrepareUiControls()
		{
			if (_operationType == UIController.OperationType.Edit)
			{
			this.panelID.Enabled = false;
			}
		}

		/// <summary>
		/// Fills the controls from the current cloud access entry.
		/// </summary>
		public void PopulateUiControl()
		{
			// Outside these locales the subname row is removed from the flow panel, but
			// textBoxSubname still receives the entry's value below.
			if (!LocaleChecker.IsJapanChineseKorean)
			{
				flowPanelDetails.Controls.Remove(panelSubname);
			}
			if(cloudAccessObj != null)
			{
				this.comboBoxId.SelectedIndex = cloudAccessObj.CloudId;
				this.textBoxName.Text = cloudAccessObj.CloudName;
				this.textBoxSubname.Text = cloudAccessObj.CloudSubName;
				this.textBoxHostName.Text = cloudAccessObj.CloudHostName;
				// A port of 0 keeps the designer default, because 0 is below Minimum 1 and
				// assigning it to Value would throw.
				if(cloudAccessObj.CloudPortNumber != 0){
				this.numericUpDownPort.Value = cloudAccessObj.CloudPortNumber;
				}
			}
		}
		
		//Method to remove the IDs already in use from the ComboBox List
		public void FillComboBox()
		{
			// IDs are compared as strings, so an ID is removed only when its text matches an item
			// exactly.
			foreach (var poscell in uicontroller._CloudAccessListObj)
				{
					if(this.comboBoxId.Items.Contains(poscell.CloudId.ToString())){
						comboBoxId.Items.Remove(poscell.CloudId.ToString());
					}
				}
		}
		
		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		bool ValidateControls()
		{
			bool OKFlag = true;
			foreach (var checker in valCheckers)
			{
				if (!checker.CheckAllAndAlarm(false))
				{
					OKFlag = false;
				}
			}
			return OKFlag;
		}

		
		/// <summary>
		/// Focus moves to OK first, so a pending LostFocus check on the port box runs before
		/// validation. On failure, DialogResult is reset to None so the button's OK result does not
		/// close the dialog.
		/// </summary>
		void buttonOK_Click(object sender, EventArgs e)
		{
			this.buttonOK.Focus();
			if(!ValidateControls())
			{
				// Show error message.
				TextBoxValueChecker.ShowErrorMessageBox();
				DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}


			CloudAccessObj obj = new CloudAccessObj();
			string auto = LocalizeManager.GetLocalized("Auto");
			// With no ID selected, obj keeps its defaults and is still passed to the controller.
			if( this.comboBoxId.SelectedIndex != -1)
			{
				// The localized "Auto" item is resolved to the lowest free ID.
				if(this.comboBoxId.SelectedItem.ToString().Equals(auto))
				{
					obj.CloudId = GetAvailableID();
				}
				else
				{
					obj.CloudId = Int32.Parse(this.comboBoxId.SelectedItem.ToString());
				}
				obj.CloudName = this.textBoxName.Text;
				obj.CloudHostName = this.textBoxHostName.Text;
				// An empty subname falls back to the name; for example, the name Office with no
				// subname stores Office for both.
				if (!String.IsNullOrEmpty(this.textBoxSubname.Text)) {
					obj.CloudSubName = this.textBoxSubname.Text;
				}
				else {
					obj.CloudSubName = this.textBoxName.Text;
				}
				obj.CloudPortNumber = Convert.ToInt32(this.numericUpDownPort.Value);

			}
			
			if (_operationType == UIController.OperationType.Add)
			{
				uicontroller._NewCloudAccessObj = obj;
				uicontroller._OperationType=UIController.OperationType.Add;
			}
			else if (_operationType == UIController.OperationType.Edit)
			{
				uicontroller._NewCloudAccessObj = obj;
				uicontroller._OperationType=UIController.OperationType.Edit;

				uicontroller.EditCloudAccessShow();
				
			}
			Close();
		}
		
			/// <summary>
			/// Returns the lowest of 1 to 30 whose text is still a combo item, which after
			/// FillComboBox means not in use; if none matches, it returns 1. For example, with
			/// items Auto, 3 and 4 left, it returns 3.
			/// </summary>
			public int GetAvailableID()
		{
			for(int i = 1; i <= 30; i++)
			{
				if(this.comboBoxId.Items.Contains(i.ToString()))
				{
					return i;
				}
			}
			
			return 1;
		}

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudAcccessSettingsDetails));
			this.flowPanelDetails = new System.Windows.Forms.FlowLayoutPanel();
			this.panelID = new System.Windows.Forms.Panel();
			this.comboBoxId = new System.Windows.Forms.ComboBox();
			this.labelId = new System.Windows.Forms.Label();
			this.panelName = new System.Windows.Forms.Panel();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.panelSubname = new System.Windows.Forms.Panel();
			this.textBoxSubname = new System.Windows.Forms.TextBox();
			this.labelSubname = new System.Windows.Forms.Label();
			this.panelHostName = new System.Windows.Forms.Panel();
			this.textBoxHostName = new System.Windows.Forms.TextBox();
			this.labelHostName = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
			this.labelPortNumber = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.flowPanelDetails.SuspendLayout();
			this.panelID.SuspendLayout();
			this.panelName.SuspendLayout();
			this.panelSubname.SuspendLayout();
			this.panelHostName.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			this.SuspendLayout();
			// 
			// flowPanelDetails
			// 
			resources.ApplyResources(this.flowPanelDetails, "flowPanelDetails");
			this.flowPanelDetails.BackColor = Color.White;
			this.flowPanelDetails.Controls.Add(this.panelID);
			this.flowPanelDetails.Controls.Add(this.panelName);
			this.flowPanelDetails.Controls.Add(this.panelSubname);
			this.flowPanelDetails.Controls.Add(this.panelHostName);
			this.flowPanelDetails.Controls.Add(this.panel2);
			this.flowPanelDetails.Name = "flowPanelDetails";
			// 
			// panelID
			// 
			resources.ApplyResources(this.panelID, "panelID");
			this.panelID.Controls.Add(this.comboBoxId);
			this.panelID.Controls.Add(this.labelId);
			this.panelID.Name = "panelID";
			// 
			// comboBoxId
			// 
			this.comboBoxId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxId.FormattingEnabled = true;
			this.comboBoxId.Items.AddRange(new object[] {
				resources.GetString("comboBoxId.Items"),
				resources.GetString("comboBoxId.Items1"),
				resources.GetString("comboBoxId.Items2"),
				resources.GetString("comboBoxId.Items3"),
				resources.GetString("comboBoxId.Items4"),
				resources.GetString("comboBoxId.Items5"),
				resources.GetString("comboBoxId.Items6"),
				resources.GetString("comboBoxId.Items7"),
				resources.GetString("comboBoxId.Items8"),
				resources.GetString("comboBoxId.Items9"),
				resources.GetString("comboBoxId.Items10"),
				resources.GetString("comboBoxId.Items11"),
				resources.GetString("comboBoxId.Items12"),
				resources.GetString("comboBoxId.Items13"),
				resources.GetString("comboBoxId.Items14"),
				resources.GetString("comboBoxId.Items15"),
				resources.GetString("comboBoxId.Items16"),
				resources.GetString("comboBoxId.Items17"),
				resources.GetString("comboBoxId.Items18"),
				resources.GetString("comboBoxId.Items19"),
				resources.GetString("comboBoxId.Items20"),
				resources.GetString("comboBoxId.Items21"),
				resources.GetString("comboBoxId.Items22"),
				resources.GetString("comboBoxId.Items23"),
				resources.GetString("comboBoxId.Items24"),
				resources.GetString("comboBoxId.Items25"),
				resources.GetString("comboBoxId.Items26"),
				resources.GetString("comboBoxId.Items27"),
				resources.GetString("comboBoxId.Items28"),
				resources.GetString("comboBoxId.Items29"),
				resources.GetString("comboBoxId.Items30")});
			resources.ApplyResources(this.comboBoxId, "comboBoxId");
			this.comboBoxId.Name = "comboBoxId";
			// 
			// labelId
			// 
			resources.ApplyResources(this.labelId, "labelId");
			this.labelId.Name = "labelId";
			// 
			// panelName
			// 
			this.panelName.Controls.Add(this.textBoxName);
			this.panelName.Controls.Add(this.labelName);
			resources.ApplyResources(this.panelName, "panelName");
			this.panelName.Name = "panelName";
			// 
			// textBoxName
			// 
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.Name = "textBoxName";
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			// 
			// panelSubname
			// 
			this.panelSubname.Controls.Add(this.textBoxSubname);
			this.panelSubname.Controls.Add(this.labelSubname);
			resources.ApplyResources(this.panelSubname, "panelSubname");
			this.panelSubname.Name = "panelSubname";
			// 
			// textBoxSubname
			// 
			resources.ApplyResources(this.textBoxSubname, "textBoxSubname");
			this.textBoxSubname.Name = "textBoxSubname";
			// 
			// labelSubname
			// 
			resources.ApplyResources(this.labelSubname, "labelSubname");
			this.labelSubname.Name = "labelSubname";
			// 
			// panelHostName
			// 
			this.panelHostName.Controls.Add(this.textBoxHostName);
			this.panelHostName.Controls.Add(this.labelHostName);
			resources.ApplyResources(this.panelHostName, "panelHostName");
			this.panelHostName.Name = "panelHostName";
			// 
			// textBoxHostName
			// 
			resources.ApplyResources(this.textBoxHostName, "textBoxHostName");
			this.textBoxHostName.Name = "textBoxHostName";
			// 
			// labelHostName
			// 
			resources.ApplyResources(this.labelHostName, "labelHostName");
			this.labelHostName.Name = "labelHostName";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.numericUpDownPort);
			this.panel2.Controls.Add(this.labelPortNumber);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// numericUpDownPort
			// 
			resources.ApplyResources(this.numericUpDownPort, "numericUpDownPort");
			this.numericUpDownPort.Maximum = new decimal(new int[] {
				65535,
				0,
				0,
				0});
			this.numericUpDownPort.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Value = new decimal(new int[] {
				11021,
				0,
				0,
				0});
			// 
			// labelPortNumber
			// 
			resources.ApplyResources(this.labelPortNumber, "labelPortNumber");
			this.labelPortNumber.Name = "labelPortNumber";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// CloudAcccessSettingsDetails
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.flowPanelDetails);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CloudAcccessSettingsDetails";
			this.ShowIcon = false;
			this.flowPanelDetails.ResumeLayout(false);
			this.panelID.ResumeLayout(false);
			this.panelID.PerformLayout();
			this.panelName.ResumeLayout(false);
			this.panelName.PerformLayout();
			this.panelSubname.ResumeLayout(false);
			this.panelSubname.PerformLayout();
			this.panelHostName.ResumeLayout(false);
			this.panelHostName.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel flowPanelDetails;
		private System.Windows.Forms.Panel panelID;
		private System.Windows.Forms.Label labelId;
		private System.Windows.Forms.Panel panelName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Panel panelHostName;
		private System.Windows.Forms.Label labelHostName;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labelPortNumber;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxHostName;
		private System.Windows.Forms.Panel panelSubname;
		private System.Windows.Forms.TextBox textBoxSubname;
		private System.Windows.Forms.Label labelSubname;
		private System.Windows.Forms.ComboBox comboBoxId;
		private System.Windows.Forms.NumericUpDown numericUpDownPort;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
	}
	
}
