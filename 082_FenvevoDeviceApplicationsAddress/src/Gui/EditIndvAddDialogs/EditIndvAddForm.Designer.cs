namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
    partial class EditIndvAddForm
        {
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;
    
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">         true if managed resources should be disposed; otherwise, false. </param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
    
            #region Windows Form Designer generated code
    
            /// <summary>
            ///     Required method for Designer support - do not modify
            ///     the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = 
                    new System.ComponentModel.ComponentResourceManager(typeof(EditIndvAddForm));
                this.flowPanelDetails = new System.Windows.Forms.FlowLayoutPanel();
                this.panelIndvAddNumber = new System.Windows.Forms.Panel();
                this.cmbIndvAddNumber = new System.Windows.Forms.ComboBox();
                this.labelIndvAddNumber = new System.Windows.Forms.Label();
                this.panelIndvAddName = new System.Windows.Forms.Panel();
                this.tbIndvAddName = new System.Windows.Forms.TextBox();
                this.labelIndvAddName = new System.Windows.Forms.Label();
                this.panelIndvAddSharing = new System.Windows.Forms.Panel();
                this.cmbIndvAddSharing = new System.Windows.Forms.ComboBox();
                this.labelIndvAddSharing = new System.Windows.Forms.Label();
                this.panelIndvAddSelectUser = new System.Windows.Forms.Panel();
                this.labelIndvAddSelectUser = new System.Windows.Forms.Label();
                this.panelIndvAddAccountingList = new System.Windows.Forms.Panel();
                this.btnIndvAddAccountingList = new System.Windows.Forms.Button();
                this.panelIndvAddLocalUserList = new System.Windows.Forms.Panel();
                this.btnIndvAddLocalUserList = new System.Windows.Forms.Button();
                this.panelIndvAddNumberofUsers = new System.Windows.Forms.Panel();
                this.labelIndvNumberOfSpecificUsers = new System.Windows.Forms.Label();
                this.labelNumSpecificUsers = new System.Windows.Forms.Label();
                this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
                this.buttonCancel = new System.Windows.Forms.Button();
                this.buttonOK = new System.Windows.Forms.Button();
                this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                this.flowPanelDetails.SuspendLayout();
                this.panelIndvAddNumber.SuspendLayout();
                this.panelIndvAddName.SuspendLayout();
                this.panelIndvAddSharing.SuspendLayout();
                this.panelIndvAddSelectUser.SuspendLayout();
                this.panelIndvAddAccountingList.SuspendLayout();
                this.panelIndvAddLocalUserList.SuspendLayout();
                this.panelIndvAddNumberofUsers.SuspendLayout();
                this.flowLayoutPanel1.SuspendLayout();
                this.SuspendLayout();
                // 
                // flowPanelDetails
                // 
                resources.ApplyResources(this.flowPanelDetails, "flowPanelDetails");
                this.flowPanelDetails.BackColor = global::System.Drawing.Color.White;
                this.flowPanelDetails.Controls.Add(this.panelIndvAddNumber);
                this.flowPanelDetails.Controls.Add(this.panelIndvAddName);
                this.flowPanelDetails.Controls.Add(this.panelIndvAddSharing);
                this.flowPanelDetails.Controls.Add(this.panelIndvAddSelectUser);
                this.flowPanelDetails.Controls.Add(this.panelIndvAddAccountingList);
                this.flowPanelDetails.Controls.Add(this.panelIndvAddLocalUserList);
                this.flowPanelDetails.Controls.Add(this.panelIndvAddNumberofUsers);
                this.flowPanelDetails.Name = "flowPanelDetails";
                // 
                // panelIndvAddNumber
                // 
                resources.ApplyResources(this.panelIndvAddNumber, "panelIndvAddNumber");
                this.panelIndvAddNumber.Controls.Add(this.cmbIndvAddNumber);
                this.panelIndvAddNumber.Controls.Add(this.labelIndvAddNumber);
                this.panelIndvAddNumber.Name = "panelIndvAddNumber";
                // 
                // cmbIndvAddNumber
                // 
                this.cmbIndvAddNumber.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbIndvAddNumber.FormattingEnabled = true;
                resources.ApplyResources(this.cmbIndvAddNumber, "cmbIndvAddNumber");
                this.cmbIndvAddNumber.Name = "cmbIndvAddNumber";
                // 
                // labelIndvAddNumber
                // 
                resources.ApplyResources(this.labelIndvAddNumber, "labelIndvAddNumber");
                this.labelIndvAddNumber.Name = "labelIndvAddNumber";
                // 
                // panelIndvAddName
                // 
                this.panelIndvAddName.Controls.Add(this.tbIndvAddName);
                this.panelIndvAddName.Controls.Add(this.labelIndvAddName);
                resources.ApplyResources(this.panelIndvAddName, "panelIndvAddName");
                this.panelIndvAddName.Name = "panelIndvAddName";
                // 
                // tbIndvAddName
                // 
                resources.ApplyResources(this.tbIndvAddName, "tbIndvAddName");
                this.tbIndvAddName.Name = "tbIndvAddName";
                this.tbIndvAddName.TabStop = false;
                // 
                // labelIndvAddName
                // 
                resources.ApplyResources(this.labelIndvAddName, "labelIndvAddName");
                this.labelIndvAddName.Name = "labelIndvAddName";
                // 
                // panelIndvAddSharing
                // 
                this.panelIndvAddSharing.Controls.Add(this.cmbIndvAddSharing);
                this.panelIndvAddSharing.Controls.Add(this.labelIndvAddSharing);
                resources.ApplyResources(this.panelIndvAddSharing, "panelIndvAddSharing");
                this.panelIndvAddSharing.Name = "panelIndvAddSharing";
                // 
                // cmbIndvAddSharing
                // 
                this.cmbIndvAddSharing.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.cmbIndvAddSharing.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbIndvAddSharing.FormattingEnabled = true;
                resources.ApplyResources(this.cmbIndvAddSharing, "cmbIndvAddSharing");
                this.cmbIndvAddSharing.Name = "cmbIndvAddSharing";
                this.cmbIndvAddSharing.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbIndvAddSharing_DrawItem);
                this.cmbIndvAddSharing.SelectedIndexChanged += new System.EventHandler(this.cmbIndvAddSharing_IndexChanged);
                this.cmbIndvAddSharing.DropDownClosed += new global::System.EventHandler(this.cmbIndvAddSharing_DropDownClosed_1);
                this.cmbIndvAddSharing.MouseLeave += new global::System.EventHandler(this.cmbIndvAddSharing_MouseLeave_1);
                this.cmbIndvAddSharing.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbIndvAddSharing_MouseMove);
                // 
                // labelIndvAddSharing
                // 
                resources.ApplyResources(this.labelIndvAddSharing, "labelIndvAddSharing");
                this.labelIndvAddSharing.Name = "labelIndvAddSharing";
                // 
                // panelIndvAddSelectUser
                // 
                this.panelIndvAddSelectUser.Controls.Add(this.labelIndvAddSelectUser);
                resources.ApplyResources(this.panelIndvAddSelectUser, "panelIndvAddSelectUser");
                this.panelIndvAddSelectUser.Name = "panelIndvAddSelectUser";
                // 
                // labelIndvAddSelectUser
                // 
                resources.ApplyResources(this.labelIndvAddSelectUser, "labelIndvAddSelectUser");
                this.labelIndvAddSelectUser.Name = "labelIndvAddSelectUser";
                // 
                // panelIndvAddAccountingList
                // 
                this.panelIndvAddAccountingList.Controls.Add(this.btnIndvAddAccountingList);
                resources.ApplyResources(this.panelIndvAddAccountingList, "panelIndvAddAccountingList");
                this.panelIndvAddAccountingList.Name = "panelIndvAddAccountingList";
                // 
                // btnIndvAddAccountingList
                // 
                resources.ApplyResources(this.btnIndvAddAccountingList, "btnIndvAddAccountingList");
                this.btnIndvAddAccountingList.Name = "btnIndvAddAccountingList";
                this.btnIndvAddAccountingList.UseVisualStyleBackColor = true;
                this.btnIndvAddAccountingList.Click += new global::System.EventHandler(this.btnIndvAddAccountingList_Click);
                // 
                // panelIndvAddLocalUserList
                // 
                this.panelIndvAddLocalUserList.Controls.Add(this.btnIndvAddLocalUserList);
                resources.ApplyResources(this.panelIndvAddLocalUserList, "panelIndvAddLocalUserList");
                this.panelIndvAddLocalUserList.Name = "panelIndvAddLocalUserList";
                // 
                // btnIndvAddLocalUserList
                // 
                resources.ApplyResources(this.btnIndvAddLocalUserList, "btnIndvAddLocalUserList");
                this.btnIndvAddLocalUserList.Name = "btnIndvAddLocalUserList";
                this.btnIndvAddLocalUserList.UseVisualStyleBackColor = true;
                this.btnIndvAddLocalUserList.Click += new global::System.EventHandler(this.btnIndvAddLocalUserList_Click);
                // 
                // panelIndvAddNumberofUsers
                // 
                this.panelIndvAddNumberofUsers.Controls.Add(this.labelIndvNumberOfSpecificUsers);
                this.panelIndvAddNumberofUsers.Controls.Add(this.labelNumSpecificUsers);
                resources.ApplyResources(this.panelIndvAddNumberofUsers, "panelIndvAddNumberofUsers");
                this.panelIndvAddNumberofUsers.Name = "panelIndvAddNumberofUsers";
                // 
                // labelIndvNumberOfSpecificUsers
                // 
                resources.ApplyResources(this.labelIndvNumberOfSpecificUsers, "labelIndvNumberOfSpecificUsers");
                this.labelIndvNumberOfSpecificUsers.Name = "labelIndvNumberOfSpecificUsers";
                // 
                // labelNumSpecificUsers
                // 
                resources.ApplyResources(this.labelNumSpecificUsers, "labelNumSpecificUsers");
                this.labelNumSpecificUsers.Name = "labelNumSpecificUsers";
                // 
                // flowLayoutPanel1
                // 
                resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
                this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
                this.flowLayoutPanel1.Controls.Add(this.buttonOK);
                this.flowLayoutPanel1.Name = "flowLayoutPanel1";
                // 
                // buttonCancel
                // 
                resources.ApplyResources(this.buttonCancel, "buttonCancel");
                this.buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
                this.buttonCancel.Name = "buttonCancel";
                this.buttonCancel.UseVisualStyleBackColor = true;
                this.buttonCancel.Click += new global::System.EventHandler(this.buttonCancel_Click);
                // 
                // buttonOK
                // 
                resources.ApplyResources(this.buttonOK, "buttonOK");
                // no DialogResult of its own: under Mono it ends the dialog before buttonOK_Click can keep it open on a refused field
                this.buttonOK.Name = "buttonOK";
                this.buttonOK.UseVisualStyleBackColor = true;
                this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
                // 
                // EditIndvAddForm
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.flowLayoutPanel1);
                this.Controls.Add(this.flowPanelDetails);
                this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "EditIndvAddForm";
                this.ShowIcon = false;
                this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditIndvAddForm_HelpRequested);
                this.Activated += new global::System.EventHandler(this.EditIndvAddForm_Activated_1);
                this.SizeChanged += new System.EventHandler(this.EditIndvAddForm_SizeChanged_1);
                this.Click += new global::System.EventHandler(this.EditIndvAddForm_Click_1);
                this.Leave += new global::System.EventHandler(this.EditIndvAddForm_Leave_1);
                this.flowPanelDetails.ResumeLayout(false);
                this.panelIndvAddNumber.ResumeLayout(false);
                this.panelIndvAddNumber.PerformLayout();
                this.panelIndvAddName.ResumeLayout(false);
                this.panelIndvAddName.PerformLayout();
                this.panelIndvAddSharing.ResumeLayout(false);
                this.panelIndvAddSharing.PerformLayout();
                this.panelIndvAddSelectUser.ResumeLayout(false);
                this.panelIndvAddSelectUser.PerformLayout();
                this.panelIndvAddAccountingList.ResumeLayout(false);
                this.panelIndvAddLocalUserList.ResumeLayout(false);
                this.panelIndvAddNumberofUsers.ResumeLayout(false);
                this.panelIndvAddNumberofUsers.PerformLayout();
                this.flowLayoutPanel1.ResumeLayout(false);
                this.ResumeLayout(false);
    
            }
    
    
            #endregion
    
            private global::System.Windows.Forms.FlowLayoutPanel flowPanelDetails;
    
            private global::System.Windows.Forms.Panel panelIndvAddNumber;
            private global::System.Windows.Forms.Label labelIndvAddNumber;
            private global::System.Windows.Forms.Panel panelIndvAddName;
            private global::System.Windows.Forms.Label labelIndvAddName;
            private global::System.Windows.Forms.TextBox tbIndvAddName;
            private global::System.Windows.Forms.Panel panelIndvAddSharing;
            private global::System.Windows.Forms.Label labelIndvAddSharing;
            private global::System.Windows.Forms.Panel panelIndvAddSelectUser;
            private global::System.Windows.Forms.Label labelIndvAddSelectUser;
            private global::System.Windows.Forms.Panel panelIndvAddAccountingList;
            private global::System.Windows.Forms.Panel panelIndvAddLocalUserList;
            private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
            private global::System.Windows.Forms.Button buttonCancel;
            private System.Windows.Forms.Button buttonOK;
            private global::System.Windows.Forms.Panel panelIndvAddNumberofUsers;
            private global::System.Windows.Forms.Label labelNumSpecificUsers;
            private System.Windows.Forms.ComboBox cmbIndvAddNumber;
            private System.Windows.Forms.ComboBox cmbIndvAddSharing;
            private global::System.Windows.Forms.Button btnIndvAddAccountingList;
            private global::System.Windows.Forms.Button btnIndvAddLocalUserList;
            private global::System.Windows.Forms.Label labelIndvNumberOfSpecificUsers;
            private global::System.Windows.Forms.ToolTip toolTip1;
        }
    }
