namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class BasicSection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSize = new System.Windows.Forms.Panel();
            this.tbSize = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.pnlZoom = new System.Windows.Forms.Panel();
            this.cmbZoom = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblZoom = new System.Windows.Forms.Label();
            this.pnlExsposure = new System.Windows.Forms.Panel();
            this.cmbExsposure = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblExsposure = new System.Windows.Forms.Label();
            this.pnlScanColor = new System.Windows.Forms.Panel();
            this.cmbScanColor = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblScanColor = new System.Windows.Forms.Label();
            this.pnlColorSendStore = new System.Windows.Forms.Panel();
            this.cmbColorSelectionSendStore = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlColorCopy = new System.Windows.Forms.Panel();
            this.cmbColorSelectionCopy = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlQuality = new System.Windows.Forms.Panel();
            this.cmbQuality = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblQuality = new System.Windows.Forms.Label();
            this.pnlOriginalImageCopy = new System.Windows.Forms.Panel();
            this.cmbOriginalImageCopy = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblOriginalImageCopy = new System.Windows.Forms.Label();
            this.pnlOriginalImageSendStore = new System.Windows.Forms.Panel();
            this.cmbOriginalImageSendStore = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblOriginalImageSendStore = new System.Windows.Forms.Label();
            this.pnlResolution = new System.Windows.Forms.Panel();
            this.cmbResolution = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblResolution = new System.Windows.Forms.Label();
            this.pnlFaxResolution = new System.Windows.Forms.Panel();
            this.cmbFaxResolution = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlFormat = new System.Windows.Forms.Panel();
            this.cmbFormat = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFormat = new System.Windows.Forms.Label();
            this.pnlPdfA = new System.Windows.Forms.Panel();
            this.cmbPdfA = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblPdfA = new System.Windows.Forms.Label();
            this.panelFileSeparation = new System.Windows.Forms.Panel();
            this.comboBoxFileSeparation = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelFileSeparation = new System.Windows.Forms.Label();
            this.pnlImageQuality = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.trackQuality = new System.Windows.Forms.TrackBar();
            this.pnlHcpdfImage = new System.Windows.Forms.Panel();
            this.comboBox4 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlHcpdfMode = new System.Windows.Forms.Panel();
            this.cbHcpdfMode = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblHcpdfMode = new System.Windows.Forms.Label();
            this.pnlOCRTextRecognition = new System.Windows.Forms.Panel();
            this.ocrTextRecOFF = new System.Windows.Forms.RadioButton();
            this.ocrTextRecON = new System.Windows.Forms.RadioButton();
            this.lblOCRTextRecognition = new System.Windows.Forms.Label();
            this.pnlOcrLang = new System.Windows.Forms.Panel();
            this.cbOcrLang = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblOcrLang = new System.Windows.Forms.Label();
            this.pnlRecognitionAct = new System.Windows.Forms.Panel();
            this.cmbRecognitionAct = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblRecognitionAct = new System.Windows.Forms.Label();
            this.pnlAutoImageRotation = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.lblAutoImageRotation = new System.Windows.Forms.Label();
            this.pnlAutoImageRotationCopy = new System.Windows.Forms.Panel();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.lblAutoImageRotationCopy = new System.Windows.Forms.Label();
            this.pnlFileName = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlAditionalInfo = new System.Windows.Forms.Panel();
            this.comboBox6 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlOrientation = new System.Windows.Forms.Panel();
            this.cmbOrientation = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lbl = new System.Windows.Forms.Label();
            this.pnlPreventBleedThrough = new System.Windows.Forms.Panel();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlPreventBleedCopy = new System.Windows.Forms.Panel();
            this.rdbBleedCopyOff = new System.Windows.Forms.RadioButton();
            this.rdbBleedCopyOn = new System.Windows.Forms.RadioButton();
            this.lblPreventBleedCopy = new System.Windows.Forms.Label();
            this.pnlPreventBleedSendStore = new System.Windows.Forms.Panel();
            this.rdbBleedSendStoreOff = new System.Windows.Forms.RadioButton();
            this.rdbBleedSendStoreOn = new System.Windows.Forms.RadioButton();
            this.lblPreventBleedSendStore = new System.Windows.Forms.Label();
            this.pnlBackgroundDensityAdj = new System.Windows.Forms.Panel();
            this.cmbBackgroundDensityAdj = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblBackgroundDensityAdj = new System.Windows.Forms.Label();
            this.pnlBackgroundDensityAdjSendStore = new System.Windows.Forms.Panel();
            this.cmbBackgroundDensityAdjSendStore = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlBackgroundDensityAdjCopy = new System.Windows.Forms.Panel();
            this.cmbBackgroundDensityAdjCopy = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlContiniousScan = new System.Windows.Forms.Panel();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.lblContiniousScan = new System.Windows.Forms.Label();
            this.pnlContiniousScanFax = new System.Windows.Forms.Panel();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.lblContiniousScanFax = new System.Windows.Forms.Label();
            this.pnlSkipBlankOrg = new System.Windows.Forms.Panel();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.lblSkipBlankOrg = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlSize.SuspendLayout();
            this.pnlZoom.SuspendLayout();
            this.pnlExsposure.SuspendLayout();
            this.pnlScanColor.SuspendLayout();
            this.pnlColorSendStore.SuspendLayout();
            this.pnlColorCopy.SuspendLayout();
            this.pnlQuality.SuspendLayout();
            this.pnlOriginalImageCopy.SuspendLayout();
            this.pnlOriginalImageSendStore.SuspendLayout();
            this.pnlResolution.SuspendLayout();
            this.pnlFaxResolution.SuspendLayout();
            this.pnlFormat.SuspendLayout();
            this.pnlPdfA.SuspendLayout();
            this.panelFileSeparation.SuspendLayout();
            this.pnlImageQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackQuality)).BeginInit();
            this.pnlHcpdfImage.SuspendLayout();
            this.pnlHcpdfMode.SuspendLayout();
            this.pnlOCRTextRecognition.SuspendLayout();
            this.pnlOcrLang.SuspendLayout();
            this.pnlRecognitionAct.SuspendLayout();
            this.pnlAutoImageRotation.SuspendLayout();
            this.pnlAutoImageRotationCopy.SuspendLayout();
            this.pnlFileName.SuspendLayout();
            this.pnlAditionalInfo.SuspendLayout();
            this.pnlOrientation.SuspendLayout();
            this.pnlPreventBleedThrough.SuspendLayout();
            this.pnlPreventBleedCopy.SuspendLayout();
            this.pnlPreventBleedSendStore.SuspendLayout();
            this.pnlBackgroundDensityAdj.SuspendLayout();
            this.pnlBackgroundDensityAdjSendStore.SuspendLayout();
            this.pnlBackgroundDensityAdjCopy.SuspendLayout();
            this.pnlContiniousScan.SuspendLayout();
            this.pnlContiniousScanFax.SuspendLayout();
            this.pnlSkipBlankOrg.SuspendLayout();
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
            this.cpnlSection.Paint += new System.Windows.Forms.PaintEventHandler(this.cpnlSection_Paint);
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlSize);
            this.flowPanel.Controls.Add(this.pnlZoom);
            this.flowPanel.Controls.Add(this.pnlExsposure);
            this.flowPanel.Controls.Add(this.pnlScanColor);
            this.flowPanel.Controls.Add(this.pnlColorSendStore);
            this.flowPanel.Controls.Add(this.pnlColorCopy);
            this.flowPanel.Controls.Add(this.pnlQuality);
            this.flowPanel.Controls.Add(this.pnlOriginalImageCopy);
            this.flowPanel.Controls.Add(this.pnlOriginalImageSendStore);
            this.flowPanel.Controls.Add(this.pnlResolution);
            this.flowPanel.Controls.Add(this.pnlFaxResolution);
            this.flowPanel.Controls.Add(this.pnlFormat);
            this.flowPanel.Controls.Add(this.pnlPdfA);
            this.flowPanel.Controls.Add(this.panelFileSeparation);
            this.flowPanel.Controls.Add(this.pnlImageQuality);
            this.flowPanel.Controls.Add(this.pnlHcpdfImage);
            this.flowPanel.Controls.Add(this.pnlHcpdfMode);
            this.flowPanel.Controls.Add(this.pnlOCRTextRecognition);
            this.flowPanel.Controls.Add(this.pnlOcrLang);
            this.flowPanel.Controls.Add(this.pnlRecognitionAct);
            this.flowPanel.Controls.Add(this.pnlAutoImageRotation);
            this.flowPanel.Controls.Add(this.pnlAutoImageRotationCopy);
            this.flowPanel.Controls.Add(this.pnlFileName);
            this.flowPanel.Controls.Add(this.pnlAditionalInfo);
            this.flowPanel.Controls.Add(this.pnlOrientation);
            this.flowPanel.Controls.Add(this.pnlPreventBleedThrough);
            this.flowPanel.Controls.Add(this.pnlPreventBleedCopy);
            this.flowPanel.Controls.Add(this.pnlPreventBleedSendStore);
            this.flowPanel.Controls.Add(this.pnlBackgroundDensityAdj);
            this.flowPanel.Controls.Add(this.pnlBackgroundDensityAdjSendStore);
            this.flowPanel.Controls.Add(this.pnlBackgroundDensityAdjCopy);
            this.flowPanel.Controls.Add(this.pnlContiniousScan);
            this.flowPanel.Controls.Add(this.pnlContiniousScanFax);
            this.flowPanel.Controls.Add(this.pnlSkipBlankOrg);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlSize
            // 
            this.pnlSize.Controls.Add(this.tbSize);
            this.pnlSize.Controls.Add(this.lblSize);
            resources.ApplyResources(this.pnlSize, "pnlSize");
            this.pnlSize.Name = "pnlSize";
            // 
            // tbSize
            // 
            resources.ApplyResources(this.tbSize, "tbSize");
            this.tbSize.Name = "tbSize";
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // pnlZoom
            // 
            this.pnlZoom.Controls.Add(this.cmbZoom);
            this.pnlZoom.Controls.Add(this.lblZoom);
            resources.ApplyResources(this.pnlZoom, "pnlZoom");
            this.pnlZoom.Name = "pnlZoom";
            // 
            // cmbZoom
            // 
            this.cmbZoom.DataSourceExt = null;
            this.cmbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbZoom, "cmbZoom");
            this.cmbZoom.FormattingEnabled = true;
            this.cmbZoom.IsMultiSetStyle = false;
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.SelectedIndexExt = -1;
            this.cmbZoom.SelectedLSItem = null;
            this.cmbZoom.SelectedLSString = null;
            // 
            // lblZoom
            // 
            resources.ApplyResources(this.lblZoom, "lblZoom");
            this.lblZoom.Name = "lblZoom";
            // 
            // pnlExsposure
            // 
            this.pnlExsposure.Controls.Add(this.cmbExsposure);
            this.pnlExsposure.Controls.Add(this.lblExsposure);
            resources.ApplyResources(this.pnlExsposure, "pnlExsposure");
            this.pnlExsposure.Name = "pnlExsposure";
            // 
            // cmbExsposure
            // 
            this.cmbExsposure.DataSourceExt = null;
            this.cmbExsposure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbExsposure, "cmbExsposure");
            this.cmbExsposure.FormattingEnabled = true;
            this.cmbExsposure.IsMultiSetStyle = false;
            this.cmbExsposure.Name = "cmbExsposure";
            this.cmbExsposure.SelectedIndexExt = -1;
            this.cmbExsposure.SelectedLSItem = null;
            this.cmbExsposure.SelectedLSString = null;
            // 
            // lblExsposure
            // 
            resources.ApplyResources(this.lblExsposure, "lblExsposure");
            this.lblExsposure.Name = "lblExsposure";
            // 
            // pnlScanColor
            // 
            this.pnlScanColor.Controls.Add(this.cmbScanColor);
            this.pnlScanColor.Controls.Add(this.lblScanColor);
            resources.ApplyResources(this.pnlScanColor, "pnlScanColor");
            this.pnlScanColor.Name = "pnlScanColor";
            // 
            // cmbScanColor
            // 
            this.cmbScanColor.DataSourceExt = null;
            this.cmbScanColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbScanColor, "cmbScanColor");
            this.cmbScanColor.FormattingEnabled = true;
            this.cmbScanColor.IsMultiSetStyle = false;
            this.cmbScanColor.Name = "cmbScanColor";
            this.cmbScanColor.SelectedIndexExt = -1;
            this.cmbScanColor.SelectedLSItem = null;
            this.cmbScanColor.SelectedLSString = null;
            this.cmbScanColor.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblScanColor
            // 
            resources.ApplyResources(this.lblScanColor, "lblScanColor");
            this.lblScanColor.Name = "lblScanColor";
            // 
            // pnlColorSendStore
            // 
            this.pnlColorSendStore.Controls.Add(this.cmbColorSelectionSendStore);
            this.pnlColorSendStore.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlColorSendStore, "pnlColorSendStore");
            this.pnlColorSendStore.Name = "pnlColorSendStore";
            // 
            // cmbColorSelectionSendStore
            // 
            this.cmbColorSelectionSendStore.DataSourceExt = null;
            this.cmbColorSelectionSendStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbColorSelectionSendStore, "cmbColorSelectionSendStore");
            this.cmbColorSelectionSendStore.FormattingEnabled = true;
            this.cmbColorSelectionSendStore.IsMultiSetStyle = false;
            this.cmbColorSelectionSendStore.Name = "cmbColorSelectionSendStore";
            this.cmbColorSelectionSendStore.SelectedIndexExt = -1;
            this.cmbColorSelectionSendStore.SelectedLSItem = null;
            this.cmbColorSelectionSendStore.SelectedLSString = null;
            this.cmbColorSelectionSendStore.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlColorCopy
            // 
            this.pnlColorCopy.Controls.Add(this.cmbColorSelectionCopy);
            this.pnlColorCopy.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlColorCopy, "pnlColorCopy");
            this.pnlColorCopy.Name = "pnlColorCopy";
            // 
            // cmbColorSelectionCopy
            // 
            this.cmbColorSelectionCopy.DataSourceExt = null;
            this.cmbColorSelectionCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbColorSelectionCopy, "cmbColorSelectionCopy");
            this.cmbColorSelectionCopy.FormattingEnabled = true;
            this.cmbColorSelectionCopy.IsMultiSetStyle = false;
            this.cmbColorSelectionCopy.Name = "cmbColorSelectionCopy";
            this.cmbColorSelectionCopy.SelectedIndexExt = -1;
            this.cmbColorSelectionCopy.SelectedLSItem = null;
            this.cmbColorSelectionCopy.SelectedLSString = null;
            this.cmbColorSelectionCopy.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlQuality
            // 
            this.pnlQuality.Controls.Add(this.cmbQuality);
            this.pnlQuality.Controls.Add(this.lblQuality);
            resources.ApplyResources(this.pnlQuality, "pnlQuality");
            this.pnlQuality.Name = "pnlQuality";
            // 
            // cmbQuality
            // 
            this.cmbQuality.DataSourceExt = null;
            this.cmbQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbQuality, "cmbQuality");
            this.cmbQuality.FormattingEnabled = true;
            this.cmbQuality.IsMultiSetStyle = false;
            this.cmbQuality.Name = "cmbQuality";
            this.cmbQuality.SelectedIndexExt = -1;
            this.cmbQuality.SelectedLSItem = null;
            this.cmbQuality.SelectedLSString = null;
            this.cmbQuality.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblQuality
            // 
            resources.ApplyResources(this.lblQuality, "lblQuality");
            this.lblQuality.Name = "lblQuality";
            // 
            // pnlOriginalImageCopy
            // 
            this.pnlOriginalImageCopy.Controls.Add(this.cmbOriginalImageCopy);
            this.pnlOriginalImageCopy.Controls.Add(this.lblOriginalImageCopy);
            resources.ApplyResources(this.pnlOriginalImageCopy, "pnlOriginalImageCopy");
            this.pnlOriginalImageCopy.Name = "pnlOriginalImageCopy";
            // 
            // cmbOriginalImageCopy
            // 
            this.cmbOriginalImageCopy.DataSourceExt = null;
            this.cmbOriginalImageCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbOriginalImageCopy, "cmbOriginalImageCopy");
            this.cmbOriginalImageCopy.FormattingEnabled = true;
            this.cmbOriginalImageCopy.IsMultiSetStyle = false;
            this.cmbOriginalImageCopy.Name = "cmbOriginalImageCopy";
            this.cmbOriginalImageCopy.SelectedIndexExt = -1;
            this.cmbOriginalImageCopy.SelectedLSItem = null;
            this.cmbOriginalImageCopy.SelectedLSString = null;
            this.cmbOriginalImageCopy.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblOriginalImageCopy
            // 
            resources.ApplyResources(this.lblOriginalImageCopy, "lblOriginalImageCopy");
            this.lblOriginalImageCopy.Name = "lblOriginalImageCopy";
            // 
            // pnlOriginalImageSendStore
            // 
            this.pnlOriginalImageSendStore.Controls.Add(this.cmbOriginalImageSendStore);
            this.pnlOriginalImageSendStore.Controls.Add(this.lblOriginalImageSendStore);
            resources.ApplyResources(this.pnlOriginalImageSendStore, "pnlOriginalImageSendStore");
            this.pnlOriginalImageSendStore.Name = "pnlOriginalImageSendStore";
            // 
            // cmbOriginalImageSendStore
            // 
            this.cmbOriginalImageSendStore.DataSourceExt = null;
            this.cmbOriginalImageSendStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbOriginalImageSendStore, "cmbOriginalImageSendStore");
            this.cmbOriginalImageSendStore.FormattingEnabled = true;
            this.cmbOriginalImageSendStore.IsMultiSetStyle = false;
            this.cmbOriginalImageSendStore.Name = "cmbOriginalImageSendStore";
            this.cmbOriginalImageSendStore.SelectedIndexExt = -1;
            this.cmbOriginalImageSendStore.SelectedLSItem = null;
            this.cmbOriginalImageSendStore.SelectedLSString = null;
            this.cmbOriginalImageSendStore.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblOriginalImageSendStore
            // 
            resources.ApplyResources(this.lblOriginalImageSendStore, "lblOriginalImageSendStore");
            this.lblOriginalImageSendStore.Name = "lblOriginalImageSendStore";
            // 
            // pnlResolution
            // 
            this.pnlResolution.Controls.Add(this.cmbResolution);
            this.pnlResolution.Controls.Add(this.lblResolution);
            resources.ApplyResources(this.pnlResolution, "pnlResolution");
            this.pnlResolution.Name = "pnlResolution";
            // 
            // cmbResolution
            // 
            this.cmbResolution.DataSourceExt = null;
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbResolution, "cmbResolution");
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.IsMultiSetStyle = false;
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.SelectedIndexExt = -1;
            this.cmbResolution.SelectedLSItem = null;
            this.cmbResolution.SelectedLSString = null;
            this.cmbResolution.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblResolution
            // 
            resources.ApplyResources(this.lblResolution, "lblResolution");
            this.lblResolution.Name = "lblResolution";
            // 
            // pnlFaxResolution
            // 
            this.pnlFaxResolution.Controls.Add(this.cmbFaxResolution);
            this.pnlFaxResolution.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlFaxResolution, "pnlFaxResolution");
            this.pnlFaxResolution.Name = "pnlFaxResolution";
            // 
            // cmbFaxResolution
            // 
            this.cmbFaxResolution.DataSourceExt = null;
            this.cmbFaxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFaxResolution, "cmbFaxResolution");
            this.cmbFaxResolution.FormattingEnabled = true;
            this.cmbFaxResolution.IsMultiSetStyle = false;
            this.cmbFaxResolution.Name = "cmbFaxResolution";
            this.cmbFaxResolution.SelectedIndexExt = -1;
            this.cmbFaxResolution.SelectedLSItem = null;
            this.cmbFaxResolution.SelectedLSString = null;
            this.cmbFaxResolution.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlFormat
            // 
            this.pnlFormat.Controls.Add(this.cmbFormat);
            this.pnlFormat.Controls.Add(this.lblFormat);
            resources.ApplyResources(this.pnlFormat, "pnlFormat");
            this.pnlFormat.Name = "pnlFormat";
            // 
            // cmbFormat
            // 
            this.cmbFormat.DataSourceExt = null;
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFormat, "cmbFormat");
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.IsMultiSetStyle = false;
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.SelectedIndexExt = -1;
            this.cmbFormat.SelectedLSItem = null;
            this.cmbFormat.SelectedLSString = null;
            this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblFormat
            // 
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            // 
            // pnlPdfA
            // 
            this.pnlPdfA.Controls.Add(this.cmbPdfA);
            this.pnlPdfA.Controls.Add(this.lblPdfA);
            resources.ApplyResources(this.pnlPdfA, "pnlPdfA");
            this.pnlPdfA.Name = "pnlPdfA";
            // 
            // cmbPdfA
            // 
            this.cmbPdfA.DataSourceExt = null;
            this.cmbPdfA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbPdfA, "cmbPdfA");
            this.cmbPdfA.FormattingEnabled = true;
            this.cmbPdfA.IsMultiSetStyle = false;
            this.cmbPdfA.Name = "cmbPdfA";
            this.cmbPdfA.SelectedIndexExt = -1;
            this.cmbPdfA.SelectedLSItem = null;
            this.cmbPdfA.SelectedLSString = null;
            // 
            // lblPdfA
            // 
            resources.ApplyResources(this.lblPdfA, "lblPdfA");
            this.lblPdfA.Name = "lblPdfA";
            // 
            // panelFileSeparation
            // 
            this.panelFileSeparation.Controls.Add(this.comboBoxFileSeparation);
            this.panelFileSeparation.Controls.Add(this.labelFileSeparation);
            resources.ApplyResources(this.panelFileSeparation, "panelFileSeparation");
            this.panelFileSeparation.Name = "panelFileSeparation";
            // 
            // comboBoxFileSeparation
            // 
            this.comboBoxFileSeparation.DataSourceExt = null;
            this.comboBoxFileSeparation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxFileSeparation, "comboBoxFileSeparation");
            this.comboBoxFileSeparation.FormattingEnabled = true;
            this.comboBoxFileSeparation.IsMultiSetStyle = false;
            this.comboBoxFileSeparation.Name = "comboBoxFileSeparation";
            this.comboBoxFileSeparation.SelectedIndexExt = -1;
            this.comboBoxFileSeparation.SelectedLSItem = null;
            this.comboBoxFileSeparation.SelectedLSString = null;
            this.comboBoxFileSeparation.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelFileSeparation
            // 
            resources.ApplyResources(this.labelFileSeparation, "labelFileSeparation");
            this.labelFileSeparation.Name = "labelFileSeparation";
            // 
            // pnlImageQuality
            // 
            this.pnlImageQuality.Controls.Add(this.label4);
            this.pnlImageQuality.Controls.Add(this.label15);
            this.pnlImageQuality.Controls.Add(this.label10);
            this.pnlImageQuality.Controls.Add(this.trackQuality);
            resources.ApplyResources(this.pnlImageQuality, "pnlImageQuality");
            this.pnlImageQuality.Name = "pnlImageQuality";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // trackQuality
            // 
            resources.ApplyResources(this.trackQuality, "trackQuality");
            this.trackQuality.LargeChange = 1;
            this.trackQuality.Maximum = 5;
            this.trackQuality.Minimum = 1;
            this.trackQuality.Name = "trackQuality";
            this.trackQuality.Value = 3;
            // 
            // pnlHcpdfImage
            // 
            this.pnlHcpdfImage.Controls.Add(this.comboBox4);
            this.pnlHcpdfImage.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlHcpdfImage, "pnlHcpdfImage");
            this.pnlHcpdfImage.Name = "pnlHcpdfImage";
            // 
            // comboBox4
            // 
            this.comboBox4.DataSourceExt = null;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.IsMultiSetStyle = false;
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.SelectedIndexExt = -1;
            this.comboBox4.SelectedLSItem = null;
            this.comboBox4.SelectedLSString = null;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pnlHcpdfMode
            // 
            this.pnlHcpdfMode.Controls.Add(this.cbHcpdfMode);
            this.pnlHcpdfMode.Controls.Add(this.lblHcpdfMode);
            resources.ApplyResources(this.pnlHcpdfMode, "pnlHcpdfMode");
            this.pnlHcpdfMode.Name = "pnlHcpdfMode";
            // 
            // cbHcpdfMode
            // 
            this.cbHcpdfMode.DataSourceExt = null;
            this.cbHcpdfMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHcpdfMode.FormattingEnabled = true;
            this.cbHcpdfMode.IsMultiSetStyle = false;
            resources.ApplyResources(this.cbHcpdfMode, "cbHcpdfMode");
            this.cbHcpdfMode.Name = "cbHcpdfMode";
            this.cbHcpdfMode.SelectedIndexExt = -1;
            this.cbHcpdfMode.SelectedLSItem = null;
            this.cbHcpdfMode.SelectedLSString = null;
            this.cbHcpdfMode.SelectedIndexChanged += new System.EventHandler(this.cbHcpdfMode_SelectedIndexChanged);
            // 
            // lblHcpdfMode
            // 
            resources.ApplyResources(this.lblHcpdfMode, "lblHcpdfMode");
            this.lblHcpdfMode.Name = "lblHcpdfMode";
            // 
            // pnlOCRTextRecognition
            // 
            this.pnlOCRTextRecognition.Controls.Add(this.ocrTextRecOFF);
            this.pnlOCRTextRecognition.Controls.Add(this.ocrTextRecON);
            this.pnlOCRTextRecognition.Controls.Add(this.lblOCRTextRecognition);
            resources.ApplyResources(this.pnlOCRTextRecognition, "pnlOCRTextRecognition");
            this.pnlOCRTextRecognition.Name = "pnlOCRTextRecognition";
            // 
            // ocrTextRecOFF
            // 
            resources.ApplyResources(this.ocrTextRecOFF, "ocrTextRecOFF");
            this.ocrTextRecOFF.Name = "ocrTextRecOFF";
            this.ocrTextRecOFF.TabStop = true;
            this.ocrTextRecOFF.Tag = "Off";
            this.ocrTextRecOFF.UseVisualStyleBackColor = true;
            // 
            // ocrTextRecON
            // 
            resources.ApplyResources(this.ocrTextRecON, "ocrTextRecON");
            this.ocrTextRecON.Name = "ocrTextRecON";
            this.ocrTextRecON.TabStop = true;
            this.ocrTextRecON.Tag = "On";
            this.ocrTextRecON.UseVisualStyleBackColor = true;
            this.ocrTextRecON.CheckedChanged += new System.EventHandler(this.ocrTextRecON_CheckedChanged);
            // 
            // lblOCRTextRecognition
            // 
            resources.ApplyResources(this.lblOCRTextRecognition, "lblOCRTextRecognition");
            this.lblOCRTextRecognition.Name = "lblOCRTextRecognition";
            // 
            // pnlOcrLang
            // 
            this.pnlOcrLang.Controls.Add(this.cbOcrLang);
            this.pnlOcrLang.Controls.Add(this.lblOcrLang);
            resources.ApplyResources(this.pnlOcrLang, "pnlOcrLang");
            this.pnlOcrLang.Name = "pnlOcrLang";
            // 
            // cbOcrLang
            // 
            this.cbOcrLang.DataSourceExt = null;
            this.cbOcrLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOcrLang.FormattingEnabled = true;
            this.cbOcrLang.IsMultiSetStyle = false;
            resources.ApplyResources(this.cbOcrLang, "cbOcrLang");
            this.cbOcrLang.Name = "cbOcrLang";
            this.cbOcrLang.SelectedIndexExt = -1;
            this.cbOcrLang.SelectedLSItem = null;
            this.cbOcrLang.SelectedLSString = null;
            // 
            // lblOcrLang
            // 
            resources.ApplyResources(this.lblOcrLang, "lblOcrLang");
            this.lblOcrLang.Name = "lblOcrLang";
            // 
            // pnlRecognitionAct
            // 
            this.pnlRecognitionAct.Controls.Add(this.cmbRecognitionAct);
            this.pnlRecognitionAct.Controls.Add(this.lblRecognitionAct);
            resources.ApplyResources(this.pnlRecognitionAct, "pnlRecognitionAct");
            this.pnlRecognitionAct.Name = "pnlRecognitionAct";
            // 
            // cmbRecognitionAct
            // 
            this.cmbRecognitionAct.DataSourceExt = null;
            this.cmbRecognitionAct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecognitionAct.FormattingEnabled = true;
            this.cmbRecognitionAct.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbRecognitionAct, "cmbRecognitionAct");
            this.cmbRecognitionAct.Name = "cmbRecognitionAct";
            this.cmbRecognitionAct.SelectedIndexExt = -1;
            this.cmbRecognitionAct.SelectedLSItem = null;
            this.cmbRecognitionAct.SelectedLSString = null;
            // 
            // lblRecognitionAct
            // 
            resources.ApplyResources(this.lblRecognitionAct, "lblRecognitionAct");
            this.lblRecognitionAct.Name = "lblRecognitionAct";
            // 
            // pnlAutoImageRotation
            // 
            this.pnlAutoImageRotation.Controls.Add(this.radioButton3);
            this.pnlAutoImageRotation.Controls.Add(this.radioButton4);
            this.pnlAutoImageRotation.Controls.Add(this.lblAutoImageRotation);
            resources.ApplyResources(this.pnlAutoImageRotation, "pnlAutoImageRotation");
            this.pnlAutoImageRotation.Name = "pnlAutoImageRotation";
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = "Off";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = true;
            this.radioButton4.Tag = "On";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // lblAutoImageRotation
            // 
            resources.ApplyResources(this.lblAutoImageRotation, "lblAutoImageRotation");
            this.lblAutoImageRotation.Name = "lblAutoImageRotation";
            // 
            // pnlAutoImageRotationCopy
            // 
            this.pnlAutoImageRotationCopy.Controls.Add(this.radioButton5);
            this.pnlAutoImageRotationCopy.Controls.Add(this.radioButton6);
            this.pnlAutoImageRotationCopy.Controls.Add(this.lblAutoImageRotationCopy);
            resources.ApplyResources(this.pnlAutoImageRotationCopy, "pnlAutoImageRotationCopy");
            this.pnlAutoImageRotationCopy.Name = "pnlAutoImageRotationCopy";
            // 
            // radioButton5
            // 
            resources.ApplyResources(this.radioButton5, "radioButton5");
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.TabStop = true;
            this.radioButton5.Tag = "Off";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            resources.ApplyResources(this.radioButton6, "radioButton6");
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.TabStop = true;
            this.radioButton6.Tag = "On";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // lblAutoImageRotationCopy
            // 
            resources.ApplyResources(this.lblAutoImageRotationCopy, "lblAutoImageRotationCopy");
            this.lblAutoImageRotationCopy.Name = "lblAutoImageRotationCopy";
            // 
            // pnlFileName
            // 
            this.pnlFileName.Controls.Add(this.textBox1);
            this.pnlFileName.Controls.Add(this.label7);
            resources.ApplyResources(this.pnlFileName, "pnlFileName");
            this.pnlFileName.Name = "pnlFileName";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pnlAditionalInfo
            // 
            this.pnlAditionalInfo.Controls.Add(this.comboBox6);
            this.pnlAditionalInfo.Controls.Add(this.label8);
            resources.ApplyResources(this.pnlAditionalInfo, "pnlAditionalInfo");
            this.pnlAditionalInfo.Name = "pnlAditionalInfo";
            // 
            // comboBox6
            // 
            this.comboBox6.DataSourceExt = null;
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox6, "comboBox6");
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.IsMultiSetStyle = false;
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.SelectedIndexExt = -1;
            this.comboBox6.SelectedLSItem = null;
            this.comboBox6.SelectedLSString = null;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pnlOrientation
            // 
            this.pnlOrientation.Controls.Add(this.cmbOrientation);
            this.pnlOrientation.Controls.Add(this.lbl);
            resources.ApplyResources(this.pnlOrientation, "pnlOrientation");
            this.pnlOrientation.Name = "pnlOrientation";
            // 
            // cmbOrientation
            // 
            this.cmbOrientation.DataSourceExt = null;
            this.cmbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbOrientation, "cmbOrientation");
            this.cmbOrientation.FormattingEnabled = true;
            this.cmbOrientation.IsMultiSetStyle = false;
            this.cmbOrientation.Name = "cmbOrientation";
            this.cmbOrientation.SelectedIndexExt = -1;
            this.cmbOrientation.SelectedLSItem = null;
            this.cmbOrientation.SelectedLSString = null;
            // 
            // lbl
            // 
            resources.ApplyResources(this.lbl, "lbl");
            this.lbl.Name = "lbl";
            // 
            // pnlPreventBleedThrough
            // 
            this.pnlPreventBleedThrough.Controls.Add(this.radioButton9);
            this.pnlPreventBleedThrough.Controls.Add(this.radioButton10);
            this.pnlPreventBleedThrough.Controls.Add(this.label5);
            resources.ApplyResources(this.pnlPreventBleedThrough, "pnlPreventBleedThrough");
            this.pnlPreventBleedThrough.Name = "pnlPreventBleedThrough";
            // 
            // radioButton9
            // 
            resources.ApplyResources(this.radioButton9, "radioButton9");
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.TabStop = true;
            this.radioButton9.Tag = "Off";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            resources.ApplyResources(this.radioButton10, "radioButton10");
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.TabStop = true;
            this.radioButton10.Tag = "On";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // pnlPreventBleedCopy
            // 
            this.pnlPreventBleedCopy.Controls.Add(this.rdbBleedCopyOff);
            this.pnlPreventBleedCopy.Controls.Add(this.rdbBleedCopyOn);
            this.pnlPreventBleedCopy.Controls.Add(this.lblPreventBleedCopy);
            resources.ApplyResources(this.pnlPreventBleedCopy, "pnlPreventBleedCopy");
            this.pnlPreventBleedCopy.Name = "pnlPreventBleedCopy";
            // 
            // rdbBleedCopyOff
            // 
            resources.ApplyResources(this.rdbBleedCopyOff, "rdbBleedCopyOff");
            this.rdbBleedCopyOff.Name = "rdbBleedCopyOff";
            this.rdbBleedCopyOff.TabStop = true;
            this.rdbBleedCopyOff.Tag = "Off";
            this.rdbBleedCopyOff.UseVisualStyleBackColor = true;
            // 
            // rdbBleedCopyOn
            // 
            resources.ApplyResources(this.rdbBleedCopyOn, "rdbBleedCopyOn");
            this.rdbBleedCopyOn.Name = "rdbBleedCopyOn";
            this.rdbBleedCopyOn.TabStop = true;
            this.rdbBleedCopyOn.Tag = "On";
            this.rdbBleedCopyOn.UseVisualStyleBackColor = true;
            this.rdbBleedCopyOn.CheckedChanged += new System.EventHandler(this.rdbBleedCopyOn_CheckedChanged);
            // 
            // lblPreventBleedCopy
            // 
            resources.ApplyResources(this.lblPreventBleedCopy, "lblPreventBleedCopy");
            this.lblPreventBleedCopy.Name = "lblPreventBleedCopy";
            // 
            // pnlPreventBleedSendStore
            // 
            this.pnlPreventBleedSendStore.Controls.Add(this.rdbBleedSendStoreOff);
            this.pnlPreventBleedSendStore.Controls.Add(this.rdbBleedSendStoreOn);
            this.pnlPreventBleedSendStore.Controls.Add(this.lblPreventBleedSendStore);
            resources.ApplyResources(this.pnlPreventBleedSendStore, "pnlPreventBleedSendStore");
            this.pnlPreventBleedSendStore.Name = "pnlPreventBleedSendStore";
            // 
            // rdbBleedSendStoreOff
            // 
            resources.ApplyResources(this.rdbBleedSendStoreOff, "rdbBleedSendStoreOff");
            this.rdbBleedSendStoreOff.Name = "rdbBleedSendStoreOff";
            this.rdbBleedSendStoreOff.TabStop = true;
            this.rdbBleedSendStoreOff.Tag = "Off";
            this.rdbBleedSendStoreOff.UseVisualStyleBackColor = true;
            // 
            // rdbBleedSendStoreOn
            // 
            resources.ApplyResources(this.rdbBleedSendStoreOn, "rdbBleedSendStoreOn");
            this.rdbBleedSendStoreOn.Name = "rdbBleedSendStoreOn";
            this.rdbBleedSendStoreOn.TabStop = true;
            this.rdbBleedSendStoreOn.Tag = "On";
            this.rdbBleedSendStoreOn.UseVisualStyleBackColor = true;
            this.rdbBleedSendStoreOn.CheckedChanged += new System.EventHandler(this.rdbBleedSendStoreOn_CheckedChanged);
            // 
            // lblPreventBleedSendStore
            // 
            resources.ApplyResources(this.lblPreventBleedSendStore, "lblPreventBleedSendStore");
            this.lblPreventBleedSendStore.Name = "lblPreventBleedSendStore";
            // 
            // pnlBackgroundDensityAdj
            // 
            this.pnlBackgroundDensityAdj.Controls.Add(this.cmbBackgroundDensityAdj);
            this.pnlBackgroundDensityAdj.Controls.Add(this.lblBackgroundDensityAdj);
            resources.ApplyResources(this.pnlBackgroundDensityAdj, "pnlBackgroundDensityAdj");
            this.pnlBackgroundDensityAdj.Name = "pnlBackgroundDensityAdj";
            // 
            // cmbBackgroundDensityAdj
            // 
            this.cmbBackgroundDensityAdj.DataSourceExt = null;
            this.cmbBackgroundDensityAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbBackgroundDensityAdj, "cmbBackgroundDensityAdj");
            this.cmbBackgroundDensityAdj.FormattingEnabled = true;
            this.cmbBackgroundDensityAdj.IsMultiSetStyle = false;
            this.cmbBackgroundDensityAdj.Name = "cmbBackgroundDensityAdj";
            this.cmbBackgroundDensityAdj.SelectedIndexExt = -1;
            this.cmbBackgroundDensityAdj.SelectedLSItem = null;
            this.cmbBackgroundDensityAdj.SelectedLSString = null;
            // 
            // lblBackgroundDensityAdj
            // 
            resources.ApplyResources(this.lblBackgroundDensityAdj, "lblBackgroundDensityAdj");
            this.lblBackgroundDensityAdj.Name = "lblBackgroundDensityAdj";
            // 
            // pnlBackgroundDensityAdjSendStore
            // 
            this.pnlBackgroundDensityAdjSendStore.Controls.Add(this.cmbBackgroundDensityAdjSendStore);
            this.pnlBackgroundDensityAdjSendStore.Controls.Add(this.label11);
            resources.ApplyResources(this.pnlBackgroundDensityAdjSendStore, "pnlBackgroundDensityAdjSendStore");
            this.pnlBackgroundDensityAdjSendStore.Name = "pnlBackgroundDensityAdjSendStore";
            // 
            // cmbBackgroundDensityAdjSendStore
            // 
            this.cmbBackgroundDensityAdjSendStore.DataSourceExt = null;
            this.cmbBackgroundDensityAdjSendStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbBackgroundDensityAdjSendStore, "cmbBackgroundDensityAdjSendStore");
            this.cmbBackgroundDensityAdjSendStore.FormattingEnabled = true;
            this.cmbBackgroundDensityAdjSendStore.IsMultiSetStyle = false;
            this.cmbBackgroundDensityAdjSendStore.Name = "cmbBackgroundDensityAdjSendStore";
            this.cmbBackgroundDensityAdjSendStore.SelectedIndexExt = -1;
            this.cmbBackgroundDensityAdjSendStore.SelectedLSItem = null;
            this.cmbBackgroundDensityAdjSendStore.SelectedLSString = null;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // pnlBackgroundDensityAdjCopy
            // 
            this.pnlBackgroundDensityAdjCopy.Controls.Add(this.cmbBackgroundDensityAdjCopy);
            this.pnlBackgroundDensityAdjCopy.Controls.Add(this.label9);
            resources.ApplyResources(this.pnlBackgroundDensityAdjCopy, "pnlBackgroundDensityAdjCopy");
            this.pnlBackgroundDensityAdjCopy.Name = "pnlBackgroundDensityAdjCopy";
            // 
            // cmbBackgroundDensityAdjCopy
            // 
            this.cmbBackgroundDensityAdjCopy.DataSourceExt = null;
            this.cmbBackgroundDensityAdjCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbBackgroundDensityAdjCopy, "cmbBackgroundDensityAdjCopy");
            this.cmbBackgroundDensityAdjCopy.FormattingEnabled = true;
            this.cmbBackgroundDensityAdjCopy.IsMultiSetStyle = false;
            this.cmbBackgroundDensityAdjCopy.Name = "cmbBackgroundDensityAdjCopy";
            this.cmbBackgroundDensityAdjCopy.SelectedIndexExt = -1;
            this.cmbBackgroundDensityAdjCopy.SelectedLSItem = null;
            this.cmbBackgroundDensityAdjCopy.SelectedLSString = null;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // pnlContiniousScan
            // 
            this.pnlContiniousScan.Controls.Add(this.radioButton7);
            this.pnlContiniousScan.Controls.Add(this.radioButton8);
            this.pnlContiniousScan.Controls.Add(this.lblContiniousScan);
            resources.ApplyResources(this.pnlContiniousScan, "pnlContiniousScan");
            this.pnlContiniousScan.Name = "pnlContiniousScan";
            // 
            // radioButton7
            // 
            resources.ApplyResources(this.radioButton7, "radioButton7");
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.TabStop = true;
            this.radioButton7.Tag = "Off";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            resources.ApplyResources(this.radioButton8, "radioButton8");
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.TabStop = true;
            this.radioButton8.Tag = "On";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // lblContiniousScan
            // 
            resources.ApplyResources(this.lblContiniousScan, "lblContiniousScan");
            this.lblContiniousScan.Name = "lblContiniousScan";
            // 
            // pnlContiniousScanFax
            // 
            this.pnlContiniousScanFax.Controls.Add(this.radioButton11);
            this.pnlContiniousScanFax.Controls.Add(this.radioButton12);
            this.pnlContiniousScanFax.Controls.Add(this.lblContiniousScanFax);
            resources.ApplyResources(this.pnlContiniousScanFax, "pnlContiniousScanFax");
            this.pnlContiniousScanFax.Name = "pnlContiniousScanFax";
            // 
            // radioButton11
            // 
            resources.ApplyResources(this.radioButton11, "radioButton11");
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.TabStop = true;
            this.radioButton11.Tag = "Off";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            resources.ApplyResources(this.radioButton12, "radioButton12");
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.TabStop = true;
            this.radioButton12.Tag = "On";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // lblContiniousScanFax
            // 
            resources.ApplyResources(this.lblContiniousScanFax, "lblContiniousScanFax");
            this.lblContiniousScanFax.Name = "lblContiniousScanFax";
            // 
            // pnlSkipBlankOrg
            // 
            this.pnlSkipBlankOrg.Controls.Add(this.radioButton13);
            this.pnlSkipBlankOrg.Controls.Add(this.radioButton14);
            this.pnlSkipBlankOrg.Controls.Add(this.lblSkipBlankOrg);
            resources.ApplyResources(this.pnlSkipBlankOrg, "pnlSkipBlankOrg");
            this.pnlSkipBlankOrg.Name = "pnlSkipBlankOrg";
            // 
            // radioButton13
            // 
            resources.ApplyResources(this.radioButton13, "radioButton13");
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.TabStop = true;
            this.radioButton13.Tag = "Off";
            this.radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton14
            // 
            resources.ApplyResources(this.radioButton14, "radioButton14");
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.TabStop = true;
            this.radioButton14.Tag = "On";
            this.radioButton14.UseVisualStyleBackColor = true;
            // 
            // lblSkipBlankOrg
            // 
            resources.ApplyResources(this.lblSkipBlankOrg, "lblSkipBlankOrg");
            this.lblSkipBlankOrg.Name = "lblSkipBlankOrg";
            // 
            // BasicSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "BasicSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlSize.ResumeLayout(false);
            this.pnlSize.PerformLayout();
            this.pnlZoom.ResumeLayout(false);
            this.pnlZoom.PerformLayout();
            this.pnlExsposure.ResumeLayout(false);
            this.pnlExsposure.PerformLayout();
            this.pnlScanColor.ResumeLayout(false);
            this.pnlScanColor.PerformLayout();
            this.pnlColorSendStore.ResumeLayout(false);
            this.pnlColorSendStore.PerformLayout();
            this.pnlColorCopy.ResumeLayout(false);
            this.pnlColorCopy.PerformLayout();
            this.pnlQuality.ResumeLayout(false);
            this.pnlQuality.PerformLayout();
            this.pnlOriginalImageCopy.ResumeLayout(false);
            this.pnlOriginalImageCopy.PerformLayout();
            this.pnlOriginalImageSendStore.ResumeLayout(false);
            this.pnlOriginalImageSendStore.PerformLayout();
            this.pnlResolution.ResumeLayout(false);
            this.pnlResolution.PerformLayout();
            this.pnlFaxResolution.ResumeLayout(false);
            this.pnlFaxResolution.PerformLayout();
            this.pnlFormat.ResumeLayout(false);
            this.pnlFormat.PerformLayout();
            this.pnlPdfA.ResumeLayout(false);
            this.pnlPdfA.PerformLayout();
            this.panelFileSeparation.ResumeLayout(false);
            this.panelFileSeparation.PerformLayout();
            this.pnlImageQuality.ResumeLayout(false);
            this.pnlImageQuality.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackQuality)).EndInit();
            this.pnlHcpdfImage.ResumeLayout(false);
            this.pnlHcpdfImage.PerformLayout();
            this.pnlHcpdfMode.ResumeLayout(false);
            this.pnlHcpdfMode.PerformLayout();
            this.pnlOCRTextRecognition.ResumeLayout(false);
            this.pnlOCRTextRecognition.PerformLayout();
            this.pnlOcrLang.ResumeLayout(false);
            this.pnlOcrLang.PerformLayout();
            this.pnlRecognitionAct.ResumeLayout(false);
            this.pnlRecognitionAct.PerformLayout();
            this.pnlAutoImageRotation.ResumeLayout(false);
            this.pnlAutoImageRotation.PerformLayout();
            this.pnlAutoImageRotationCopy.ResumeLayout(false);
            this.pnlAutoImageRotationCopy.PerformLayout();
            this.pnlFileName.ResumeLayout(false);
            this.pnlFileName.PerformLayout();
            this.pnlAditionalInfo.ResumeLayout(false);
            this.pnlAditionalInfo.PerformLayout();
            this.pnlOrientation.ResumeLayout(false);
            this.pnlOrientation.PerformLayout();
            this.pnlPreventBleedThrough.ResumeLayout(false);
            this.pnlPreventBleedThrough.PerformLayout();
            this.pnlPreventBleedCopy.ResumeLayout(false);
            this.pnlPreventBleedCopy.PerformLayout();
            this.pnlPreventBleedSendStore.ResumeLayout(false);
            this.pnlPreventBleedSendStore.PerformLayout();
            this.pnlBackgroundDensityAdj.ResumeLayout(false);
            this.pnlBackgroundDensityAdj.PerformLayout();
            this.pnlBackgroundDensityAdjSendStore.ResumeLayout(false);
            this.pnlBackgroundDensityAdjSendStore.PerformLayout();
            this.pnlBackgroundDensityAdjCopy.ResumeLayout(false);
            this.pnlBackgroundDensityAdjCopy.PerformLayout();
            this.pnlContiniousScan.ResumeLayout(false);
            this.pnlContiniousScan.PerformLayout();
            this.pnlContiniousScanFax.ResumeLayout(false);
            this.pnlContiniousScanFax.PerformLayout();
            this.pnlSkipBlankOrg.ResumeLayout(false);
            this.pnlSkipBlankOrg.PerformLayout();
            this.ResumeLayout(false);
        }

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnlZoom;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbZoom;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlExsposure;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbExsposure;
        private System.Windows.Forms.Label lblExsposure;
        private System.Windows.Forms.Panel pnlScanColor;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbScanColor;
        private System.Windows.Forms.Label lblScanColor;
        private System.Windows.Forms.Panel pnlQuality;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbQuality;
        private System.Windows.Forms.Label lblQuality;
        private System.Windows.Forms.Panel pnlResolution;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbResolution;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Panel pnlFormat;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFormat;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Panel pnlSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox tbSize;
        private System.Windows.Forms.Panel pnlColorSendStore;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbColorSelectionSendStore;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlColorCopy;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbColorSelectionCopy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlFaxResolution;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxResolution;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlImageQuality;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar trackQuality;
        private System.Windows.Forms.Panel pnlHcpdfImage;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlFileName;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlAditionalInfo;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBox6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlOrientation;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbOrientation;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Panel panelFileSeparation;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxFileSeparation;
        private System.Windows.Forms.Label labelFileSeparation;
        private System.Windows.Forms.Panel pnlPreventBleedThrough;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlBackgroundDensityAdj;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbBackgroundDensityAdj;
        private System.Windows.Forms.Label lblBackgroundDensityAdj;
        private System.Windows.Forms.Panel pnlBackgroundDensityAdjCopy;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbBackgroundDensityAdjCopy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlBackgroundDensityAdjSendStore;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbBackgroundDensityAdjSendStore;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlOriginalImageCopy;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbOriginalImageCopy;
        private System.Windows.Forms.Label lblOriginalImageCopy;
        private System.Windows.Forms.Panel pnlOriginalImageSendStore;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbOriginalImageSendStore;
        private System.Windows.Forms.Label lblOriginalImageSendStore;
        private System.Windows.Forms.Panel pnlPreventBleedCopy;
        private System.Windows.Forms.RadioButton rdbBleedCopyOff;
        private System.Windows.Forms.RadioButton rdbBleedCopyOn;
        private System.Windows.Forms.Label lblPreventBleedCopy;
        private System.Windows.Forms.Panel pnlPreventBleedSendStore;
        private System.Windows.Forms.RadioButton rdbBleedSendStoreOff;
        private System.Windows.Forms.RadioButton rdbBleedSendStoreOn;
        private System.Windows.Forms.Label lblPreventBleedSendStore;
        private System.Windows.Forms.Panel pnlPdfA;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbPdfA;
        private System.Windows.Forms.Label lblPdfA;
        private System.Windows.Forms.Panel pnlHcpdfMode;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cbHcpdfMode;
        private System.Windows.Forms.Label lblHcpdfMode;
        private System.Windows.Forms.Panel pnlOCRTextRecognition;
        private System.Windows.Forms.RadioButton ocrTextRecOFF;
        private System.Windows.Forms.RadioButton ocrTextRecON;
        private System.Windows.Forms.Label lblOCRTextRecognition;
        private System.Windows.Forms.Panel pnlOcrLang;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cbOcrLang;
        private System.Windows.Forms.Label lblOcrLang;
        private System.Windows.Forms.Panel pnlRecognitionAct;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbRecognitionAct;
        private System.Windows.Forms.Label lblRecognitionAct;
        private System.Windows.Forms.Panel pnlAutoImageRotation;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Label lblAutoImageRotation;
        private System.Windows.Forms.Panel pnlAutoImageRotationCopy;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.Label lblAutoImageRotationCopy;
        private System.Windows.Forms.Panel pnlContiniousScan;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.Label lblContiniousScan;
        private System.Windows.Forms.Panel pnlContiniousScanFax;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.Label lblContiniousScanFax;
        private System.Windows.Forms.Panel pnlSkipBlankOrg;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.Label lblSkipBlankOrg;
    }
}
