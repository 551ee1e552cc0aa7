namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
    partial class DocumentProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentProperties));
            this.labelName = new System.Windows.Forms.Label();
            this.tbDocumentName = new System.Windows.Forms.TextBox();
            this.labelDateAndTime = new System.Windows.Forms.Label();
            this.labelDateAndTimeValue = new System.Windows.Forms.Label();
            this.labelNumberOfPages = new System.Windows.Forms.Label();
            this.labelNumberOfPagesValue = new System.Windows.Forms.Label();
            this.labelDataSize = new System.Windows.Forms.Label();
            this.labelDataSizeValue = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.labelResolutionValue = new System.Windows.Forms.Label();
            this.labelColor = new System.Windows.Forms.Label();
            this.labelColorValue = new System.Windows.Forms.Label();
            this.labelStoringSize = new System.Windows.Forms.Label();
            this.labelStoringSizeValue = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.labelDocumenttypeValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // tbDocumentName
            // 
            resources.ApplyResources(this.tbDocumentName, "tbDocumentName");
            this.tbDocumentName.Name = "tbDocumentName";
            this.tbDocumentName.TextChanged += new System.EventHandler(this.tbDocumentName_TextChanged);
            this.tbDocumentName.Leave += new System.EventHandler(this.tbDocumentName_Leave);
            // 
            // labelDateAndTime
            // 
            resources.ApplyResources(this.labelDateAndTime, "labelDateAndTime");
            this.labelDateAndTime.Name = "labelDateAndTime";
            // 
            // labelDateAndTimeValue
            // 
            resources.ApplyResources(this.labelDateAndTimeValue, "labelDateAndTimeValue");
            this.labelDateAndTimeValue.Name = "labelDateAndTimeValue";
            // 
            // labelNumberOfPages
            // 
            resources.ApplyResources(this.labelNumberOfPages, "labelNumberOfPages");
            this.labelNumberOfPages.Name = "labelNumberOfPages";
            // 
            // labelNumberOfPagesValue
            // 
            resources.ApplyResources(this.labelNumberOfPagesValue, "labelNumberOfPagesValue");
            this.labelNumberOfPagesValue.Name = "labelNumberOfPagesValue";
            // 
            // labelDataSize
            // 
            resources.ApplyResources(this.labelDataSize, "labelDataSize");
            this.labelDataSize.Name = "labelDataSize";
            // 
            // labelDataSizeValue
            // 
            resources.ApplyResources(this.labelDataSizeValue, "labelDataSizeValue");
            this.labelDataSizeValue.Name = "labelDataSizeValue";
            // 
            // labelResolution
            // 
            resources.ApplyResources(this.labelResolution, "labelResolution");
            this.labelResolution.Name = "labelResolution";
            // 
            // labelResolutionValue
            // 
            resources.ApplyResources(this.labelResolutionValue, "labelResolutionValue");
            this.labelResolutionValue.Name = "labelResolutionValue";
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // labelColorValue
            // 
            resources.ApplyResources(this.labelColorValue, "labelColorValue");
            this.labelColorValue.Name = "labelColorValue";
            // 
            // labelStoringSize
            // 
            resources.ApplyResources(this.labelStoringSize, "labelStoringSize");
            this.labelStoringSize.Name = "labelStoringSize";
            // 
            // labelStoringSizeValue
            // 
            resources.ApplyResources(this.labelStoringSizeValue, "labelStoringSizeValue");
            this.labelStoringSizeValue.Name = "labelStoringSizeValue";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelDocumenttypeValue
            // 
            resources.ApplyResources(this.labelDocumenttypeValue, "labelDocumenttypeValue");
            this.labelDocumenttypeValue.Name = "labelDocumenttypeValue";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DocumentProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDocumenttypeValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelStoringSizeValue);
            this.Controls.Add(this.labelStoringSize);
            this.Controls.Add(this.labelColorValue);
            this.Controls.Add(this.labelColor);
            this.Controls.Add(this.labelResolutionValue);
            this.Controls.Add(this.labelResolution);
            this.Controls.Add(this.labelDataSizeValue);
            this.Controls.Add(this.labelDataSize);
            this.Controls.Add(this.labelNumberOfPagesValue);
            this.Controls.Add(this.labelNumberOfPages);
            this.Controls.Add(this.labelDateAndTimeValue);
            this.Controls.Add(this.labelDateAndTime);
            this.Controls.Add(this.tbDocumentName);
            this.Controls.Add(this.labelName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox tbDocumentName;
        private System.Windows.Forms.Label labelDateAndTime;
        private System.Windows.Forms.Label labelDateAndTimeValue;
        private System.Windows.Forms.Label labelNumberOfPages;
        private System.Windows.Forms.Label labelNumberOfPagesValue;
        private System.Windows.Forms.Label labelDataSize;
        private System.Windows.Forms.Label labelDataSizeValue;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.Label labelResolutionValue;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Label labelColorValue;
        private System.Windows.Forms.Label labelStoringSize;
        private System.Windows.Forms.Label labelStoringSizeValue;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label labelDocumenttypeValue;
        private System.Windows.Forms.Label label2;

    }
}
