using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs;

namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    public class MessageBoardBoardDialog : Form, IMessageBoardDialogView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelDigitalNote;
        private Label labelTitle;
        private Label labelDeviceToShow;
        private Label labelPlaceToShow;
        private Label labelMessageType;
        private Label labelPriorityShow;
        private Label labelBody;
        private TextBox textBoxTitle;
        private ComboBox comboBoxDeviceToShow;
        private ComboBox comboBoxPlaceToShow;
        private ComboBox comboBoxMessageType;
        private TextBox textBoxBody;
        private RadioButton radioButtonPriorityShowOn;
        private Panel panelDisplayOnInformationBoard;
        private RadioButton radioButtonPriorityShowOff;
        private Button buttonOk;
        private Button buttonCancel;
        private Panel panelBody;
        private Panel panelFooter;
        private Label labelPriority;
        private TextBox textBoxPriority;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (MessageBoardBoardDialog));
            this.tableLayoutPanelDigitalNote = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelBody = new System.Windows.Forms.Panel();
            this.labelBody = new System.Windows.Forms.Label();
            this.textBoxBody = new System.Windows.Forms.TextBox();
            this.labelPriorityShow = new System.Windows.Forms.Label();
            this.panelDisplayOnInformationBoard = new System.Windows.Forms.Panel();
            this.radioButtonPriorityShowOff = new System.Windows.Forms.RadioButton();
            this.radioButtonPriorityShowOn = new System.Windows.Forms.RadioButton();
            this.comboBoxMessageType = new System.Windows.Forms.ComboBox();
            this.comboBoxPlaceToShow = new System.Windows.Forms.ComboBox();
            this.comboBoxDeviceToShow = new System.Windows.Forms.ComboBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelMessageType = new System.Windows.Forms.Label();
            this.labelPlaceToShow = new System.Windows.Forms.Label();
            this.labelDeviceToShow = new System.Windows.Forms.Label();
            this.labelPriority = new System.Windows.Forms.Label();
            this.textBoxPriority = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.tableLayoutPanelDigitalNote.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panelDisplayOnInformationBoard.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelDigitalNote
            // 
            resources.ApplyResources(this.tableLayoutPanelDigitalNote, "tableLayoutPanelDigitalNote");
            this.tableLayoutPanelDigitalNote.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.panelBody, 0, 6);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.textBoxBody, 1, 6);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.labelPriorityShow, 0, 5);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.panelDisplayOnInformationBoard, 1, 5);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.comboBoxMessageType, 1, 4);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.comboBoxPlaceToShow, 1, 3);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.comboBoxDeviceToShow, 1, 2);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.textBoxTitle, 1, 0);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.labelMessageType, 0, 4);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.labelPlaceToShow, 0, 3);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.labelDeviceToShow, 0, 2);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.labelPriority, 0, 1);
            this.tableLayoutPanelDigitalNote.Controls.Add(this.textBoxPriority, 1, 1);
            this.tableLayoutPanelDigitalNote.Name = "tableLayoutPanelDigitalNote";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.labelBody);
            resources.ApplyResources(this.panelBody, "panelBody");
            this.panelBody.Name = "panelBody";
            // 
            // labelBody
            // 
            resources.ApplyResources(this.labelBody, "labelBody");
            this.labelBody.Name = "labelBody";
            // 
            // textBoxBody
            // 
            resources.ApplyResources(this.textBoxBody, "textBoxBody");
            this.textBoxBody.Name = "textBoxBody";
            // 
            // labelPriorityShow
            // 
            resources.ApplyResources(this.labelPriorityShow, "labelPriorityShow");
            this.labelPriorityShow.Name = "labelPriorityShow";
            // 
            // panelDisplayOnInformationBoard
            // 
            this.panelDisplayOnInformationBoard.Controls.Add(this.radioButtonPriorityShowOff);
            this.panelDisplayOnInformationBoard.Controls.Add(this.radioButtonPriorityShowOn);
            resources.ApplyResources(this.panelDisplayOnInformationBoard, "panelDisplayOnInformationBoard");
            this.panelDisplayOnInformationBoard.Name = "panelDisplayOnInformationBoard";
            // 
            // radioButtonPriorityShowOff
            // 
            resources.ApplyResources(this.radioButtonPriorityShowOff, "radioButtonPriorityShowOff");
            this.radioButtonPriorityShowOff.Name = "radioButtonPriorityShowOff";
            this.radioButtonPriorityShowOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonPriorityShowOn
            // 
            resources.ApplyResources(this.radioButtonPriorityShowOn, "radioButtonPriorityShowOn");
            this.radioButtonPriorityShowOn.Name = "radioButtonPriorityShowOn";
            this.radioButtonPriorityShowOn.UseVisualStyleBackColor = true;
            // 
            // comboBoxMessageType
            // 
            this.comboBoxMessageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMessageType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMessageType, "comboBoxMessageType");
            this.comboBoxMessageType.Name = "comboBoxMessageType";
            // 
            // comboBoxPlaceToShow
            // 
            this.comboBoxPlaceToShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlaceToShow.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPlaceToShow, "comboBoxPlaceToShow");
            this.comboBoxPlaceToShow.Name = "comboBoxPlaceToShow";
            // 
            // comboBoxDeviceToShow
            // 
            this.comboBoxDeviceToShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceToShow.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDeviceToShow, "comboBoxDeviceToShow");
            this.comboBoxDeviceToShow.Name = "comboBoxDeviceToShow";
            // 
            // textBoxTitle
            // 
            resources.ApplyResources(this.textBoxTitle, "textBoxTitle");
            this.textBoxTitle.Name = "textBoxTitle";
            // 
            // labelMessageType
            // 
            resources.ApplyResources(this.labelMessageType, "labelMessageType");
            this.labelMessageType.Name = "labelMessageType";
            // 
            // labelPlaceToShow
            // 
            resources.ApplyResources(this.labelPlaceToShow, "labelPlaceToShow");
            this.labelPlaceToShow.Name = "labelPlaceToShow";
            // 
            // labelDeviceToShow
            // 
            resources.ApplyResources(this.labelDeviceToShow, "labelDeviceToShow");
            this.labelDeviceToShow.Name = "labelDeviceToShow";
            // 
            // labelPriority
            // 
            resources.ApplyResources(this.labelPriority, "labelPriority");
            this.labelPriority.Name = "labelPriority";
            // 
            // textBoxPriority
            // 
            resources.ApplyResources(this.textBoxPriority, "textBoxPriority");
            this.textBoxPriority.Name = "textBoxPriority";
            this.textBoxPriority.ReadOnly = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.buttonCancel);
            this.panelFooter.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Name = "panelFooter";
            // 
            // MessageBoardBoardDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.tableLayoutPanelDigitalNote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoardBoardDialog";
            this.tableLayoutPanelDigitalNote.ResumeLayout(false);
            this.tableLayoutPanelDigitalNote.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.panelDisplayOnInformationBoard.ResumeLayout(false);
            this.panelDisplayOnInformationBoard.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public Form CurrentView
        {
            get { return this; }
        }

        public TextBox TextBoxTitle
        {
            get { return textBoxTitle; }
        }

        public TextBox TextBoxPriority
        {
            get { return textBoxPriority; }
        }

        public ComboBox ComboBoxDeviceToShow
        {
            get { return comboBoxDeviceToShow; }
        }

        public ComboBox ComboBoxPlaceToShow
        {
            get { return comboBoxPlaceToShow; }
        }

        public ComboBox ComboBoxType
        {
            get { return comboBoxMessageType; }
        }

        public TextBox TextBoxBody
        {
            get { return textBoxBody; }
        }

        public RadioButton RadioButtonPriorityShowOn
        {
            get { return radioButtonPriorityShowOn; }
        }

        public RadioButton RadioButtonPriorityShowOff
        {
            get { return radioButtonPriorityShowOff; }
        }

        public Button ButtonOk
        {
            get { return buttonOk; }
        }

        public Button ButtonCancel
        {
            get { return buttonCancel; }
        }

        public MessageBoardBoardDialog()
        {
            InitializeComponent();
        }
    }
}
