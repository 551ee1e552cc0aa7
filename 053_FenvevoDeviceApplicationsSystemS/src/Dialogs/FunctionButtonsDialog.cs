/*
 * Builds a fixed-size Windows Forms dialog whose layout and text come from resources. It holds
 * fourteen check boxes in a grid, two checked lists with add/delete button panels, and a footer
 * with OK/Cancel and status labels. The class has no event handlers of its own. It hands its
 * controls out through read-only properties so other code can read and set check states, fill the
 * lists, wire clicks and update the labels. The constructor must run InitializeComponent first,
 * because every control field is null until then.
 */
namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    using System.Windows.Forms;

    public class FunctionButtonsDialog : Form, IFunctionButtonsDialogView
    {
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckedListBox checkedListBoxApplications;
        private System.Windows.Forms.CheckedListBox checkedListBoxPrograms;
        private System.Windows.Forms.CheckBox checkBoxCopy;
        private System.Windows.Forms.CheckBox checkBoxSend;
        private System.Windows.Forms.CheckBox checkBoxFAX;
        private System.Windows.Forms.CheckBox checkBoxCustomBox;
        private System.Windows.Forms.CheckBox checkBoxJobBox;
        private System.Windows.Forms.CheckBox checkBoxRemovableMemory;
        private System.Windows.Forms.CheckBox checkBoxFaxBox;
        private System.Windows.Forms.CheckBox checkBoxInternetBrowser;
        private System.Windows.Forms.CheckBox checkBoxPrintingSystem;
        private System.Windows.Forms.CheckBox checkBoxPullPrint;
        private System.Windows.Forms.CheckBox checkBoxScanToMeEmail;
        private System.Windows.Forms.CheckBox checkBoxScanToMeSMB;
        private System.Windows.Forms.CheckBox checkBoxBoxToMeEmail;
        private System.Windows.Forms.CheckBox checkBoxBoxToMeSMB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGeneralButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPrograms;
        private System.Windows.Forms.Label labelPanelProgramNames;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelApplications;
        private System.Windows.Forms.Label labelApplicationNames;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Panel panelProgram;
        private System.Windows.Forms.Button buttonDeleteProgram;
        private System.Windows.Forms.Button buttonAddProgram;
        private System.Windows.Forms.Panel panelApplication;
        private System.Windows.Forms.Button buttonDeleteApplication;
        private System.Windows.Forms.Button buttonAddApplication;
        private System.Windows.Forms.Label labelSelectedCountDetails;
        private System.Windows.Forms.Label labelSelected;
        private System.Windows.Forms.Label labelMaximumNumberCount;
        private System.Windows.Forms.Label labelMaximumNumber;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatus;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it;
        /// only base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FunctionButtonsDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Managed components are released only when disposing is true, meaning an explicit Dispose
        /// call rather than finalization. base.Dispose then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each container suspends layout before children are added and resources applied, which
        /// avoids a layout pass per change. ApplyResources reads position, size and text from
        /// resources keyed by control name, and "$this" applies to the form itself. Controls.Add
        /// takes column then row. Column 0 holds Copy through JobBox in rows 0–4, column 1 holds
        /// RemovableMemory through PullPrint, and column 2 holds ScanToMeEmail through BoxToMeSMB
        /// in rows 0–3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionButtonsDialog));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkedListBoxApplications = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxPrograms = new System.Windows.Forms.CheckedListBox();
            this.checkBoxCopy = new System.Windows.Forms.CheckBox();
            this.checkBoxSend = new System.Windows.Forms.CheckBox();
            this.checkBoxFAX = new System.Windows.Forms.CheckBox();
            this.checkBoxCustomBox = new System.Windows.Forms.CheckBox();
            this.checkBoxJobBox = new System.Windows.Forms.CheckBox();
            this.checkBoxRemovableMemory = new System.Windows.Forms.CheckBox();
            this.checkBoxFaxBox = new System.Windows.Forms.CheckBox();
            this.checkBoxInternetBrowser = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintingSystem = new System.Windows.Forms.CheckBox();
            this.checkBoxPullPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxScanToMeEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxScanToMeSMB = new System.Windows.Forms.CheckBox();
            this.checkBoxBoxToMeEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxBoxToMeSMB = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelGeneralButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelPrograms = new System.Windows.Forms.TableLayoutPanel();
            this.labelPanelProgramNames = new System.Windows.Forms.Label();
            this.tableLayoutPanelApplications = new System.Windows.Forms.TableLayoutPanel();
            this.labelApplicationNames = new System.Windows.Forms.Label();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labelSelected = new System.Windows.Forms.Label();
            this.labelMaximumNumberCount = new System.Windows.Forms.Label();
            this.labelSelectedCountDetails = new System.Windows.Forms.Label();
            this.labelMaximumNumber = new System.Windows.Forms.Label();
            this.panelProgram = new System.Windows.Forms.Panel();
            this.buttonDeleteProgram = new System.Windows.Forms.Button();
            this.buttonAddProgram = new System.Windows.Forms.Button();
            this.panelApplication = new System.Windows.Forms.Panel();
            this.buttonDeleteApplication = new System.Windows.Forms.Button();
            this.buttonAddApplication = new System.Windows.Forms.Button();
            this.tableLayoutPanelGeneralButtons.SuspendLayout();
            this.tableLayoutPanelPrograms.SuspendLayout();
            this.tableLayoutPanelApplications.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            this.panelProgram.SuspendLayout();
            this.panelApplication.SuspendLayout();
            this.SuspendLayout();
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
            // checkedListBoxApplications
            // 
            resources.ApplyResources(this.checkedListBoxApplications, "checkedListBoxApplications");
            this.checkedListBoxApplications.CheckOnClick = true;
            this.checkedListBoxApplications.FormattingEnabled = true;
            this.checkedListBoxApplications.Name = "checkedListBoxApplications";
            // 
            // checkedListBoxPrograms
            // 
            this.checkedListBoxPrograms.CheckOnClick = true;
            resources.ApplyResources(this.checkedListBoxPrograms, "checkedListBoxPrograms");
            this.checkedListBoxPrograms.FormattingEnabled = true;
            this.checkedListBoxPrograms.Name = "checkedListBoxPrograms";
            // 
            // checkBoxCopy
            // 
            resources.ApplyResources(this.checkBoxCopy, "checkBoxCopy");
            this.checkBoxCopy.Name = "checkBoxCopy";
            this.checkBoxCopy.UseVisualStyleBackColor = true;
            // 
            // checkBoxSend
            // 
            resources.ApplyResources(this.checkBoxSend, "checkBoxSend");
            this.checkBoxSend.Name = "checkBoxSend";
            this.checkBoxSend.UseVisualStyleBackColor = true;
            // 
            // checkBoxFAX
            // 
            resources.ApplyResources(this.checkBoxFAX, "checkBoxFAX");
            this.checkBoxFAX.Name = "checkBoxFAX";
            this.checkBoxFAX.UseVisualStyleBackColor = true;
            // 
            // checkBoxCustomBox
            // 
            resources.ApplyResources(this.checkBoxCustomBox, "checkBoxCustomBox");
            this.checkBoxCustomBox.Name = "checkBoxCustomBox";
            this.checkBoxCustomBox.UseVisualStyleBackColor = true;
            // 
            // checkBoxJobBox
            // 
            resources.ApplyResources(this.checkBoxJobBox, "checkBoxJobBox");
            this.checkBoxJobBox.Name = "checkBoxJobBox";
            this.checkBoxJobBox.UseVisualStyleBackColor = true;
            // 
            // checkBoxRemovableMemory
            // 
            resources.ApplyResources(this.checkBoxRemovableMemory, "checkBoxRemovableMemory");
            this.checkBoxRemovableMemory.Name = "checkBoxRemovableMemory";
            this.checkBoxRemovableMemory.UseVisualStyleBackColor = true;
            // 
            // checkBoxFaxBox
            // 
            resources.ApplyResources(this.checkBoxFaxBox, "checkBoxFaxBox");
            this.checkBoxFaxBox.Name = "checkBoxFaxBox";
            this.checkBoxFaxBox.UseVisualStyleBackColor = true;
            // 
            // checkBoxInternetBrowser
            // 
            resources.ApplyResources(this.checkBoxInternetBrowser, "checkBoxInternetBrowser");
            this.checkBoxInternetBrowser.Name = "checkBoxInternetBrowser";
            this.checkBoxInternetBrowser.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrintingSystem
            // 
            resources.ApplyResources(this.checkBoxPrintingSystem, "checkBoxPrintingSystem");
            this.checkBoxPrintingSystem.Name = "checkBoxPrintingSystem";
            this.checkBoxPrintingSystem.UseVisualStyleBackColor = true;
            // 
            // checkBoxPullPrint
            // 
            resources.ApplyResources(this.checkBoxPullPrint, "checkBoxPullPrint");
            this.checkBoxPullPrint.Name = "checkBoxPullPrint";
            this.checkBoxPullPrint.UseVisualStyleBackColor = true;
            // 
            // checkBoxScanToMeEmail
            // 
            resources.ApplyResources(this.checkBoxScanToMeEmail, "checkBoxScanToMeEmail");
            this.checkBoxScanToMeEmail.Name = "checkBoxScanToMeEmail";
            this.checkBoxScanToMeEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxScanToMeSMB
            // 
            resources.ApplyResources(this.checkBoxScanToMeSMB, "checkBoxScanToMeSMB");
            this.checkBoxScanToMeSMB.Name = "checkBoxScanToMeSMB";
            this.checkBoxScanToMeSMB.UseVisualStyleBackColor = true;
            // 
            // checkBoxBoxToMeEmail
            // 
            resources.ApplyResources(this.checkBoxBoxToMeEmail, "checkBoxBoxToMeEmail");
            this.checkBoxBoxToMeEmail.Name = "checkBoxBoxToMeEmail";
            this.checkBoxBoxToMeEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxBoxToMeSMB
            // 
            resources.ApplyResources(this.checkBoxBoxToMeSMB, "checkBoxBoxToMeSMB");
            this.checkBoxBoxToMeSMB.Name = "checkBoxBoxToMeSMB";
            this.checkBoxBoxToMeSMB.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelGeneralButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelGeneralButtons, "tableLayoutPanelGeneralButtons");
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxCopy, 0, 0);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxSend, 0, 1);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxFAX, 0, 2);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxCustomBox, 0, 3);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxBoxToMeSMB, 2, 3);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxJobBox, 0, 4);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxBoxToMeEmail, 2, 2);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxScanToMeSMB, 2, 1);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxRemovableMemory, 1, 0);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxFaxBox, 1, 1);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxInternetBrowser, 1, 2);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxScanToMeEmail, 2, 0);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxPrintingSystem, 1, 3);
            this.tableLayoutPanelGeneralButtons.Controls.Add(this.checkBoxPullPrint, 1, 4);
            this.tableLayoutPanelGeneralButtons.Name = "tableLayoutPanelGeneralButtons";
            // 
            // tableLayoutPanelPrograms
            // 
            resources.ApplyResources(this.tableLayoutPanelPrograms, "tableLayoutPanelPrograms");
            this.tableLayoutPanelPrograms.Controls.Add(this.checkedListBoxPrograms, 0, 1);
            this.tableLayoutPanelPrograms.Controls.Add(this.labelPanelProgramNames, 0, 0);
            this.tableLayoutPanelPrograms.Name = "tableLayoutPanelPrograms";
            // 
            // labelPanelProgramNames
            // 
            resources.ApplyResources(this.labelPanelProgramNames, "labelPanelProgramNames");
            this.labelPanelProgramNames.Name = "labelPanelProgramNames";
            // 
            // tableLayoutPanelApplications
            // 
            resources.ApplyResources(this.tableLayoutPanelApplications, "tableLayoutPanelApplications");
            this.tableLayoutPanelApplications.Controls.Add(this.labelApplicationNames, 0, 0);
            this.tableLayoutPanelApplications.Controls.Add(this.checkedListBoxApplications, 0, 1);
            this.tableLayoutPanelApplications.Name = "tableLayoutPanelApplications";
            // 
            // labelApplicationNames
            // 
            resources.ApplyResources(this.labelApplicationNames, "labelApplicationNames");
            this.labelApplicationNames.Name = "labelApplicationNames";
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.tableLayoutPanelStatus);
            this.panelFooter.Controls.Add(this.buttonCancel);
            this.panelFooter.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Name = "panelFooter";
            // 
            // tableLayoutPanelStatus
            // 
            resources.ApplyResources(this.tableLayoutPanelStatus, "tableLayoutPanelStatus");
            this.tableLayoutPanelStatus.Controls.Add(this.labelSelected, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.labelMaximumNumberCount, 4, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.labelSelectedCountDetails, 1, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.labelMaximumNumber, 3, 0);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            // 
            // labelSelected
            // 
            resources.ApplyResources(this.labelSelected, "labelSelected");
            this.labelSelected.Name = "labelSelected";
            // 
            // labelMaximumNumberCount
            // 
            resources.ApplyResources(this.labelMaximumNumberCount, "labelMaximumNumberCount");
            this.labelMaximumNumberCount.Name = "labelMaximumNumberCount";
            // 
            // labelSelectedCountDetails
            // 
            resources.ApplyResources(this.labelSelectedCountDetails, "labelSelectedCountDetails");
            this.labelSelectedCountDetails.Name = "labelSelectedCountDetails";
            // 
            // labelMaximumNumber
            // 
            resources.ApplyResources(this.labelMaximumNumber, "labelMaximumNumber");
            this.labelMaximumNumber.Name = "labelMaximumNumber";
            // 
            // panelProgram
            // 
            this.panelProgram.Controls.Add(this.buttonDeleteProgram);
            this.panelProgram.Controls.Add(this.buttonAddProgram);
            resources.ApplyResources(this.panelProgram, "panelProgram");
            this.panelProgram.Name = "panelProgram";
            // 
            // buttonDeleteProgram
            // 
            resources.ApplyResources(this.buttonDeleteProgram, "buttonDeleteProgram");
            this.buttonDeleteProgram.Name = "buttonDeleteProgram";
            this.buttonDeleteProgram.UseVisualStyleBackColor = true;
            // 
            // buttonAddProgram
            // 
            resources.ApplyResources(this.buttonAddProgram, "buttonAddProgram");
            this.buttonAddProgram.Name = "buttonAddProgram";
            this.buttonAddProgram.UseVisualStyleBackColor = true;
            // 
            // panelApplication
            // 
            this.panelApplication.Controls.Add(this.buttonDeleteApplication);
            this.panelApplication.Controls.Add(this.buttonAddApplication);
            resources.ApplyResources(this.panelApplication, "panelApplication");
            this.panelApplication.Name = "panelApplication";
            // 
            // buttonDeleteApplication
            // 
            resources.ApplyResources(this.buttonDeleteApplication, "buttonDeleteApplication");
            this.buttonDeleteApplication.Name = "buttonDeleteApplication";
            this.buttonDeleteApplication.UseVisualStyleBackColor = true;
            // 
            // buttonAddApplication
            // 
            resources.ApplyResources(this.buttonAddApplication, "buttonAddApplication");
            this.buttonAddApplication.Name = "buttonAddApplication";
            this.buttonAddApplication.UseVisualStyleBackColor = true;
            // 
            // FunctionButtonsDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.tableLayoutPanelApplications);
            this.Controls.Add(this.tableLayoutPanelPrograms);
            this.Controls.Add(this.tableLayoutPanelGeneralButtons);
            this.Controls.Add(this.panelProgram);
            this.Controls.Add(this.panelApplication);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionButtonsDialog";
            this.tableLayoutPanelGeneralButtons.ResumeLayout(false);
            this.tableLayoutPanelGeneralButtons.PerformLayout();
            this.tableLayoutPanelPrograms.ResumeLayout(false);
            this.tableLayoutPanelPrograms.PerformLayout();
            this.tableLayoutPanelApplications.ResumeLayout(false);
            this.tableLayoutPanelApplications.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            this.panelProgram.ResumeLayout(false);
            this.panelApplication.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Returns the form itself, so code holding only the view interface can show or own it as a
        /// Form.
        /// </summary>
        public Form Current
        {
            get { return this; }
        }

        /// <summary>
        /// Its DialogResult is Cancel and it is the form's CancelButton, so clicking it or pressing
        /// Escape closes a modal dialog with Cancel.
        /// </summary>
        public System.Windows.Forms.Button ButtonCancel
        {
            get { return this.buttonCancel; }
        }

        /// <summary>
        /// It is the AcceptButton but sets no DialogResult. Clicking it or pressing Enter only
        /// raises Click, and closing the dialog is up to whoever handles that event.
        /// </summary>
        public System.Windows.Forms.Button ButtonOk
        {
            get { return this.buttonOk; }
        }

        public System.Windows.Forms.CheckBox CheckBoxCopy
        {
            get { return this.checkBoxCopy; }
        }

        public System.Windows.Forms.CheckBox CheckBoxSend
        {
            get { return this.checkBoxSend; }
        }

        /// <summary>
        /// Exposes the field checkBoxFAX under a differently cased property name.
        /// </summary>
        public System.Windows.Forms.CheckBox CheckBoxFax
        {
            get { return this.checkBoxFAX; }
        }

        public System.Windows.Forms.CheckBox CheckBoxCustomBox
        {
            get { return this.checkBoxCustomBox; }
        }

        public System.Windows.Forms.CheckBox CheckBoxJobBox
        {
            get { return this.checkBoxJobBox; }
        }

        public System.Windows.Forms.CheckBox CheckBoxRemovableMemory
        {
            get { return this.checkBoxRemovableMemory; }
        }

        public System.Windows.Forms.CheckBox CheckBoxFaxBox
        {
            get { return this.checkBoxFaxBox; }
        }

        public System.Windows.Forms.CheckBox CheckBoxInternetBrowser
        {
            get { return this.checkBoxInternetBrowser; }
        }

        public System.Windows.Forms.CheckBox CheckBoxPrintingSystem
        {
            get { return this.checkBoxPrintingSystem; }
        }

        public System.Windows.Forms.CheckBox CheckBoxPullPrint
        {
            get { return this.checkBoxPullPrint; }
        }

        public System.Windows.Forms.CheckBox CheckBoxScanToMeEmail
        {
            get { return this.checkBoxScanToMeEmail; }
        }

        public System.Windows.Forms.CheckBox CheckBoxScanToMeSmb
        {
            get { return this.checkBoxScanToMeSMB; }
        }

        public System.Windows.Forms.CheckBox CheckBoxBoxToMeEmail
        {
            get { return this.checkBoxBoxToMeEmail; }
        }

        public System.Windows.Forms.CheckBox CheckBoxBoxToMeSmb
        {
            get { return this.checkBoxBoxToMeSMB; }
        }

        /// <summary>
        /// CheckOnClick is set, so a single click toggles an item's check instead of first
        /// selecting it.
        /// </summary>
        public System.Windows.Forms.CheckedListBox CheckedListBoxApplications
        {
            get { return this.checkedListBoxApplications; }
        }

        public System.Windows.Forms.CheckedListBox CheckedListBoxPrograms
        {
            get { return this.checkedListBoxPrograms; }
        }

        public System.Windows.Forms.Button ButtonDeleteProgram
        {
            get { return this.buttonDeleteProgram; }
        }

        public System.Windows.Forms.Button ButtonAddProgram
        {
            get { return this.buttonAddProgram; }
        }

        public System.Windows.Forms.Button ButtonDeleteApplication
        {
            get { return this.buttonDeleteApplication; }
        }

        public System.Windows.Forms.Button ButtonAddApplication
        {
            get { return this.buttonAddApplication; }
        }

        /// <summary>
        /// Sits in column 1 of the status row, next to the caption label in column 0.
        /// </summary>
        public System.Windows.Forms.Label LabelSelectedCountDetails
        {
            get { return this.labelSelectedCountDetails; }
        }
        /// <summary>
        /// Backed by labelMaximumNumberCount in column 4 of the status row, next to its caption in
        /// column 3.
        /// </summary>
        public System.Windows.Forms.Label LabelMaximumCount
        {
            get { return this.labelMaximumNumberCount; }
        }
        /// <summary>
        /// Shows or hides both add/delete button panels together, while the two checked lists stay
        /// visible.
        /// </summary>
        public void SetMultiSetControlVisible(bool visible)
        {
            this.panelProgram.Visible = visible;
            this.panelApplication.Visible = visible;
        }
    }
}
