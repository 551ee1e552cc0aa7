namespace Fenvevo.Device.Applications.MultiSet.Gui
{
	partial class UpdateBox
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateBox));
            this.tbConfirmPassword = new System.Windows.Forms.TextBox();
            this.labelConfirmPassword = new System.Windows.Forms.Label();
            this.nmbrAutoFileDeletion = new System.Windows.Forms.NumericUpDown();
            this.chckAutoDelete = new System.Windows.Forms.CheckBox();
            this.nmbrUsageRestriction = new System.Windows.Forms.NumericUpDown();
            this.chckUsage = new System.Windows.Forms.CheckBox();
            this.cmbOwner = new System.Windows.Forms.ComboBox();
            this.labelOwner = new System.Windows.Forms.Label();
            this.nmbrBoxNumber = new System.Windows.Forms.NumericUpDown();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelActualType = new System.Windows.Forms.Label();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.tbNewPassword = new System.Windows.Forms.TextBox();
            this.chckShared = new System.Windows.Forms.CheckBox();
            this.chckAuto = new System.Windows.Forms.CheckBox();
            this.chckOverwriteSetting = new System.Windows.Forms.CheckBox();
            this.labelSubAddress = new System.Windows.Forms.Label();
            this.tbSubAddress = new System.Windows.Forms.TextBox();
            this.cmbOwnerSetting = new System.Windows.Forms.ComboBox();
            this.labelOwnerSetting = new System.Windows.Forms.Label();
            this.chckDeleteAfterPrint = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nmbrAutoFileDeletion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbrUsageRestriction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbrBoxNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // tbConfirmPassword
            // 
            resources.ApplyResources(this.tbConfirmPassword, "tbConfirmPassword");
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            // 
            // labelConfirmPassword
            // 
            resources.ApplyResources(this.labelConfirmPassword, "labelConfirmPassword");
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            // 
            // nmbrAutoFileDeletion
            // 
            resources.ApplyResources(this.nmbrAutoFileDeletion, "nmbrAutoFileDeletion");
            this.nmbrAutoFileDeletion.Name = "nmbrAutoFileDeletion";
            this.nmbrAutoFileDeletion.LostFocus += new System.EventHandler(this.nmbrAutoFileDeletion_LostFocus);
            // 
            // chckAutoDelete
            // 
            resources.ApplyResources(this.chckAutoDelete, "chckAutoDelete");
            this.chckAutoDelete.Name = "chckAutoDelete";
            this.chckAutoDelete.UseVisualStyleBackColor = true;
            this.chckAutoDelete.CheckedChanged += new System.EventHandler(this.chckAutoDelete_CheckedChanged);
            // 
            // nmbrUsageRestriction
            // 
            resources.ApplyResources(this.nmbrUsageRestriction, "nmbrUsageRestriction");
            this.nmbrUsageRestriction.Name = "nmbrUsageRestriction";
            this.nmbrUsageRestriction.LostFocus += new System.EventHandler(this.nmbrUsageRestriction_LostFocus);
            // 
            // chckUsage
            // 
            resources.ApplyResources(this.chckUsage, "chckUsage");
            this.chckUsage.Name = "chckUsage";
            this.chckUsage.UseVisualStyleBackColor = true;
            this.chckUsage.CheckedChanged += new System.EventHandler(this.chckUsage_CheckedChanged);
            // 
            // cmbOwner
            // 
            this.cmbOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOwner.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOwner, "cmbOwner");
            this.cmbOwner.Name = "cmbOwner";
            this.cmbOwner.SelectedIndexChanged += new System.EventHandler(this.cmbOwner_SelectedIndexChanged);
            this.cmbOwner.TextChanged += new System.EventHandler(this.cmbOwner_TextChanged);
            // 
            // labelOwner
            // 
            resources.ApplyResources(this.labelOwner, "labelOwner");
            this.labelOwner.Name = "labelOwner";
            // 
            // nmbrBoxNumber
            // 
            resources.ApplyResources(this.nmbrBoxNumber, "nmbrBoxNumber");
            this.nmbrBoxNumber.Name = "nmbrBoxNumber";
            this.nmbrBoxNumber.LostFocus += new System.EventHandler(this.nmbrBoxNumber_LostFocus);
            // 
            // labelNumber
            // 
            resources.ApplyResources(this.labelNumber, "labelNumber");
            this.labelNumber.Name = "labelNumber";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // button2
            // 
            // no DialogResult of its own: under Mono it ends the dialog before button2_Click can keep it open on a refused field
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelActualType
            // 
            resources.ApplyResources(this.labelActualType, "labelActualType");
            this.labelActualType.Name = "labelActualType";
            // 
            // labelNewPassword
            // 
            resources.ApplyResources(this.labelNewPassword, "labelNewPassword");
            this.labelNewPassword.Name = "labelNewPassword";
            // 
            // tbNewPassword
            // 
            resources.ApplyResources(this.tbNewPassword, "tbNewPassword");
            this.tbNewPassword.Name = "tbNewPassword";
            // 
            // chckShared
            // 
            resources.ApplyResources(this.chckShared, "chckShared");
            this.chckShared.Name = "chckShared";
            this.chckShared.UseVisualStyleBackColor = true;
            this.chckShared.CheckedChanged += new System.EventHandler(this.chckShared_CheckedChanged);
            // 
            // chckAuto
            // 
            resources.ApplyResources(this.chckAuto, "chckAuto");
            this.chckAuto.Name = "chckAuto";
            this.chckAuto.UseVisualStyleBackColor = true;
            this.chckAuto.CheckedChanged += new System.EventHandler(this.chckAuto_CheckedChanged);
            // 
            // chckOverwriteSetting
            // 
            resources.ApplyResources(this.chckOverwriteSetting, "chckOverwriteSetting");
            this.chckOverwriteSetting.Name = "chckOverwriteSetting";
            this.chckOverwriteSetting.UseVisualStyleBackColor = true;
            // 
            // labelSubAddress
            // 
            resources.ApplyResources(this.labelSubAddress, "labelSubAddress");
            this.labelSubAddress.Name = "labelSubAddress";
            // 
            // tbSubAddress
            // 
            resources.ApplyResources(this.tbSubAddress, "tbSubAddress");
            this.tbSubAddress.Name = "tbSubAddress";
            this.tbSubAddress.TextChanged += new System.EventHandler(this.tbSubAddress_TextChanged);
            this.tbSubAddress.Leave += new System.EventHandler(this.tbSubAddress_Leave);
            this.tbSubAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSubAddress_KeyPress);
            // 
            // cmbOwnerSetting
            // 
            resources.ApplyResources(this.cmbOwnerSetting, "cmbOwnerSetting");
            this.cmbOwnerSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOwnerSetting.FormattingEnabled = true;
            this.cmbOwnerSetting.Name = "cmbOwnerSetting";
            this.cmbOwnerSetting.SelectedIndexChanged += new System.EventHandler(this.cmbOwnerSetting_SelectedIndexChanged);
            // 
            // labelOwnerSetting
            // 
            resources.ApplyResources(this.labelOwnerSetting, "labelOwnerSetting");
            this.labelOwnerSetting.Name = "labelOwnerSetting";
            // 
            // chckDeleteAfterPrint
            // 
            resources.ApplyResources(this.chckDeleteAfterPrint, "chckDeleteAfterPrint");
            this.chckDeleteAfterPrint.Name = "chckDeleteAfterPrint";
            this.chckDeleteAfterPrint.UseVisualStyleBackColor = true;
            // 
            // UpdateBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chckDeleteAfterPrint);
            this.Controls.Add(this.cmbOwnerSetting);
            this.Controls.Add(this.labelOwnerSetting);
            this.Controls.Add(this.chckOverwriteSetting);
            this.Controls.Add(this.chckShared);
            this.Controls.Add(this.chckAuto);
            this.Controls.Add(this.tbNewPassword);
            this.Controls.Add(this.labelNewPassword);
            this.Controls.Add(this.labelActualType);
            this.Controls.Add(this.tbConfirmPassword);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.nmbrAutoFileDeletion);
            this.Controls.Add(this.chckAutoDelete);
            this.Controls.Add(this.nmbrUsageRestriction);
            this.Controls.Add(this.chckUsage);
            this.Controls.Add(this.cmbOwner);
            this.Controls.Add(this.labelOwner);
            this.Controls.Add(this.nmbrBoxNumber);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbSubAddress);
            this.Controls.Add(this.labelSubAddress);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.nmbrAutoFileDeletion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbrUsageRestriction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbrBoxNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox tbConfirmPassword;
		private System.Windows.Forms.Label labelConfirmPassword;
		private System.Windows.Forms.NumericUpDown nmbrAutoFileDeletion;
		private System.Windows.Forms.CheckBox chckAutoDelete;
		private System.Windows.Forms.NumericUpDown nmbrUsageRestriction;
		private System.Windows.Forms.CheckBox chckUsage;
		private System.Windows.Forms.ComboBox cmbOwner;
		private System.Windows.Forms.Label labelOwner;
		private System.Windows.Forms.NumericUpDown nmbrBoxNumber;
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label labelActualType;
		private System.Windows.Forms.Label labelNewPassword;
		private System.Windows.Forms.TextBox tbNewPassword;
		private System.Windows.Forms.CheckBox chckShared;
		private System.Windows.Forms.CheckBox chckAuto;
		private System.Windows.Forms.CheckBox chckOverwriteSetting;
		private System.Windows.Forms.Label labelSubAddress;
		private System.Windows.Forms.TextBox tbSubAddress;
		private System.Windows.Forms.ComboBox cmbOwnerSetting;
		private System.Windows.Forms.Label labelOwnerSetting;
        private System.Windows.Forms.CheckBox chckDeleteAfterPrint;
	}
}
