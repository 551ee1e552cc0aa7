namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
    partial class CoverPageSection
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージアリソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoverPageSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlRecepient = new System.Windows.Forms.Panel();
            this.textBoxRecepient = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCompany = new System.Windows.Forms.Panel();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDepartment = new System.Windows.Forms.Panel();
            this.textBoxDepartment = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlKeisyou = new System.Windows.Forms.Panel();
            this.cmbBoxKeisyou = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlRecepient.SuspendLayout();
            this.pnlCompany.SuspendLayout();
            this.pnlDepartment.SuspendLayout();
            this.pnlKeisyou.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlRecepient);
            this.flowPanel.Controls.Add(this.pnlCompany);
            this.flowPanel.Controls.Add(this.pnlDepartment);
            this.flowPanel.Controls.Add(this.pnlKeisyou);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlRecepient
            // 
            this.pnlRecepient.Controls.Add(this.textBoxRecepient);
            this.pnlRecepient.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlRecepient, "pnlRecepient");
            this.pnlRecepient.Name = "pnlRecepient";
            // 
            // textBoxRecepient
            // 
            resources.ApplyResources(this.textBoxRecepient, "textBoxRecepient");
            this.textBoxRecepient.Name = "textBoxRecepient";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlCompany
            // 
            this.pnlCompany.Controls.Add(this.textBoxCompany);
            this.pnlCompany.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlCompany, "pnlCompany");
            this.pnlCompany.Name = "pnlCompany";
            // 
            // textBoxCompany
            // 
            resources.ApplyResources(this.textBoxCompany, "textBoxCompany");
            this.textBoxCompany.Name = "textBoxCompany";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlDepartment
            // 
            this.pnlDepartment.Controls.Add(this.textBoxDepartment);
            this.pnlDepartment.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlDepartment, "pnlDepartment");
            this.pnlDepartment.Name = "pnlDepartment";
            // 
            // textBoxDepartment
            // 
            resources.ApplyResources(this.textBoxDepartment, "textBoxDepartment");
            this.textBoxDepartment.Name = "textBoxDepartment";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlKeisyou
            // 
            this.pnlKeisyou.Controls.Add(this.cmbBoxKeisyou);
            this.pnlKeisyou.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlKeisyou, "pnlKeisyou");
            this.pnlKeisyou.Name = "pnlKeisyou";
            // 
            // cmbBoxKeisyou
            // 
            this.cmbBoxKeisyou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxKeisyou.FormattingEnabled = true;
            this.cmbBoxKeisyou.Items.AddRange(new object[] {
            resources.GetString("cmbBoxKeisyou.Items"),
            resources.GetString("cmbBoxKeisyou.Items1"),
            resources.GetString("cmbBoxKeisyou.Items2"),
            resources.GetString("cmbBoxKeisyou.Items3")});
            resources.ApplyResources(this.cmbBoxKeisyou, "cmbBoxKeisyou");
            this.cmbBoxKeisyou.Name = "cmbBoxKeisyou";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // CoverPageSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "CoverPageSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlRecepient.ResumeLayout(false);
            this.pnlRecepient.PerformLayout();
            this.pnlCompany.ResumeLayout(false);
            this.pnlCompany.PerformLayout();
            this.pnlDepartment.ResumeLayout(false);
            this.pnlDepartment.PerformLayout();
            this.pnlKeisyou.ResumeLayout(false);
            this.pnlKeisyou.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnlRecepient;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.TextBox textBoxRecepient;
        private System.Windows.Forms.Panel pnlCompany;
        private System.Windows.Forms.TextBox textBoxCompany;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlDepartment;
        private System.Windows.Forms.TextBox textBoxDepartment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlKeisyou;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbBoxKeisyou;
    }
}
