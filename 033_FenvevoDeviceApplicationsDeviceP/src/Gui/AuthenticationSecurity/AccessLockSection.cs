using System;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Device.Applications.DevicePAC.Gui.AuthenticationSecurity
{
    /// <summary>
    /// Общие свойства
    /// </summary>
    public partial class AccessLockSection : PropSectionControl
    {
        /// <summary>
        /// Идентификатор секции
        /// </summary>
        const string _sectionId = "Access lock";
        /// <summary>
        /// Log4netfield
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Идентификатор секции
        /// </summary>
        public override string SectionId
        {
            // A constant rather than a resource string, so the identifier stays the same whatever
            // the interface language.
            get { return _sectionId; }
        }

        /// <summary>
        /// Панель (контейнер) для размещения сворачивающихся плашек/избранного
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// Обобщенный Panel секции
        /// </summary>
        protected override Panel FlowPanel
        {
            // Holds the four setting rows: lock on/off, allowed attempts (at most 10), lock time
            // (at most 60) and lock target.
            get { return flowPanel; }
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public AccessLockSection()
        {
            InitializeComponent();
            // Subscribed only after InitializeComponent, because cpnlSection is created there and
            // would still be null before it.
            this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_OnPanelExpanding);
        }


        /// <summary>
        /// Свернуть/развернуть секции плашек верхнего уровня
        /// </summary>
        /// <param name="isCollapsed">True - свернуть, False - развернуть</param>
        public override void Collapse(bool isCollapsed)
        {
            this.cpnlSection.Collapsed = isCollapsed;
        }


        /// <summary>
        /// Установить контрол для изменения свойств (перегружается в наследниках)
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            this.SetStandartAdditinalMultiSetPanel();
        }
    }
}
