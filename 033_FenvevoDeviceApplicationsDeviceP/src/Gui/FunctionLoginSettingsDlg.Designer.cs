namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
	partial class FunctionLoginSettingsDlg
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionLoginSettingsDlg));
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.flpContent = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlDefUserName = new System.Windows.Forms.Panel();
			this.tbDefUserName = new System.Windows.Forms.TextBox();
			this.lblDefUserName = new System.Windows.Forms.Label();
			this.pnlDefUserNameFurigana = new System.Windows.Forms.Panel();
			this.tbDefUserNameFurigana = new System.Windows.Forms.TextBox();
			this.lblDefUserNameFurigana = new System.Windows.Forms.Label();
			this.pnlAccountCode = new System.Windows.Forms.Panel();
			this.textAccountCode = new System.Windows.Forms.TextBox();
			this.nudAccountCode = new System.Windows.Forms.NumericUpDown();
			this.lblAccountCode = new System.Windows.Forms.Label();
			this.pnlPrintRestriction = new System.Windows.Forms.Panel();
			this.rbPrintRestrictionProhibit = new System.Windows.Forms.RadioButton();
			this.rbPrintRestrictionPermit = new System.Windows.Forms.RadioButton();
			this.lblPrintRestriction = new System.Windows.Forms.Label();
			this.pnlPrintRestrictionClr = new System.Windows.Forms.Panel();
			this.rbPrintRestrictionClrProhibit = new System.Windows.Forms.RadioButton();
			this.rbPrintRestrictionClrPermit = new System.Windows.Forms.RadioButton();
			this.lblPrintRestrictionClr = new System.Windows.Forms.Label();
			this.pnlCopyRestriction = new System.Windows.Forms.Panel();
			this.rbCopyRestrictionProhibit = new System.Windows.Forms.RadioButton();
			this.rbCopyRestrictionPermit = new System.Windows.Forms.RadioButton();
			this.lblCopyRestriction = new System.Windows.Forms.Label();
			this.pnlCopyRestrictionClr = new System.Windows.Forms.Panel();
			this.rbCopyRestrictionClrProhibit = new System.Windows.Forms.RadioButton();
			this.rbCopyRestrictionClrPermit = new System.Windows.Forms.RadioButton();
			this.lblCopyRestrictonClr = new System.Windows.Forms.Label();
			this.pnlCopyRestrictionFullColor = new System.Windows.Forms.Panel();
			this.rbCopyRestrictionFClrProhibit = new System.Windows.Forms.RadioButton();
			this.rbCopyRestrictionFClrPermit = new System.Windows.Forms.RadioButton();
			this.lblCopyRestrictionFullColor = new System.Windows.Forms.Label();
			this.pnlFaxtTX = new System.Windows.Forms.Panel();
			this.rbFaxTXProhibit = new System.Windows.Forms.RadioButton();
			this.rbFaxTXPermit = new System.Windows.Forms.RadioButton();
			this.lblFaxTX = new System.Windows.Forms.Label();
			this.pnlSendRestriction = new System.Windows.Forms.Panel();
			this.rbSendRestrictionProhibit = new System.Windows.Forms.RadioButton();
			this.rbSendRestrictionPermit = new System.Windows.Forms.RadioButton();
			this.lblSendRestriction = new System.Windows.Forms.Label();
			this.pnlStoringRestInBox = new System.Windows.Forms.Panel();
			this.rbStoreRestInBoxProhibit = new System.Windows.Forms.RadioButton();
			this.rbStoreRestInBoxPermit = new System.Windows.Forms.RadioButton();
			this.lblStoringRestInBox = new System.Windows.Forms.Label();
			this.pnlStoringRestInMem = new System.Windows.Forms.Panel();
			this.rbStoringRestInMemProhibit = new System.Windows.Forms.RadioButton();
			this.rbStoringRestInMemPermit = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panelDuplex = new System.Windows.Forms.Panel();
			this.cmbCopyPrintRestrictionDuplex = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panelCombine = new System.Windows.Forms.Panel();
			this.cmbCopyPrintRestrictionCombine = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panelEcoPrint = new System.Windows.Forms.Panel();
			this.cmbCopyPrintRestrictionEcoPrint = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlButtons.SuspendLayout();
			this.flpContent.SuspendLayout();
			this.pnlDefUserName.SuspendLayout();
			this.pnlDefUserNameFurigana.SuspendLayout();
			this.pnlAccountCode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAccountCode)).BeginInit();
			this.pnlPrintRestriction.SuspendLayout();
			this.pnlPrintRestrictionClr.SuspendLayout();
			this.pnlCopyRestriction.SuspendLayout();
			this.pnlCopyRestrictionClr.SuspendLayout();
			this.pnlCopyRestrictionFullColor.SuspendLayout();
			this.pnlFaxtTX.SuspendLayout();
			this.pnlSendRestriction.SuspendLayout();
			this.pnlStoringRestInBox.SuspendLayout();
			this.pnlStoringRestInMem.SuspendLayout();
			this.panelDuplex.SuspendLayout();
			this.panelCombine.SuspendLayout();
			this.panelEcoPrint.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOk);
			this.pnlButtons.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			this.pnlButtons.Name = "pnlButtons";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// flpContent
			// 
			resources.ApplyResources(this.flpContent, "flpContent");
			this.flpContent.BackColor = System.Drawing.Color.White;
			this.flpContent.Controls.Add(this.pnlDefUserName);
			this.flpContent.Controls.Add(this.pnlDefUserNameFurigana);
			this.flpContent.Controls.Add(this.pnlAccountCode);
			this.flpContent.Controls.Add(this.pnlPrintRestriction);
			this.flpContent.Controls.Add(this.pnlPrintRestrictionClr);
			this.flpContent.Controls.Add(this.pnlCopyRestriction);
			this.flpContent.Controls.Add(this.pnlCopyRestrictionClr);
			this.flpContent.Controls.Add(this.pnlCopyRestrictionFullColor);
			this.flpContent.Controls.Add(this.pnlFaxtTX);
			this.flpContent.Controls.Add(this.pnlSendRestriction);
			this.flpContent.Controls.Add(this.pnlStoringRestInBox);
			this.flpContent.Controls.Add(this.pnlStoringRestInMem);
			this.flpContent.Controls.Add(this.panelDuplex);
			this.flpContent.Controls.Add(this.panelCombine);
			this.flpContent.Controls.Add(this.panelEcoPrint);
			this.flpContent.Name = "flpContent";
			// 
			// pnlDefUserName
			// 
			this.pnlDefUserName.Controls.Add(this.tbDefUserName);
			this.pnlDefUserName.Controls.Add(this.lblDefUserName);
			resources.ApplyResources(this.pnlDefUserName, "pnlDefUserName");
			this.pnlDefUserName.Name = "pnlDefUserName";
			// 
			// tbDefUserName
			// 
			resources.ApplyResources(this.tbDefUserName, "tbDefUserName");
			this.tbDefUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbDefUserName.Name = "tbDefUserName";
			// 
			// lblDefUserName
			// 
			resources.ApplyResources(this.lblDefUserName, "lblDefUserName");
			this.lblDefUserName.Name = "lblDefUserName";
			// 
			// pnlDefUserNameFurigana
			// 
			this.pnlDefUserNameFurigana.Controls.Add(this.tbDefUserNameFurigana);
			this.pnlDefUserNameFurigana.Controls.Add(this.lblDefUserNameFurigana);
			resources.ApplyResources(this.pnlDefUserNameFurigana, "pnlDefUserNameFurigana");
			this.pnlDefUserNameFurigana.Name = "pnlDefUserNameFurigana";
			// 
			// tbDefUserNameFurigana
			// 
			resources.ApplyResources(this.tbDefUserNameFurigana, "tbDefUserNameFurigana");
			this.tbDefUserNameFurigana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbDefUserNameFurigana.Name = "tbDefUserNameFurigana";
			// 
			// lblDefUserNameFurigana
			// 
			resources.ApplyResources(this.lblDefUserNameFurigana, "lblDefUserNameFurigana");
			this.lblDefUserNameFurigana.Name = "lblDefUserNameFurigana";
			// 
			// pnlAccountCode
			// 
			this.pnlAccountCode.Controls.Add(this.textAccountCode);
			this.pnlAccountCode.Controls.Add(this.nudAccountCode);
			this.pnlAccountCode.Controls.Add(this.lblAccountCode);
			resources.ApplyResources(this.pnlAccountCode, "pnlAccountCode");
			this.pnlAccountCode.Name = "pnlAccountCode";
			// 
			// textAccountCode
			// 
			resources.ApplyResources(this.textAccountCode, "textAccountCode");
			this.textAccountCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textAccountCode.Name = "textAccountCode";
			this.textAccountCode.TextChanged += new System.EventHandler(this.textAccountCode_TextChanged);
			this.textAccountCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textAccountCode_KeyPress);
			// 
			// nudAccountCode
			// 
			resources.ApplyResources(this.nudAccountCode, "nudAccountCode");
			this.nudAccountCode.Maximum = new decimal(new int[] {
			100000000,
			0,
			0,
			0});
			this.nudAccountCode.Name = "nudAccountCode";
			this.nudAccountCode.Value = new decimal(new int[] {
			100000000,
			0,
			0,
			0});
			// 
			// lblAccountCode
			// 
			resources.ApplyResources(this.lblAccountCode, "lblAccountCode");
			this.lblAccountCode.Name = "lblAccountCode";
			// 
			// pnlPrintRestriction
			// 
			this.pnlPrintRestriction.Controls.Add(this.rbPrintRestrictionProhibit);
			this.pnlPrintRestriction.Controls.Add(this.rbPrintRestrictionPermit);
			this.pnlPrintRestriction.Controls.Add(this.lblPrintRestriction);
			resources.ApplyResources(this.pnlPrintRestriction, "pnlPrintRestriction");
			this.pnlPrintRestriction.Name = "pnlPrintRestriction";
			// 
			// rbPrintRestrictionProhibit
			// 
			resources.ApplyResources(this.rbPrintRestrictionProhibit, "rbPrintRestrictionProhibit");
			this.rbPrintRestrictionProhibit.Name = "rbPrintRestrictionProhibit";
			this.rbPrintRestrictionProhibit.Tag = "Prohibit";
			this.rbPrintRestrictionProhibit.UseVisualStyleBackColor = true;
			// 
			// rbPrintRestrictionPermit
			// 
			resources.ApplyResources(this.rbPrintRestrictionPermit, "rbPrintRestrictionPermit");
			this.rbPrintRestrictionPermit.Name = "rbPrintRestrictionPermit";
			this.rbPrintRestrictionPermit.Tag = "Permit";
			this.rbPrintRestrictionPermit.UseVisualStyleBackColor = true;
			// 
			// lblPrintRestriction
			// 
			resources.ApplyResources(this.lblPrintRestriction, "lblPrintRestriction");
			this.lblPrintRestriction.Name = "lblPrintRestriction";
			// 
			// pnlPrintRestrictionClr
			// 
			this.pnlPrintRestrictionClr.Controls.Add(this.rbPrintRestrictionClrProhibit);
			this.pnlPrintRestrictionClr.Controls.Add(this.rbPrintRestrictionClrPermit);
			this.pnlPrintRestrictionClr.Controls.Add(this.lblPrintRestrictionClr);
			resources.ApplyResources(this.pnlPrintRestrictionClr, "pnlPrintRestrictionClr");
			this.pnlPrintRestrictionClr.Name = "pnlPrintRestrictionClr";
			// 
			// rbPrintRestrictionClrProhibit
			// 
			resources.ApplyResources(this.rbPrintRestrictionClrProhibit, "rbPrintRestrictionClrProhibit");
			this.rbPrintRestrictionClrProhibit.Name = "rbPrintRestrictionClrProhibit";
			this.rbPrintRestrictionClrProhibit.Tag = "Prohibit";
			this.rbPrintRestrictionClrProhibit.UseVisualStyleBackColor = true;
			// 
			// rbPrintRestrictionClrPermit
			// 
			resources.ApplyResources(this.rbPrintRestrictionClrPermit, "rbPrintRestrictionClrPermit");
			this.rbPrintRestrictionClrPermit.Name = "rbPrintRestrictionClrPermit";
			this.rbPrintRestrictionClrPermit.Tag = "Permit";
			this.rbPrintRestrictionClrPermit.UseVisualStyleBackColor = true;
			// 
			// lblPrintRestrictionClr
			// 
			resources.ApplyResources(this.lblPrintRestrictionClr, "lblPrintRestrictionClr");
			this.lblPrintRestrictionClr.Name = "lblPrintRestrictionClr";
			// 
			// pnlCopyRestriction
			// 
			this.pnlCopyRestriction.Controls.Add(this.rbCopyRestrictionProhibit);
			this.pnlCopyRestriction.Controls.Add(this.rbCopyRestrictionPermit);
			this.pnlCopyRestriction.Controls.Add(this.lblCopyRestriction);
			resources.ApplyResources(this.pnlCopyRestriction, "pnlCopyRestriction");
			this.pnlCopyRestriction.Name = "pnlCopyRestriction";
			// 
			// rbCopyRestrictionProhibit
			// 
			resources.ApplyResources(this.rbCopyRestrictionProhibit, "rbCopyRestrictionProhibit");
			this.rbCopyRestrictionProhibit.Name = "rbCopyRestrictionProhibit";
			this.rbCopyRestrictionProhibit.Tag = "Prohibit";
			this.rbCopyRestrictionProhibit.UseVisualStyleBackColor = true;
			// 
			// rbCopyRestrictionPermit
			// 
			resources.ApplyResources(this.rbCopyRestrictionPermit, "rbCopyRestrictionPermit");
			this.rbCopyRestrictionPermit.Name = "rbCopyRestrictionPermit";
			this.rbCopyRestrictionPermit.Tag = "Permit";
			this.rbCopyRestrictionPermit.UseVisualStyleBackColor = true;
			// 
			// lblCopyRestriction
			// 
			resources.ApplyResources(this.lblCopyRestriction, "lblCopyRestriction");
			this.lblCopyRestriction.Name = "lblCopyRestriction";
			// 
			// pnlCopyRestrictionClr
			// 
			this.pnlCopyRestrictionClr.Controls.Add(this.rbCopyRestrictionClrProhibit);
			this.pnlCopyRestrictionClr.Controls.Add(this.rbCopyRestrictionClrPermit);
			this.pnlCopyRestrictionClr.Controls.Add(this.lblCopyRestrictonClr);
			resources.ApplyResources(this.pnlCopyRestrictionClr, "pnlCopyRestrictionClr");
			this.pnlCopyRestrictionClr.Name = "pnlCopyRestrictionClr";
			// 
			// rbCopyRestrictionClrProhibit
			// 
			resources.ApplyResources(this.rbCopyRestrictionClrProhibit, "rbCopyRestrictionClrProhibit");
			this.rbCopyRestrictionClrProhibit.Name = "rbCopyRestrictionClrProhibit";
			this.rbCopyRestrictionClrProhibit.Tag = "Prohibit";
			this.rbCopyRestrictionClrProhibit.UseVisualStyleBackColor = true;
			// 
			// rbCopyRestrictionClrPermit
			// 
			resources.ApplyResources(this.rbCopyRestrictionClrPermit, "rbCopyRestrictionClrPermit");
			this.rbCopyRestrictionClrPermit.Name = "rbCopyRestrictionClrPermit";
			this.rbCopyRestrictionClrPermit.Tag = "Permit";
			this.rbCopyRestrictionClrPermit.UseVisualStyleBackColor = true;
			// 
			// lblCopyRestrictonClr
			// 
			resources.ApplyResources(this.lblCopyRestrictonClr, "lblCopyRestrictonClr");
			this.lblCopyRestrictonClr.Name = "lblCopyRestrictonClr";
			// 
			// pnlCopyRestrictionFullColor
			// 
			this.pnlCopyRestrictionFullColor.Controls.Add(this.rbCopyRestrictionFClrProhibit);
			this.pnlCopyRestrictionFullColor.Controls.Add(this.rbCopyRestrictionFClrPermit);
			this.pnlCopyRestrictionFullColor.Controls.Add(this.lblCopyRestrictionFullColor);
			resources.ApplyResources(this.pnlCopyRestrictionFullColor, "pnlCopyRestrictionFullColor");
			this.pnlCopyRestrictionFullColor.Name = "pnlCopyRestrictionFullColor";
			// 
			// rbCopyRestrictionFClrProhibit
			// 
			resources.ApplyResources(this.rbCopyRestrictionFClrProhibit, "rbCopyRestrictionFClrProhibit");
			this.rbCopyRestrictionFClrProhibit.Name = "rbCopyRestrictionFClrProhibit";
			this.rbCopyRestrictionFClrProhibit.Tag = "Prohibit";
			this.rbCopyRestrictionFClrProhibit.UseVisualStyleBackColor = true;
			// 
			// rbCopyRestrictionFClrPermit
			// 
			resources.ApplyResources(this.rbCopyRestrictionFClrPermit, "rbCopyRestrictionFClrPermit");
			this.rbCopyRestrictionFClrPermit.Name = "rbCopyRestrictionFClrPermit";
			this.rbCopyRestrictionFClrPermit.Tag = "Permit";
			this.rbCopyRestrictionFClrPermit.UseVisualStyleBackColor = true;
			// 
			// lblCopyRestrictionFullColor
			// 
			resources.ApplyResources(this.lblCopyRestrictionFullColor, "lblCopyRestrictionFullColor");
			this.lblCopyRestrictionFullColor.Name = "lblCopyRestrictionFullColor";
			// 
			// pnlFaxtTX
			// 
			this.pnlFaxtTX.Controls.Add(this.rbFaxTXProhibit);
			this.pnlFaxtTX.Controls.Add(this.rbFaxTXPermit);
			this.pnlFaxtTX.Controls.Add(this.lblFaxTX);
			resources.ApplyResources(this.pnlFaxtTX, "pnlFaxtTX");
			this.pnlFaxtTX.Name = "pnlFaxtTX";
			// 
			// rbFaxTXProhibit
			// 
			resources.ApplyResources(this.rbFaxTXProhibit, "rbFaxTXProhibit");
			this.rbFaxTXProhibit.Name = "rbFaxTXProhibit";
			this.rbFaxTXProhibit.Tag = "Prohibit";
			this.rbFaxTXProhibit.UseVisualStyleBackColor = true;
			// 
			// rbFaxTXPermit
			// 
			resources.ApplyResources(this.rbFaxTXPermit, "rbFaxTXPermit");
			this.rbFaxTXPermit.Name = "rbFaxTXPermit";
			this.rbFaxTXPermit.Tag = "Permit";
			this.rbFaxTXPermit.UseVisualStyleBackColor = true;
			// 
			// lblFaxTX
			// 
			resources.ApplyResources(this.lblFaxTX, "lblFaxTX");
			this.lblFaxTX.Name = "lblFaxTX";
			// 
			// pnlSendRestriction
			// 
			this.pnlSendRestriction.Controls.Add(this.rbSendRestrictionProhibit);
			this.pnlSendRestriction.Controls.Add(this.rbSendRestrictionPermit);
			this.pnlSendRestriction.Controls.Add(this.lblSendRestriction);
			resources.ApplyResources(this.pnlSendRestriction, "pnlSendRestriction");
			this.pnlSendRestriction.Name = "pnlSendRestriction";
			// 
			// rbSendRestrictionProhibit
			// 
			resources.ApplyResources(this.rbSendRestrictionProhibit, "rbSendRestrictionProhibit");
			this.rbSendRestrictionProhibit.Name = "rbSendRestrictionProhibit";
			this.rbSendRestrictionProhibit.Tag = "Prohibit";
			this.rbSendRestrictionProhibit.UseVisualStyleBackColor = true;
			// 
			// rbSendRestrictionPermit
			// 
			resources.ApplyResources(this.rbSendRestrictionPermit, "rbSendRestrictionPermit");
			this.rbSendRestrictionPermit.Name = "rbSendRestrictionPermit";
			this.rbSendRestrictionPermit.Tag = "Permit";
			this.rbSendRestrictionPermit.UseVisualStyleBackColor = true;
			// 
			// lblSendRestriction
			// 
			resources.ApplyResources(this.lblSendRestriction, "lblSendRestriction");
			this.lblSendRestriction.Name = "lblSendRestriction";
			// 
			// pnlStoringRestInBox
			// 
			this.pnlStoringRestInBox.Controls.Add(this.rbStoreRestInBoxProhibit);
			this.pnlStoringRestInBox.Controls.Add(this.rbStoreRestInBoxPermit);
			this.pnlStoringRestInBox.Controls.Add(this.lblStoringRestInBox);
			resources.ApplyResources(this.pnlStoringRestInBox, "pnlStoringRestInBox");
			this.pnlStoringRestInBox.Name = "pnlStoringRestInBox";
			// 
			// rbStoreRestInBoxProhibit
			// 
			resources.ApplyResources(this.rbStoreRestInBoxProhibit, "rbStoreRestInBoxProhibit");
			this.rbStoreRestInBoxProhibit.Name = "rbStoreRestInBoxProhibit";
			this.rbStoreRestInBoxProhibit.Tag = "Prohibit";
			this.rbStoreRestInBoxProhibit.UseVisualStyleBackColor = true;
			// 
			// rbStoreRestInBoxPermit
			// 
			resources.ApplyResources(this.rbStoreRestInBoxPermit, "rbStoreRestInBoxPermit");
			this.rbStoreRestInBoxPermit.Name = "rbStoreRestInBoxPermit";
			this.rbStoreRestInBoxPermit.Tag = "Permit";
			this.rbStoreRestInBoxPermit.UseVisualStyleBackColor = true;
			// 
			// lblStoringRestInBox
			// 
			resources.ApplyResources(this.lblStoringRestInBox, "lblStoringRestInBox");
			this.lblStoringRestInBox.Name = "lblStoringRestInBox";
			// 
			// pnlStoringRestInMem
			// 
			this.pnlStoringRestInMem.Controls.Add(this.rbStoringRestInMemProhibit);
			this.pnlStoringRestInMem.Controls.Add(this.rbStoringRestInMemPermit);
			this.pnlStoringRestInMem.Controls.Add(this.label1);
			resources.ApplyResources(this.pnlStoringRestInMem, "pnlStoringRestInMem");
			this.pnlStoringRestInMem.Name = "pnlStoringRestInMem";
			// 
			// rbStoringRestInMemProhibit
			// 
			resources.ApplyResources(this.rbStoringRestInMemProhibit, "rbStoringRestInMemProhibit");
			this.rbStoringRestInMemProhibit.Name = "rbStoringRestInMemProhibit";
			this.rbStoringRestInMemProhibit.Tag = "Prohibit";
			this.rbStoringRestInMemProhibit.UseVisualStyleBackColor = true;
			// 
			// rbStoringRestInMemPermit
			// 
			resources.ApplyResources(this.rbStoringRestInMemPermit, "rbStoringRestInMemPermit");
			this.rbStoringRestInMemPermit.Name = "rbStoringRestInMemPermit";
			this.rbStoringRestInMemPermit.Tag = "Permit";
			this.rbStoringRestInMemPermit.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// panelDuplex
			// 
			this.panelDuplex.Controls.Add(this.cmbCopyPrintRestrictionDuplex);
			this.panelDuplex.Controls.Add(this.label2);
			resources.ApplyResources(this.panelDuplex, "panelDuplex");
			this.panelDuplex.Name = "panelDuplex";
			// 
			// cmbCopyPrintRestrictionDuplex
			// 
			resources.ApplyResources(this.cmbCopyPrintRestrictionDuplex, "cmbCopyPrintRestrictionDuplex");
			this.cmbCopyPrintRestrictionDuplex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCopyPrintRestrictionDuplex.FormattingEnabled = true;
			this.cmbCopyPrintRestrictionDuplex.Name = "cmbCopyPrintRestrictionDuplex";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panelCombine
			// 
			this.panelCombine.Controls.Add(this.cmbCopyPrintRestrictionCombine);
			this.panelCombine.Controls.Add(this.label3);
			resources.ApplyResources(this.panelCombine, "panelCombine");
			this.panelCombine.Name = "panelCombine";
			// 
			// cmbCopyPrintRestrictionCombine
			// 
			resources.ApplyResources(this.cmbCopyPrintRestrictionCombine, "cmbCopyPrintRestrictionCombine");
			this.cmbCopyPrintRestrictionCombine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCopyPrintRestrictionCombine.FormattingEnabled = true;
			this.cmbCopyPrintRestrictionCombine.Name = "cmbCopyPrintRestrictionCombine";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// panelEcoPrint
			// 
			this.panelEcoPrint.Controls.Add(this.cmbCopyPrintRestrictionEcoPrint);
			this.panelEcoPrint.Controls.Add(this.label4);
			resources.ApplyResources(this.panelEcoPrint, "panelEcoPrint");
			this.panelEcoPrint.Name = "panelEcoPrint";
			// 
			// cmbCopyPrintRestrictionEcoPrint
			// 
			resources.ApplyResources(this.cmbCopyPrintRestrictionEcoPrint, "cmbCopyPrintRestrictionEcoPrint");
			this.cmbCopyPrintRestrictionEcoPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCopyPrintRestrictionEcoPrint.FormattingEnabled = true;
			this.cmbCopyPrintRestrictionEcoPrint.Name = "cmbCopyPrintRestrictionEcoPrint";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// FunctionLoginSettingsDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.flpContent);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FunctionLoginSettingsDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.pnlButtons.ResumeLayout(false);
			this.flpContent.ResumeLayout(false);
			this.pnlDefUserName.ResumeLayout(false);
			this.pnlDefUserName.PerformLayout();
			this.pnlDefUserNameFurigana.ResumeLayout(false);
			this.pnlDefUserNameFurigana.PerformLayout();
			this.pnlAccountCode.ResumeLayout(false);
			this.pnlAccountCode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAccountCode)).EndInit();
			this.pnlPrintRestriction.ResumeLayout(false);
			this.pnlPrintRestriction.PerformLayout();
			this.pnlPrintRestrictionClr.ResumeLayout(false);
			this.pnlPrintRestrictionClr.PerformLayout();
			this.pnlCopyRestriction.ResumeLayout(false);
			this.pnlCopyRestriction.PerformLayout();
			this.pnlCopyRestrictionClr.ResumeLayout(false);
			this.pnlCopyRestrictionClr.PerformLayout();
			this.pnlCopyRestrictionFullColor.ResumeLayout(false);
			this.pnlCopyRestrictionFullColor.PerformLayout();
			this.pnlFaxtTX.ResumeLayout(false);
			this.pnlFaxtTX.PerformLayout();
			this.pnlSendRestriction.ResumeLayout(false);
			this.pnlSendRestriction.PerformLayout();
			this.pnlStoringRestInBox.ResumeLayout(false);
			this.pnlStoringRestInBox.PerformLayout();
			this.pnlStoringRestInMem.ResumeLayout(false);
			this.pnlStoringRestInMem.PerformLayout();
			this.panelDuplex.ResumeLayout(false);
			this.panelDuplex.PerformLayout();
			this.panelCombine.ResumeLayout(false);
			this.panelCombine.PerformLayout();
			this.panelEcoPrint.ResumeLayout(false);
			this.panelEcoPrint.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.FlowLayoutPanel flpContent;
		private System.Windows.Forms.Panel pnlDefUserName;
		private System.Windows.Forms.TextBox tbDefUserName;
		private System.Windows.Forms.Label lblDefUserName;
		private System.Windows.Forms.Panel pnlDefUserNameFurigana;
		private System.Windows.Forms.TextBox tbDefUserNameFurigana;
		private System.Windows.Forms.Label lblDefUserNameFurigana;
		private System.Windows.Forms.Panel pnlPrintRestriction;
		private System.Windows.Forms.Label lblPrintRestriction;
		private System.Windows.Forms.RadioButton rbPrintRestrictionProhibit;
		private System.Windows.Forms.RadioButton rbPrintRestrictionPermit;
		private System.Windows.Forms.Panel pnlPrintRestrictionClr;
		private System.Windows.Forms.RadioButton rbPrintRestrictionClrProhibit;
		private System.Windows.Forms.RadioButton rbPrintRestrictionClrPermit;
		private System.Windows.Forms.Label lblPrintRestrictionClr;
		private System.Windows.Forms.Panel pnlCopyRestriction;
		private System.Windows.Forms.RadioButton rbCopyRestrictionProhibit;
		private System.Windows.Forms.RadioButton rbCopyRestrictionPermit;
		private System.Windows.Forms.Label lblCopyRestriction;
		private System.Windows.Forms.Panel pnlCopyRestrictionClr;
		private System.Windows.Forms.RadioButton rbCopyRestrictionClrProhibit;
		private System.Windows.Forms.RadioButton rbCopyRestrictionClrPermit;
		private System.Windows.Forms.Label lblCopyRestrictonClr;
		private System.Windows.Forms.Panel pnlCopyRestrictionFullColor;
		private System.Windows.Forms.RadioButton rbCopyRestrictionFClrProhibit;
		private System.Windows.Forms.RadioButton rbCopyRestrictionFClrPermit;
		private System.Windows.Forms.Label lblCopyRestrictionFullColor;
		private System.Windows.Forms.Panel pnlFaxtTX;
		private System.Windows.Forms.RadioButton rbFaxTXProhibit;
		private System.Windows.Forms.RadioButton rbFaxTXPermit;
		private System.Windows.Forms.Label lblFaxTX;
		private System.Windows.Forms.Panel pnlSendRestriction;
		private System.Windows.Forms.RadioButton rbSendRestrictionProhibit;
		private System.Windows.Forms.RadioButton rbSendRestrictionPermit;
		private System.Windows.Forms.Label lblSendRestriction;
		private System.Windows.Forms.Panel pnlStoringRestInBox;
		private System.Windows.Forms.RadioButton rbStoreRestInBoxProhibit;
		private System.Windows.Forms.RadioButton rbStoreRestInBoxPermit;
		private System.Windows.Forms.Label lblStoringRestInBox;
		private System.Windows.Forms.Panel pnlStoringRestInMem;
		private System.Windows.Forms.RadioButton rbStoringRestInMemProhibit;
		private System.Windows.Forms.RadioButton rbStoringRestInMemPermit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlAccountCode;
		private System.Windows.Forms.NumericUpDown nudAccountCode;
		private System.Windows.Forms.Label lblAccountCode;
		private System.Windows.Forms.Panel panelDuplex;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelCombine;
		private System.Windows.Forms.ComboBox cmbCopyPrintRestrictionCombine;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panelEcoPrint;
		private System.Windows.Forms.ComboBox cmbCopyPrintRestrictionEcoPrint;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbCopyPrintRestrictionDuplex;
		private System.Windows.Forms.TextBox textAccountCode;
	}
}
