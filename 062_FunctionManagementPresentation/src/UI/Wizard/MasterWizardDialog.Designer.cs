namespace FunctionManagement.Presentation.UI.Wizard
{
    partial class MasterWizardDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parent panel holding all other 
        /// panels/controls on the dialog.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

        /// <summary>
        /// Panel display the dialog title and subtitle.
        /// </summary>
        private System.Windows.Forms.Panel panelHeader;

        /// <summary>
        /// Panel display the dialog's buttons.
        /// </summary>
        private System.Windows.Forms.Panel panelFooter;

        /// <summary>
        /// Button to cancel and close the dialog.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// Button to show the next wizard step.
        /// </summary>
        private System.Windows.Forms.Button buttonNext;

        /// <summary>
        /// Button to show the previous wizard step.
        /// </summary>
        private System.Windows.Forms.Button buttonBack;

        /// <summary>
        /// Label display the subtitle of the dialog.
        /// </summary>
        private System.Windows.Forms.Label labelSubtitle;

        /// <summary>
        /// Label display the title of the dialog.
        /// </summary>
        private System.Windows.Forms.Label labelTitle;

        /// <summary>
        /// Panel hodling the current wizard step.
        /// </summary>
        private System.Windows.Forms.Panel panelContentHolder;

        /// <summary>
        /// Table layout panel holding the navigation buttons.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNavigationBar;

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

        #region [ Windows Form Designer generated code ]

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterWizardDialog));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelSubtitle = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.tableLayoutPanelNavigationBar = new System.Windows.Forms.TableLayoutPanel();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.panelContentHolder = new System.Windows.Forms.Panel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.tableLayoutPanelNavigationBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelFooter, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelContentHolder, 0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHeader.Controls.Add(this.labelSubtitle);
            this.panelHeader.Controls.Add(this.labelTitle);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelSubtitle
            // 
            resources.ApplyResources(this.labelSubtitle, "labelSubtitle");
            this.labelSubtitle.Name = "labelSubtitle";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.tableLayoutPanelNavigationBar);
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Name = "panelFooter";
            // 
            // tableLayoutPanelNavigationBar
            // 
            resources.ApplyResources(this.tableLayoutPanelNavigationBar, "tableLayoutPanelNavigationBar");
            this.tableLayoutPanelNavigationBar.Controls.Add(this.buttonBack, 0, 0);
            this.tableLayoutPanelNavigationBar.Controls.Add(this.buttonCancel, 2, 0);
            this.tableLayoutPanelNavigationBar.Controls.Add(this.buttonNext, 1, 0);
            this.tableLayoutPanelNavigationBar.Name = "tableLayoutPanelNavigationBar";
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = true;
            // 
            // panelContentHolder
            // 
            resources.ApplyResources(this.panelContentHolder, "panelContentHolder");
            this.panelContentHolder.Name = "panelContentHolder";
            // 
            // MasterWizardDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tableLayoutPanel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterWizardDialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MasterWizardDialogFormClosed);
            this.Shown += new System.EventHandler(this.MasterWizardDialogShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HelpKeyDownHandler);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.tableLayoutPanelNavigationBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
