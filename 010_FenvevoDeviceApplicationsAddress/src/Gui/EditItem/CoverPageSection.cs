/*
 * Builds the cover-page section of the address-book item editor: recipient, company and department
 * text boxes plus a Keisyou combo box, each on its own panel inside a collapsible panel.
 * InitSectionEntity applies length and character-set limits from the controller's PersonalModel
 * when one is reachable. It then returns a SectionEntity with one property per field. Each field's
 * panel Tag holds the same id as its property.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Views;
using PersonalModel = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling.PersonalModel;
using FieldDescription = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling.FieldDescription;
using Fenvevo.Device.Services.DeviceSettings;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddressBook.Gui.EditItem
{
    /// <summary>
    /// 送り状入力項目グループ
    /// </summary>
    public partial class CoverPageSection :PropSectionControl
    {
        /// <summary>
        /// Backs SectionId; the constructor sets it to "CoverPage", and the setter can replace it
        /// later.
        /// </summary>
        private string sectionId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CoverPageSection()
        {
            InitializeComponent();
            // The handler can only be attached after InitializeComponent, because cpnlSection is
            // created there and is null before it.
            this.cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;
            sectionId = "CoverPage";
        }

        #region PropSectionControlの抽象メソッド組み込み
        #region CollapsedPanelオブジェクト
        /// <summary>
        /// Returns the collapsible panel that holds every field of this section.
        /// </summary>
        public override System.Windows.Forms.Panel SectionPanel
        {
            get { return cpnlSection; }
        }
        #endregion

        #region Section ID
        /// <summary>
        /// Section IDプロパティ
        /// </summary>
        public override string SectionId
        {
            get
            {
                return sectionId;
            }
            set
            {
                sectionId = value;
            }
        }
        #endregion

        #region フローパネル
        /// <summary>
        /// Exposes flowPanel, which holds the field panels; outside Japan pnlKeisyou has been
        /// removed from it by InitSectionEntity.
        /// </summary>
        protected override System.Windows.Forms.Panel FlowPanel
        {
            get { return flowPanel; }
        }
        #endregion
        #endregion

        #region InitSectionEntity
        /// <summary>
        /// 送り状情報項目グループの初期化メソッド
        /// </summary>
        /// <returns></returns>
        protected override SectionEntity InitSectionEntity()
        {
            // 基底クラスから返されるSectionEntityインスタンスを決定する。
            SectionEntity sectionEntity = new SectionEntity();
            TrimEditBoxValues = true;

          

            // The controller, its model and its PersonalModel may each be null or of another type;
            // if any is missing, the text boxes keep their designer settings and get no
            // character-set checkers, but the properties below are still built.
            AddressBookPropertyController controller = this.GetFlowController() as AddressBookPropertyController;
            if (controller != null)
            {
                AddressBookModel model = controller.Model;
                if (model != null)
                {
                    PersonalModel p_model = model.PersonalModel;
                    if (p_model != null)
                    {
                        // 各入力テキスト欄に対して最大文字数、入力可能文字列を設定する。
                        // 送り状情報:あて名
                        FieldDescription desc = p_model.Recipient;
                        if (desc != null)
                        {
                            // MaxLength comes from the field description. A separate checker
                            // limits the box to desc.CharacterSet and is registered with the
                            // section through AddValueChecker; the same pattern repeats for
                            // company and department.
                            textBoxRecepient.MaxLength = desc.Length;
                            TextBoxValueCharSetChecker check = new TextBoxValueCharSetChecker(desc.CharacterSet);
                            check.RegisterTextBox(textBoxRecepient);
                            this.AddValueChecker(check);
                        }
                        // 送り状情報:会社名
                        desc = p_model.Company;
                        if (desc != null)
                        {
                            textBoxCompany.MaxLength = desc.Length;
                            TextBoxValueCharSetChecker check = new TextBoxValueCharSetChecker(desc.CharacterSet);
                            check.RegisterTextBox(textBoxCompany);
                            this.AddValueChecker(check);
                        }
                        // 送り状情報:部署名
                        desc = p_model.Department;
                        if (desc != null)
                        {
                            textBoxDepartment.MaxLength = desc.Length;
                            TextBoxValueCharSetChecker check = new TextBoxValueCharSetChecker(desc.CharacterSet);
                            check.RegisterTextBox(textBoxDepartment);
                            this.AddValueChecker(check);
                        }
                    }
                }
            }

            // Each property id is also stored in the Tag of the panel holding its control, so one
            // number ties the panel to its entity. For example, pnlCompany.Tag and property2 are
            // both 0x0202.
            List<PropertyEntity> properties = new List<PropertyEntity>();
            // 送り状情報:送付先
            PropertyEntity property = new PropertyEntity(0x0201);
            pnlRecepient.Tag = 0x0201;
            properties.Add(property);
            // 送り状情報:会社名	
            PropertyEntity property2 = new PropertyEntity(0x0202);
            pnlCompany.Tag = 0x0202;
            properties.Add(property2);
            // 送り状情報:部署名	
            PropertyEntity property3 = new PropertyEntity(0x0203);
            pnlDepartment.Tag = 0x0203;
            properties.Add(property3);
            // The Keisyou list property exists only when LocaleChecker.IsJapan is true; otherwise
            // its panel is removed from flowPanel, so it is neither shown nor given an entity.
            if (LocaleChecker.IsJapan)
            {
                // 送り状情報:敬称
                ListPropertyEntity property4 = new ListPropertyEntity(0x0204);
                // The list value type is ZeroBasedInt, and ValuesPropertyId points back to the
                // property's own id.
                property4.ValueType = ListPropertyEntity.ListPropertyValueType.ZeroBasedInt;
                property4.ValuesPropertyId = 0x0204;
                pnlKeisyou.Tag = 0x0204;
                properties.Add(property4);
            }
            else
                 this.flowPanel.Controls.Remove(pnlKeisyou);

            // Three properties are added outside Japan and four inside it.
            sectionEntity.AddProperties(properties);
            return sectionEntity;
        }
        #endregion
    }
}
