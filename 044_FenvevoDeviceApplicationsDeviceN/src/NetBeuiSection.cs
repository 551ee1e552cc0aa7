/*
 * A collapsible NetBEUI property section that plugs into PropSectionControl. It exposes its
 * collapsible panel and inner flow panel to the base class and builds its SectionEntity through
 * NetBeuiSectionEntBuilder. Panel Tags are set to UI property identifiers just before the entity
 * is built.
 */
#region

using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;

#endregion

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public partial class NetBeuiSection : PropSectionControl
	{
		private string sectionId;
		private readonly NetBeuiSectionEntBuilder sectionEntityBuilder;

		public NetBeuiSection()
		{
		    sectionId = "NetBeuiSection";
		    sectionEntityBuilder = new NetBeuiSectionEntBuilder();

		    // This must run before the subscription and checker registrations below, because they
		    // dereference fields that the designer code creates; moving it later throws a
		    // NullReferenceException.
		    InitializeComponent();

		    cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

		    // Регистрация доп. контроллеров значений (если необходимо):
		    TextBoxValueCharSetChecker txbCommentChecker = new TextBoxValueCharSetChecker(CharPatterns.U1);
		    // The comment box and the workgroup box each get their own checker with a different
		    // CharPatterns value.
		    TextBoxValueCharSetChecker workdruopCharSetChecker = new TextBoxValueCharSetChecker(CharPatterns.A1);

		    txbCommentChecker.RegisterTextBox(textBoxComment);
		    workdruopCharSetChecker.RegisterTextBox(tbxWorkgroup);

		    AddValueChecker(txbCommentChecker);
		    AddValueChecker(workdruopCharSetChecker);
		}

		#region Implementation of ISection

		public override string SectionId
		{
			get { return sectionId; }
		    set
		    {
		        sectionId = value;
		    }
		}

		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

	    #endregion

		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}

	    protected override SectionEntity InitSectionEntity()
	    {
	        var secEntity = new SectionEntity();

            // Устанавливаем HostId:
            pnlNetBEUI.Tag = UIProperty.DEV_NETWORKNETBEUI;
            // Only these three panels get a tag here; the printer name and browse master panels
            // keep none.
            pnlWorkgroup.Tag = UIProperty.KMWS_NETBEUI_WORKGROUP;
            pnlComment.Tag = UIProperty.KMWS_NETBEUI_COMMENT;

	        secEntity = sectionEntityBuilder.InitSectionEntity(MultiSetStyle);

	        return secEntity;
	    }

		protected override void SetAdditinalMultiSetPanel()
	    {
	        SetStandartAdditinalMultiSetPanel();
	    }
	}
}
