/*
 * Collapsible settings section for output trays that renders device properties into panels, text
 * boxes, combo boxes and radio buttons. InitSectionEntity tags each row panel with its property id
 * and builds the section entity; RenderPropertyValue then receives properties one at a time. The
 * per-tray properties (name, orientation, staple status, staple pin) carry a list with one value
 * per output and are kept in _originalListProperties. UpdateOutputInfo renders from each list the
 * entry chosen in the default-output combo box, and it runs again whenever that selection changes.
 * Collate access enables or disables the offset row, and the caption of the offset On button
 * follows the Collate choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties.GuiOperations.GuiOperators;
using Fenvevo.Core.Common.Gui;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public class Output : PropSectionControl
    {
        /// <summary>
        /// Word stripped from each default-output name in multi-set mode before display.
        /// </summary>
        private const string StringToDelete = "Simple";
        
        /// <summary>
        /// Индекс названия лотка
        /// </summary>
        private const int ModelNameIndex = 0;
        
        /// <summary>
        /// Индекс ориентации
        /// </summary>
        private const int OrientationIndex = 1;
     
        /// <summary>
        /// Индекс статуса степлера
        /// </summary>
        private const int StapleIndex = 2;
        
        /// <summary>
        /// Индекс типа пина для степлера
        /// </summary>
        private const int StaplePinIndex = 3;

        /// <summary>
        /// Общее количество поддерживаемых свойств (их индексов)
        /// </summary>
        private const int PropsCount = 4;

        #region GUI setup & initialization

        /// <summary>
        /// Section identifier, "Output" unless it is replaced through SectionId.
        /// </summary>
        private string _sectionId;

        /// <summary>
        /// Список оригинальных свойств, которые обрабатывает компонент. Упорядочены в соответствии
        /// с индексами ModelNameIndex - StaplePinIndex.
        /// </summary>
        private readonly PropertyEntity[] _originalListProperties;

        /// <summary>
        /// Builds the section entity in InitSectionEntity; it is created once in the constructor.
        /// </summary>
        private readonly OutputSectEntBuilder _sectionEntityBuilder;

        /// <summary>
        /// Disposes the designer container, and with it the components registered in it, only when
        /// called from Dispose() rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Every row is a panel inside flowPanel, which sits in the collapsible cpnlSection. Both
        /// collate radio buttons, the offset panel and its On button share one handler, so a change
        /// in checked state or enabled state refreshes the offset caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Output));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDefaultOutput = new System.Windows.Forms.Panel();
            this.cmbDefaultOutput = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblDefaultOutput = new System.Windows.Forms.Label();
            this.pnlOutputName = new System.Windows.Forms.Panel();
            this.tbxOutputName = new System.Windows.Forms.TextBox();
            this.lblOutputName = new System.Windows.Forms.Label();
            this.pnlOutputOrientation = new System.Windows.Forms.Panel();
            this.cmbOutputOrientation = new System.Windows.Forms.ComboBox();
            this.lblOutputOrientation = new System.Windows.Forms.Label();
            this.pnlStapleStatus = new System.Windows.Forms.Panel();
            this.tbxLocalFaxNumber = new System.Windows.Forms.TextBox();
            this.lblLocalFaxNumber = new System.Windows.Forms.Label();
            this.pnlStaplePin = new System.Windows.Forms.Panel();
            this.lblLocalFaxId = new System.Windows.Forms.Label();
            this.tbxLocalFaxId = new System.Windows.Forms.TextBox();
            this.pnlOffsetOnePageDocs = new System.Windows.Forms.Panel();
            this.rbnOffsetOnePageDocsOff = new System.Windows.Forms.RadioButton();
            this.rbnOffsetOnePageDocsOn = new System.Windows.Forms.RadioButton();
            this.lblOffsetOnePageDocs = new System.Windows.Forms.Label();
            this.pnlCollate = new System.Windows.Forms.Panel();
            this.radioButtonCollateOff = new System.Windows.Forms.RadioButton();
            this.radioButtonCollateOn = new System.Windows.Forms.RadioButton();
            this.lblFaxLine = new System.Windows.Forms.Label();
            this.pnlOffset = new System.Windows.Forms.Panel();
            this.OffsetOn = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnloffsetdocumentsperjob = new System.Windows.Forms.Panel();
            this.radioButton_offsetdocumentsperJobOFF = new System.Windows.Forms.RadioButton();
            this.radioButton_offsetdocumentsperJobON = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDefaultOutput.SuspendLayout();
            this.pnlOutputName.SuspendLayout();
            this.pnlOutputOrientation.SuspendLayout();
            this.pnlStapleStatus.SuspendLayout();
            this.pnlStaplePin.SuspendLayout();
            this.pnlOffsetOnePageDocs.SuspendLayout();
            this.pnlCollate.SuspendLayout();
            this.pnlOffset.SuspendLayout();
            this.pnloffsetdocumentsperjob.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlDefaultOutput);
            this.flowPanel.Controls.Add(this.pnlOutputName);
            this.flowPanel.Controls.Add(this.pnlOutputOrientation);
            this.flowPanel.Controls.Add(this.pnlStapleStatus);
            this.flowPanel.Controls.Add(this.pnlStaplePin);
            this.flowPanel.Controls.Add(this.pnlOffsetOnePageDocs);
            this.flowPanel.Controls.Add(this.pnlCollate);
            this.flowPanel.Controls.Add(this.pnlOffset);
            this.flowPanel.Controls.Add(this.pnloffsetdocumentsperjob);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlDefaultOutput
            // 
            this.pnlDefaultOutput.Controls.Add(this.cmbDefaultOutput);
            this.pnlDefaultOutput.Controls.Add(this.lblDefaultOutput);
            resources.ApplyResources(this.pnlDefaultOutput, "pnlDefaultOutput");
            this.pnlDefaultOutput.Name = "pnlDefaultOutput";
            // 
            // cmbDefaultOutput
            // 
            this.cmbDefaultOutput.DataSourceExt = null;
            this.cmbDefaultOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultOutput.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDefaultOutput.FormattingEnabled = true;
            this.cmbDefaultOutput.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDefaultOutput, "cmbDefaultOutput");
            this.cmbDefaultOutput.Name = "cmbDefaultOutput";
            this.cmbDefaultOutput.SelectedIndexExt = -1;
            this.cmbDefaultOutput.SelectedLSItem = null;
            this.cmbDefaultOutput.SelectedLSString = null;
            this.cmbDefaultOutput.SelectedIndexChanged += new System.EventHandler(this.CmbDefaultOutputSelectedIndexChanged);
            // 
            // lblDefaultOutput
            // 
            resources.ApplyResources(this.lblDefaultOutput, "lblDefaultOutput");
            this.lblDefaultOutput.Name = "lblDefaultOutput";
            // 
            // pnlOutputName
            // 
            this.pnlOutputName.Controls.Add(this.tbxOutputName);
            this.pnlOutputName.Controls.Add(this.lblOutputName);
            resources.ApplyResources(this.pnlOutputName, "pnlOutputName");
            this.pnlOutputName.Name = "pnlOutputName";
            // 
            // tbxOutputName
            // 
            this.tbxOutputName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxOutputName, "tbxOutputName");
            this.tbxOutputName.Name = "tbxOutputName";
            // 
            // lblOutputName
            // 
            resources.ApplyResources(this.lblOutputName, "lblOutputName");
            this.lblOutputName.Name = "lblOutputName";
            // 
            // pnlOutputOrientation
            // 
            this.pnlOutputOrientation.Controls.Add(this.cmbOutputOrientation);
            this.pnlOutputOrientation.Controls.Add(this.lblOutputOrientation);
            resources.ApplyResources(this.pnlOutputOrientation, "pnlOutputOrientation");
            this.pnlOutputOrientation.Name = "pnlOutputOrientation";
            // 
            // cmbOutputOrientation
            // 
            this.cmbOutputOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputOrientation.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOutputOrientation, "cmbOutputOrientation");
            this.cmbOutputOrientation.Name = "cmbOutputOrientation";
            // 
            // lblOutputOrientation
            // 
            resources.ApplyResources(this.lblOutputOrientation, "lblOutputOrientation");
            this.lblOutputOrientation.Name = "lblOutputOrientation";
            // 
            // pnlStapleStatus
            // 
            this.pnlStapleStatus.Controls.Add(this.tbxLocalFaxNumber);
            this.pnlStapleStatus.Controls.Add(this.lblLocalFaxNumber);
            resources.ApplyResources(this.pnlStapleStatus, "pnlStapleStatus");
            this.pnlStapleStatus.Name = "pnlStapleStatus";
            // 
            // tbxLocalFaxNumber
            // 
            this.tbxLocalFaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxLocalFaxNumber, "tbxLocalFaxNumber");
            this.tbxLocalFaxNumber.Name = "tbxLocalFaxNumber";
            // 
            // lblLocalFaxNumber
            // 
            resources.ApplyResources(this.lblLocalFaxNumber, "lblLocalFaxNumber");
            this.lblLocalFaxNumber.Name = "lblLocalFaxNumber";
            // 
            // pnlStaplePin
            // 
            this.pnlStaplePin.Controls.Add(this.lblLocalFaxId);
            this.pnlStaplePin.Controls.Add(this.tbxLocalFaxId);
            resources.ApplyResources(this.pnlStaplePin, "pnlStaplePin");
            this.pnlStaplePin.Name = "pnlStaplePin";
            // 
            // lblLocalFaxId
            // 
            resources.ApplyResources(this.lblLocalFaxId, "lblLocalFaxId");
            this.lblLocalFaxId.Name = "lblLocalFaxId";
            // 
            // tbxLocalFaxId
            // 
            this.tbxLocalFaxId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxLocalFaxId, "tbxLocalFaxId");
            this.tbxLocalFaxId.Name = "tbxLocalFaxId";
            // 
            // pnlOffsetOnePageDocs
            // 
            this.pnlOffsetOnePageDocs.Controls.Add(this.rbnOffsetOnePageDocsOff);
            this.pnlOffsetOnePageDocs.Controls.Add(this.rbnOffsetOnePageDocsOn);
            this.pnlOffsetOnePageDocs.Controls.Add(this.lblOffsetOnePageDocs);
            resources.ApplyResources(this.pnlOffsetOnePageDocs, "pnlOffsetOnePageDocs");
            this.pnlOffsetOnePageDocs.Name = "pnlOffsetOnePageDocs";
            // 
            // rbnOffsetOnePageDocsOff
            // 
            resources.ApplyResources(this.rbnOffsetOnePageDocsOff, "rbnOffsetOnePageDocsOff");
            this.rbnOffsetOnePageDocsOff.Name = "rbnOffsetOnePageDocsOff";
            this.rbnOffsetOnePageDocsOff.TabStop = true;
            this.rbnOffsetOnePageDocsOff.Tag = "Off";
            this.rbnOffsetOnePageDocsOff.UseVisualStyleBackColor = true;
            // 
            // rbnOffsetOnePageDocsOn
            // 
            resources.ApplyResources(this.rbnOffsetOnePageDocsOn, "rbnOffsetOnePageDocsOn");
            this.rbnOffsetOnePageDocsOn.Name = "rbnOffsetOnePageDocsOn";
            this.rbnOffsetOnePageDocsOn.Tag = "On";
            this.rbnOffsetOnePageDocsOn.UseVisualStyleBackColor = true;
            // 
            // lblOffsetOnePageDocs
            // 
            resources.ApplyResources(this.lblOffsetOnePageDocs, "lblOffsetOnePageDocs");
            this.lblOffsetOnePageDocs.Name = "lblOffsetOnePageDocs";
            // 
            // pnlCollate
            // 
            this.pnlCollate.Controls.Add(this.radioButtonCollateOff);
            this.pnlCollate.Controls.Add(this.radioButtonCollateOn);
            this.pnlCollate.Controls.Add(this.lblFaxLine);
            resources.ApplyResources(this.pnlCollate, "pnlCollate");
            this.pnlCollate.Name = "pnlCollate";
            // 
            // radioButtonCollateOff
            // 
            resources.ApplyResources(this.radioButtonCollateOff, "radioButtonCollateOff");
            this.radioButtonCollateOff.Name = "radioButtonCollateOff";
            this.radioButtonCollateOff.TabStop = true;
            this.radioButtonCollateOff.Tag = "Off";
            this.radioButtonCollateOff.UseVisualStyleBackColor = true;
            this.radioButtonCollateOff.CheckedChanged += new System.EventHandler(this.RadioButtonCollateOnCheckedChanged);
            // 
            // radioButtonCollateOn
            // 
            resources.ApplyResources(this.radioButtonCollateOn, "radioButtonCollateOn");
            this.radioButtonCollateOn.Name = "radioButtonCollateOn";
            this.radioButtonCollateOn.Tag = "Collate";
            this.radioButtonCollateOn.UseVisualStyleBackColor = true;
            this.radioButtonCollateOn.CheckedChanged += new System.EventHandler(this.RadioButtonCollateOnCheckedChanged);
            // 
            // lblFaxLine
            // 
            resources.ApplyResources(this.lblFaxLine, "lblFaxLine");
            this.lblFaxLine.Name = "lblFaxLine";
            // 
            // pnlOffset
            // 
            this.pnlOffset.Controls.Add(this.OffsetOn);
            this.pnlOffset.Controls.Add(this.radioButton2);
            this.pnlOffset.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlOffset, "pnlOffset");
            this.pnlOffset.Name = "pnlOffset";
            this.pnlOffset.EnabledChanged += new System.EventHandler(this.RadioButtonCollateOnCheckedChanged);
            // 
            // OffsetOn
            // 
            resources.ApplyResources(this.OffsetOn, "OffsetOn");
            this.OffsetOn.Name = "OffsetOn";
            this.OffsetOn.TabStop = true;
            this.OffsetOn.Tag = "On";
            this.OffsetOn.UseVisualStyleBackColor = true;
            this.OffsetOn.EnabledChanged += new System.EventHandler(this.RadioButtonCollateOnCheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Tag = "Off";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnloffsetdocumentsperjob
            // 
            this.pnloffsetdocumentsperjob.Controls.Add(this.radioButton_offsetdocumentsperJobOFF);
            this.pnloffsetdocumentsperjob.Controls.Add(this.radioButton_offsetdocumentsperJobON);
            this.pnloffsetdocumentsperjob.Controls.Add(this.label2);
            resources.ApplyResources(this.pnloffsetdocumentsperjob, "pnloffsetdocumentsperjob");
            this.pnloffsetdocumentsperjob.Name = "pnloffsetdocumentsperjob";
            // 
            // radioButton_offsetdocumentsperJobOFF
            // 
            resources.ApplyResources(this.radioButton_offsetdocumentsperJobOFF, "radioButton_offsetdocumentsperJobOFF");
            this.radioButton_offsetdocumentsperJobOFF.Name = "radioButton_offsetdocumentsperJobOFF";
            this.radioButton_offsetdocumentsperJobOFF.TabStop = true;
            this.radioButton_offsetdocumentsperJobOFF.Tag = "Off";
            this.radioButton_offsetdocumentsperJobOFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_offsetdocumentsperJobON
            // 
            resources.ApplyResources(this.radioButton_offsetdocumentsperJobON, "radioButton_offsetdocumentsperJobON");
            this.radioButton_offsetdocumentsperJobON.Name = "radioButton_offsetdocumentsperJobON";
            this.radioButton_offsetdocumentsperJobON.Tag = "On";
            this.radioButton_offsetdocumentsperJobON.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Output
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "Output";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDefaultOutput.ResumeLayout(false);
            this.pnlDefaultOutput.PerformLayout();
            this.pnlOutputName.ResumeLayout(false);
            this.pnlOutputName.PerformLayout();
            this.pnlOutputOrientation.ResumeLayout(false);
            this.pnlOutputOrientation.PerformLayout();
            this.pnlStapleStatus.ResumeLayout(false);
            this.pnlStapleStatus.PerformLayout();
            this.pnlStaplePin.ResumeLayout(false);
            this.pnlStaplePin.PerformLayout();
            this.pnlOffsetOnePageDocs.ResumeLayout(false);
            this.pnlOffsetOnePageDocs.PerformLayout();
            this.pnlCollate.ResumeLayout(false);
            this.pnlCollate.PerformLayout();
            this.pnlOffset.ResumeLayout(false);
            this.pnlOffset.PerformLayout();
            this.pnloffsetdocumentsperjob.ResumeLayout(false);
            this.pnloffsetdocumentsperjob.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose; the constructor sets it to null
        /// first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlOutputName;
        private System.Windows.Forms.TextBox tbxOutputName;
        private System.Windows.Forms.Label lblOutputName;
        private System.Windows.Forms.Panel pnlOutputOrientation;
        private System.Windows.Forms.Label lblOutputOrientation;
        private System.Windows.Forms.Panel pnlStapleStatus;
        private System.Windows.Forms.TextBox tbxLocalFaxNumber;
        private System.Windows.Forms.Label lblLocalFaxNumber;
        private System.Windows.Forms.Panel pnlStaplePin;
        private System.Windows.Forms.Label lblLocalFaxId;
        private System.Windows.Forms.TextBox tbxLocalFaxId;
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlCollate;
        private System.Windows.Forms.Label lblFaxLine;
        private System.Windows.Forms.Panel pnlDefaultOutput;
        private ComboBoxExt cmbDefaultOutput;
        private System.Windows.Forms.Label lblDefaultOutput;
        private System.Windows.Forms.RadioButton radioButtonCollateOff;
        private System.Windows.Forms.RadioButton radioButtonCollateOn;
        private System.Windows.Forms.Panel pnlOffset;
        private System.Windows.Forms.RadioButton OffsetOn;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOutputOrientation;
        private System.Windows.Forms.Panel pnlOffsetOnePageDocs;
        private System.Windows.Forms.RadioButton rbnOffsetOnePageDocsOff;
        private System.Windows.Forms.RadioButton rbnOffsetOnePageDocsOn;
        private System.Windows.Forms.Label lblOffsetOnePageDocs;
        private System.Windows.Forms.Panel pnloffsetdocumentsperjob;
        private System.Windows.Forms.RadioButton radioButton_offsetdocumentsperJobOFF;
        private System.Windows.Forms.RadioButton radioButton_offsetdocumentsperJobON;
        private System.Windows.Forms.Label label2;
        #endregion

        /// <summary>
        /// The properties array starts with one empty slot per index constant (four), filled later
        /// by RenderPropertyValue. The expand handler is attached only after InitializeComponent
        /// has created cpnlSection.
        /// </summary>
        public Output()
        {
            components = null;

            _sectionId = "Output";
            _originalListProperties = new PropertyEntity[PropsCount];
            _sectionEntityBuilder = new OutputSectEntBuilder();

            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

     
        public override string SectionId
        {
            get
            {
                return _sectionId;
            }
            set
            {
                _sectionId = value;
            }
        }

        public override Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }

        /// <summary>
        /// The panel tags assigned here tie each row to the property id it displays; they are set
        /// before the builder runs, and the builder receives the current MultiSetStyle flag.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            pnlDefaultOutput.Tag = UIProperty.OUTPUT_DEFAULT;

            //Prop Output
            pnlOutputName.Tag = UIProperty.OUTPUT_NAME;
            pnlOutputOrientation.Tag = UIProperty.OUTPUT_ORIENTATION;
            pnlStapleStatus.Tag = UIProperty.OUTPUT_STAPLESTATUS;
            pnlStaplePin.Tag = UIProperty.OUTPUT_STAPLEPIN;
            pnlOffsetOnePageDocs.Tag = UIProperty.OUTPUT_OFFSETONPAGEDOCUMENTS;

            //Prop Set
            pnlCollate.Tag = UIProperty.OUTPUT_COLLATE;
            pnlOffset.Tag = UIProperty.OUTPUT_OFFSET;
            pnloffsetdocumentsperjob.Tag = UIProperty.KMWS_OFFSET_DOCUMENTS_PER_JOB;
           
            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Отображает значения известных свойств в компонентах.
        /// Свойства с индексами: ModelNameIndex, StapleIndex, StaplePinIndex
        /// должны приходить с пустым списком, заполненл полем Value
        /// выбранным знечением.
        /// </summary>
        /// <param name="property"></param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Every branch, including ids with no case, ends at the IsChanged reset below, so a
            // freshly rendered property starts out unchanged.
            switch (property.PropertyID)
            {
                case UIProperty.OUTPUT_COLLATE:
                        {
                            base.RenderPropertyValue(property);
                            // The cast is unchecked: a Collate property that is not a
                            // ListPropertyEntity throws InvalidCastException here.
                            ListPropertyEntity cl = (ListPropertyEntity)property;
                            // The offset row is editable only when Collate is ReadWrite; a change
                            // in Enabled raises pnlOffset.EnabledChanged, which refreshes the
                            // offset caption.
                            pnlOffset.Enabled = (cl.Access == PropertyEntity.PropertyAccess.ReadWrite);
                            break;
                        }
                case UIProperty.OUTPUT_DEFAULT:
                        // The device's output names are normalized only in multi-set mode;
                        // otherwise the property is rendered as received.
                        if (MultiSetStyle)
                        {
                            ListPropertyEntity listPropertyEntity = property as ListPropertyEntity;
                            if (listPropertyEntity != null)
                            {
                                if (listPropertyEntity.Values != null && listPropertyEntity.Values.Count > 0)
                                {
                                    List<string> localizedValues = new List<string>();

                                    foreach (object value in listPropertyEntity.Values)
                                    {
                                        if (value != null)
                                        {
                                            // Example: "Simple Tray [Face-down]" loses "Simple"
                                            // and is trimmed to "Tray [Face-down]", then becomes
                                            // "Tray (Face-down)" and finally "Tray (Face down)";
                                            // null entries are dropped.
                                            string localizedValue = value.ToString().Replace(StringToDelete, "").Trim();
                                            localizedValue = localizedValue.Replace("[", "(");
                                            localizedValue = localizedValue.Replace("]", ")");
                                            localizedValue = localizedValue.Replace("Face-down", "Face down");
                                            localizedValue = localizedValue.Replace("Face-up", "Face up");
                                            localizedValues.Add(localizedValue);
                                        }
                                    }

                                    // The entity itself is changed, not a copy, so the base render
                                    // below and any later reader of this entity get the normalized
                                    // names.
                                    listPropertyEntity.Values = localizedValues;
                                }
                                else
                                {
                                    // When no values are reported, two fixed tray names are used
                                    // instead.
                                    listPropertyEntity.Values = new List<string>(new[] { "Top Tray", "Rear Tray" });
                                }
                            }
                        }
                        base.RenderPropertyValue(property);
                    break;

                case UIProperty.OUTPUT_NAME:
                    // Per-output properties are only stored here; each arrival re-renders all
                    // slots filled so far against the current default-output selection.
                    _originalListProperties[ModelNameIndex] = property;
                    UpdateOutputInfo();
                    break;

                case UIProperty.OUTPUT_ORIENTATION:
                    _originalListProperties[OrientationIndex] = property;
                    UpdateOutputInfo();
                    break;

                case UIProperty.OUTPUT_STAPLESTATUS:
                    _originalListProperties[StapleIndex] = property;
                    UpdateOutputInfo();
                    break;

                case UIProperty.OUTPUT_STAPLEPIN:
                    _originalListProperties[StaplePinIndex] = property;
                    UpdateOutputInfo();
                    break;
                case UIProperty.OUTPUT_OFFSETONPAGEDOCUMENTS:
                    base.RenderPropertyValue(property);
                    break;
                case UIProperty.OUTPUT_OFFSET:
                    base.RenderPropertyValue(property);
                    break;
                case UIProperty.KMWS_OFFSET_DOCUMENTS_PER_JOB:
                    base.RenderPropertyValue(property);
                    break;
                // These ids are accepted without rendering, apart from the IsChanged reset.
                case 5456:
                    break;
                case 5457:
                    break;
                case 5458:
                    break;
            }
            property.IsChanged = false;

        }
        
        /// <summary>
        /// Устанавливает обработчики.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses the base class's standard multi-set panel setup and adds nothing.
            base.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Создает независимую копию переданного списочного свойства
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>Независимая копия явлденного объекта или null, если передано null.</returns>
        private ListPropertyEntity CloneListPropertyEntity(ListPropertyEntity entity)
        {
            // Copies the listed settings into a new ListPropertyEntity with the same ids. A null
            // input yields null, which includes an orientation property that is not a
            // ListPropertyEntity when this is called from UpdateOutputInfo.
            if (entity == null)
                return null;

            return new ListPropertyEntity(entity.PropertyID, entity.ValuesPropertyId)
            {
                Access = entity.Access,
                AdditionalParams = entity.AdditionalParams,
                Available = entity.Available,
                IsChanged = entity.IsChanged,
                IsPropertyRendered = entity.IsPropertyRendered,
                PropertyAccessID = entity.PropertyAccessID,
                ReadOnlyAvailableInMultiSet = entity.ReadOnlyAvailableInMultiSet,
                SecondaryPropertyId = entity.SecondaryPropertyId,
                Tag = entity.Tag,
                Value = entity.Value,
                Values = entity.Values,
                ValueType = entity.ValueType
            };
        }

        /// <summary>
        /// For each stored per-output property, picks the element at cmbDefaultOutput.SelectedIndex
        /// from its list Value and renders it through a temporary entity with the same id, leaving
        /// the stored property untouched.
        /// </summary>
        private void UpdateOutputInfo()
        {
            for (int i = 0; i < PropsCount; ++i)
            {
                PropertyEntity property = _originalListProperties[i];
                if(property != null)
                {
                    // у нескольких свойств может быть не одинаковой структура списков, и
                    // тогда выводить их всех в одном компоненте будет не правильно, но тем
                    // не менее обновлять нужно, потому что если, например, для первого свойства
                    // список не задан, а для лотка 2, то лоток 2 для первого свойства надо
                    // заблокировать.

                    System.Collections.IEnumerable values = property.Value as System.Collections.IEnumerable;

                    // A string is itself enumerable, so it is excluded here; only a real list of
                    // per-output values is indexed.
                    if (values == null || values is string)
                        continue;

                    // Orientation is cloned as a list entity so that it keeps its Values choice
                    // list; the others need only an id and a value. Name, staple status and staple
                    // pin also have their picked value localized.
                    bool listEntityRequired = (i == OrientationIndex);
                    PropertyEntity clonedProperty = listEntityRequired
                                                        ? CloneListPropertyEntity(property as ListPropertyEntity)
                                                        : new PropertyEntity(property.PropertyID);

                    bool localizeString = (i == ModelNameIndex || i == StapleIndex || i == StaplePinIndex);

                    // Null only when the orientation property is not a ListPropertyEntity; that
                    // slot is then skipped.
                    if (clonedProperty == null)
                        continue;

                    clonedProperty.Access = property.Access;

                    // Walks the list counting the selected index down: with SelectedIndex 1 and
                    // values [A, B, C], the index reaches 0 at B. If the index is -1 or past the
                    // end, no element is picked and the entity keeps the Value it already had.
                    int index = cmbDefaultOutput.SelectedIndex;
                    foreach (object value in values)
                    {
                        if (index == 0)
                        {
                            clonedProperty.Value = value;
                            if (localizeString && clonedProperty.Value != null)
                            {
                                clonedProperty.Value = LocalizeManager.GetLocalized(clonedProperty.Value.ToString());
                            }
                            break;
                        }
                        index--;
                    }

                    base.RenderPropertyValue(clonedProperty);
                    // After the picked value is rendered, the property registered under this id is
                    // marked unchanged.
                    GetPropertyById(property.PropertyID).IsChanged = false;
                }
            }
        }

        /// <summary>
        /// Each change of the default output re-renders the per-output rows for the newly chosen
        /// tray.
        /// </summary>
        private void CmbDefaultOutputSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOutputInfo();
        }

        /// <summary>
        /// модифицированный обработчик событий RadioButton'ов для ремапинга текста Offset'а
        /// Смена текста на "OffsetEachSet" или "OffsetEachPage" в зависимости от свойства "Collate"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonCollateOnCheckedChanged(object sender, EventArgs e)
        {
            // The caption changes only while both the On button and its panel are enabled;
            // otherwise it keeps its last text.
            if (OffsetOn.Enabled && pnlOffset.Enabled)
                if (radioButtonCollateOn.Checked)
                    OffsetOn.Text = CommonDeviceProperties.LocalizeManager.GetLocalized("OffsetEachSet");
                else
                    OffsetOn.Text = CommonDeviceProperties.LocalizeManager.GetLocalized("OffsetEachPage");
        }
    }
}
