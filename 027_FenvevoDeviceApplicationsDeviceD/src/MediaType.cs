/*
 * Shows a collapsible paper-handling section that holds one MediaTypeControl per media type name,
 * and moves device property values between those controls and PropertyEntity objects. Incoming
 * values enter through RenderPropertyValue, which dispatches on PropertyID and creates controls on
 * demand through CreateAllControls and GetControlByName, which caches them by name in
 * paperHandlingControls. Some properties shape later ones, so render order matters: MT_LOGIC_TYPE
 * sets gLogicType, which decides how MT_WEIGHT codes are remapped through the static tables;
 * MT_AVAILABLE_MEDIA decides whether "Rough" is hidden; MT_USER_MEDIA fills namesToSet, which
 * FinishLoading later applies as display names on the UI thread. GetPropertyValue reads values
 * back after each control has saved its values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevPropertySharedClasses;
using Fenvevo.Device.Services.DeviceSettings;

using log4net;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// MediaType
    /// </summary>
    public partial class MediaType : PropSectionControl
    {

        #region Constructors and Properties

        /// <summary>
        /// MediaType
        /// </summary>
        public MediaType() : base()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because cpnlSection is created there and would
            // still be null before it.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        #region SectionId

        /// <summary>
        /// Default id; the setter lets the owner replace it.
        /// </summary>
        private string sectionId = "Paper handling";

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

        #region SectionPanel

        /// <summary>
        /// The whole collapsible section, title included, is what the owner places on screen.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }
        #endregion

        #region FlowPanel

        /// <summary>
        /// Media type controls are added to panelMediaType, not to this panel.
        /// </summary>
        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }
        #endregion

        #endregion

        #region Private Methods

        protected override SectionEntity InitSectionEntity()
        {
            // The builder receives MultiSetStyle, so the section entity can differ between single
            // and multi-set editing.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void DisableControls()
        {
            // Only controls already created through GetControlByName are affected; names rendered
            // later get new controls, which also start disabled.
            foreach (KeyValuePair<string, MediaTypeControl> kp in paperHandlingControls)
            {
                MediaTypeControl paperHandlingItem = kp.Value;
                paperHandlingItem.MediaTypeEnabled = false;
            }
        }

        /// <summary>
        /// Renders the property value.
        /// </summary>
        /// <param name="property">The property.</param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // The logic type only records which weight table applies; it creates no controls and
            // returns before the rendered flags are touched, so MT_LOGIC_TYPE is never marked
            // rendered here.
            if (property.PropertyID == PropertyIDs.MT_LOGIC_TYPE)
            {
                // A value that is not a list leaves gLogicType unchanged.
                ListPropertyEntity mt_logic_type = property as ListPropertyEntity;
                if (mt_logic_type == null) return;
                IList mt_logic_values = mt_logic_type.Values;
                if (mt_logic_values != null)
                {                    
                    // The number of weight levels picks the table: 4 levels select table A (1), 8
                    // select B (2), 10 select C (3), 7 select D (4). Any other count leaves
                    // gLogicType as it was, 0 at first, which sends MT_WEIGHT down its uncorrected
                    // branch.
                    switch (mt_logic_values.Count)
                    {
                        case 4:
                            gLogicType = 1;
                            break;
                        case 7:
                            // isExtraHeavy is static, so once an instance sets it every instance
                            // sees it, and CorrectForLogic then uses table B instead of D for
                            // logic type 4.
                            if (mt_logic_values.Contains("Extra Heavy")) isExtraHeavy = true;
                            gLogicType = 4;
                            break;
                        case 8:
                            gLogicType = 2;
                            break;
                        case 10:
                            gLogicType = 3;
                            break;
                    }
                }
                return;
            }     
       
            // Every property of the section has its rendered flag saved and cleared for the length
            // of this render; the finally block restores them by index, so the property list must
            // keep its count and order meanwhile.
            SectionEntity sect = GetSectionEntity();
            List<bool> isSelected = new List<bool>();

            for (int i = 0; i < sect.Properties.Count; i++)
            { 
                PropertyEntity prop = sect.Properties[i];
                isSelected.Add(prop.IsPropertyRendered);
                prop.IsPropertyRendered = false;
            }


            try
            {
                // The panel stays hidden while controls are created or updated; finally shows it
                // again even after a logged exception.
                panelMediaType.Visible = false;

                switch (property.PropertyID)
                {
                    case PropertyIDs.MT_AVAILABLE_MEDIA:
                        // Converts the nested ArrayList value into rows of strings; entries that
                        // are not ArrayLists are skipped.
                        List<List<string>> mediaMatrix = new List<List<string>>();

                        ArrayList arrayMediaMatrix = property.Value as ArrayList;

                        if (arrayMediaMatrix != null)
                        {
                            foreach (object element in arrayMediaMatrix)
                            {
                                ArrayList arrayArray = element as ArrayList;

                                if (arrayArray == null) continue;

                                List<string> mediaArray = new List<string>();

                                foreach (object element2 in arrayArray)
                                    mediaArray.Add(element2.ToString());

                                mediaMatrix.Add(mediaArray);
                            }

                            // The result is kept for later CreateAllControls calls, so
                            // MT_AVAILABLE_MEDIA must be rendered before the name lists for
                            // "Rough" to be hidden.
                            isJapanMediaTypeDisabled = IsJapanMediaTypeDisabled(mediaMatrix);
                        }

                        break;
                    case PropertyIDs.MT_USER_MEDIA:

                        ArrayList mediaTable = property.Value as ArrayList;

                        // Row 0 holds media type names and row 1 their display names, matched by
                        // index.
                        if (mediaTable != null && mediaTable.Count >= 2)
                        {
                            ArrayList mediaTypeNames = mediaTable[0] as ArrayList;
                            ArrayList mediaTypeDisplayNames = mediaTable[1] as ArrayList;

                            if (mediaTypeNames != null && mediaTypeDisplayNames != null)
                            {

                                // Display names are collected only when there are more than 11
                                // names, and then only for the last 8. Example: 12 names give
                                // indices 4 to 11; the loop also stops at the end of the
                                // display-name row if that row is shorter.
                                if (mediaTypeNames.Count > 11)
                                {
                                    for (int xCounter = mediaTypeNames.Count - 8; xCounter < mediaTypeNames.Count && xCounter< mediaTypeDisplayNames.Count; xCounter++)
                                    {
                                        string key = mediaTypeNames[xCounter].ToString();
                                        // A name seen again overwrites its earlier display name
                                        // instead of throwing on a duplicate key.
                                        if (!namesToSet.ContainsKey(key))
                                            namesToSet.Add(mediaTypeNames[xCounter].ToString(), mediaTypeDisplayNames[xCounter].ToString());
                                        else
                                            namesToSet[key] = mediaTypeDisplayNames[xCounter].ToString();
                                    }
                                }                                
                            }                                                       
                        }

                        // This case returns instead of breaking, so IsChanged is not cleared for
                        // MT_USER_MEDIA, although the finally block still runs.
                        CreateAllControls(property);

                        return;
                        
                    case PropertyIDs.MT_DUPLEX:
                        // Only controls that already exist receive the duplex flag; it is true
                        // only for the exact string "Yes", and false for any other or missing
                        // value.
                        foreach (KeyValuePair<string, MediaTypeControl> kp in paperHandlingControls)
                        {
                            MediaTypeControl paperHandlingItem = kp.Value;
                            string duplex = property.Value as string;
                            if (duplex != null)
                                paperHandlingItem.HasDuplex = duplex.Equals("Yes");
                            else
                                paperHandlingItem.HasDuplex = false;
                        }
                        break;
                    case PropertyIDs.MT_WEIGHT:
                        // A nonzero gLogicType means the weight codes must be remapped to that
                        // table, and it also becomes the weight type given to every control.
                        int mt_weight_type = gLogicType;

                        if (mt_weight_type != 0)
                        {
                            try
                            {
                                // Drops a leading int entry from the list. If the first entry is
                                // not an int, or the value is missing, the catch swallows the
                                // error and the list stays as it was.
                                int cb_type_mw = (int)((ArrayList)property.Value)[0];
                                ((ArrayList)property.Value).RemoveAt(0);
                            }
                            catch
                            {
                            }
                            ArrayList weightVals = property.Value as ArrayList;
                            if (weightVals != null)
                            {
                                foreach (object element in weightVals)
                                {
                                    ArrayList val = element as ArrayList;

                                    try
                                    {

                                        if (val != null)
                                        {
                                            // Each record's level code at index 1 is rewritten in
                                            // place. Example: with gLogicType 1, code 14 (Heavy1)
                                            // becomes 2. A record without an int there, or a code
                                            // missing from the target table, is logged and left
                                            // unchanged.
                                            val[1] = CorrectForLogic((int)val[1], gLogicType);
                                        }
                                    }
                                    catch (Exception ex2)
                                    {
                                        log.Debug("MediaType->RenderPropertyValue MT_WEIGHT Correcting values Exception catch : ", ex2);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (property.Value != null)
                            {
                                try //Это делается для того чтобы отсечь первую опцию (тип A(F) or B(I)), т.к. она уже есть в серверной модели. 
                                {
                                    // Without a known logic type, a leading int entry is read as
                                    // the weight type and removed.
                                    mt_weight_type = (int)((ArrayList)property.Value)[0];
                                    ((ArrayList)property.Value).RemoveAt(0);
                                }
                                catch (InvalidCastException)
                                {
                                    // When the first entry is a record rather than an int, the
                                    // type is inferred from its level code instead, 2 by default.
                                    mt_weight_type = 2;
                                    if (((ArrayList)property.Value)[0] is ArrayList)
                                    {
                                        ArrayList obj = (ArrayList)((ArrayList)property.Value)[0];
                                        if (obj[1] is int)
                                        {
                                            int testing = (int)obj[1];

                                            // Codes below 10 belong to the 0 to 3 range of table
                                            // A. Example: a code of 14 gives type 2, a code of 2
                                            // gives type 1.
                                            mt_weight_type = (testing >= 10)
                                            ? 2 : 1;
                                        }
                                    }
                                }
                            }
                            else if (MultiSetStyle)
                            {
                                // In multi-set editing a missing value still builds controls,
                                // using type 2.
                                mt_weight_type = 2;
                            }
                            else
                            {
                                // In single-set editing a missing weight creates no controls and
                                // updates none, though IsChanged is still cleared below.
                                break;
                            }
                        }
                    

                        // Controls for any names not seen yet are created before the weight is
                        // handed to each one.
                        CreateAllControls(property);

                        foreach (KeyValuePair<string, MediaTypeControl> kp in paperHandlingControls)
                        {
                            try
                            {
                                MediaTypeControl paperHandlingItem = kp.Value;

                                // Every control receives the same weight type and the whole weight
                                // property; a failure on one control is logged and the rest are
                                // still updated.
                                paperHandlingItem.WeightType = mt_weight_type;
                                paperHandlingItem.Weight = property;
                            }
                            catch (Exception ex3)
                            {
                                log.Debug("MediaType->RenderPropertyValue MT_WEIGHT Exception catch : ", ex3);
                            }
                        }

                        break;

                    case PropertyIDs.MT_TEMPERATURE:
                    case PropertyIDs.MT_DENSITY:
                    case PropertyIDs.MT_MULTIPLEX:
                    case PropertyIDs.MT_HAS_MP:
                        // These four properties share one path: create any missing controls, then
                        // give each control the whole property. MT_MULTIPLEX goes to Duplex and
                        // MT_HAS_MP to ManageLevel.
                        CreateAllControls(property);

                        foreach (KeyValuePair<string, MediaTypeControl> kp in paperHandlingControls)
                        {
                            MediaTypeControl paperHandlingItem = kp.Value;

                            switch (property.PropertyID)
                            {
                                case PropertyIDs.MT_TEMPERATURE:
                                    paperHandlingItem.Temperature = property;
                                    break;
                                case PropertyIDs.MT_DENSITY:
                                    paperHandlingItem.Density = property;
                                    break;
                                case PropertyIDs.MT_MULTIPLEX:
                                    paperHandlingItem.Duplex = property;
                                    break;
                                case PropertyIDs.MT_HAS_MP:
                                    paperHandlingItem.ManageLevel = property;
                                    break;

                            }
                        }

                        break;
                }

                // Reached only by cases that break out of the switch without an exception.
                property.IsChanged = false;
            }
            catch (Exception ex)
            {
                log.Debug("MediaType->RenderPropertyValue Exception catch : ", ex);
            }
            finally
            {
                panelMediaType.Visible = true;
                for (int i = 0; i < isSelected.Count; i++)
                    sect.Properties[i].IsPropertyRendered = isSelected[i];
                // The rendered property is marked rendered even if its handling failed.
                property.IsPropertyRendered = true;
            }
        }

        /// <summary>
        /// Determines whether [is japan media type disabled].
        /// </summary>
        /// <param name="mediaMatrix">The media matrix.</param>
        private static bool IsJapanMediaTypeDisabled(ICollection<List<string>> mediaMatrix)
        {
            // Null or empty input, or input whose rows are all empty, never disables "Rough".
            if (mediaMatrix == null || mediaMatrix.Count == 0)
                return false;

            bool haveAvailableMediaTypes = false;

            foreach (List<string> mediaArray in mediaMatrix)
            {
                if (mediaArray.Count > 0)
                {
                    haveAvailableMediaTypes = true;
                    break;
                }
            }

            if (!haveAvailableMediaTypes)
                return false;

            // Any row listing "Rough" keeps it enabled. Example: rows {"Plain"} and {"Bond"} give
            // true; adding "Rough" to either row gives false.
            foreach (List<string> mediaArray in mediaMatrix)
            {
                foreach (string media in mediaArray)
                {
                    if (media != null && media.Equals("Rough"))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="property">The property.</param>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Only these four properties are read back from the controls; each control saves its
            // values first, and every other property is returned as stored.
            if (property.PropertyID == PropertyIDs.MT_TEMPERATURE
                || property.PropertyID == PropertyIDs.MT_WEIGHT
                || property.PropertyID == PropertyIDs.MT_DENSITY
                || property.PropertyID == PropertyIDs.MT_MULTIPLEX)
            {
                foreach (KeyValuePair<string, MediaTypeControl> kp in paperHandlingControls)
                    kp.Value.SaveValues();

                // In multi-set editing a list whose records are all empty is returned as null.
                if (MultiSetStyle && property.Value != null && property.Value is IEnumerable)
                {
                    bool hasNotEmptyRecords = false;
                    
                    foreach (object record in (IEnumerable)property.Value)
                    {
                        // A record counts as empty only when it is an ArrayList of at least two
                        // entries with null at index 1; anything else counts as a value. Example:
                        // {{"Plain", null}, {"Bond", null}} returns null, and an empty list
                        // returns null as well.
                        if (record is ArrayList && ((ArrayList)record).Count > 1)
                        {
                            object checkObject = ((ArrayList)record)[1];
                            if (checkObject != null)
                            {
                                hasNotEmptyRecords = true;
                                break;
                            }
                        }
                        else
                        {
                            hasNotEmptyRecords = true;
                            break;
                        }
                    }

                    if (!hasNotEmptyRecords)
                    {
                        return null;
                    }
                }
            }

            return property.Value;
        }

        public override void FinishLoading()
        {
            // The names work item runs on a pool thread and immediately marshals back to the UI
            // thread; it reads namesToSet as filled by MT_USER_MEDIA rendering.
            ThreadPool.QueueUserWorkItem(LoadMediaTypeNames);
            base.FinishLoading();
        }

        /// <summary>
        /// Sets the additinal multi set panel.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            // The panel is created once and only in multi-set editing; later calls see it already
            // set and do nothing.
            if (MultiSetStyle && additionalMultiSetPanel == null)
            {
                // create
                additionalMultiSetPanel = new AdditionalMultiSetPanel(this);

                // atach
                panelMediaType.Controls.Add(additionalMultiSetPanel);

                // set props
                additionalMultiSetPanel.Dock = DockStyle.Bottom;
                // With DockStyle.Bottom it sits below the top-docked media type controls.
                additionalMultiSetPanel.BringToFront();
            }
        }

        /// <summary>
        /// Gets the control by name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="addToControls">if set to <c>true</c> [add to controls].</param>
        private MediaTypeControl GetControlByName(String name, bool addToControls)
        {
            // Controls are cached by name, so later calls return the existing control and ignore
            // addToControls.
            if (!paperHandlingControls.ContainsKey(name))
            {
                MediaTypeControl paperHandlingItem = new MediaTypeControl();
                paperHandlingItem.Owner = Owner;
                paperHandlingItem.MediaName = name;
                paperHandlingItem.MultiSet = MultiSetStyle;

                // A control created with addToControls false is hidden and never added to the
                // panel, yet stays in the cache.
                if (!addToControls)
                    paperHandlingItem.Visible = false;
                else
                {
                    // In multi-set editing only names starting with "Custom" are shown; the other
                    // controls are created and cached but not added to the panel.
                    if (MultiSetStyle)
                    {
                        // add only custom to multiset
                        if (name.StartsWith("Custom"))
                            AddToFlowPanel(paperHandlingItem);
                    }
                    else
                        AddToFlowPanel(paperHandlingItem);
                }

                // Docked controls are laid out in reverse z-order, so bringing each new one to the
                // front places it below those created earlier, stacking them top to bottom in
                // creation order.
                paperHandlingItem.Dock = DockStyle.Top;
                paperHandlingItem.BringToFront();
                // New controls start disabled.
                paperHandlingItem.MediaTypeEnabled = false;

                paperHandlingControls[name] = paperHandlingItem;
            }

            return paperHandlingControls[name];
        }

        private void AddToFlowPanel(Control panel)
        {
            panelMediaType.Controls.Add(panel);
            // When the multi-set panel was the last child before this add, it is moved back to the
            // last index and its tab index set just after the new control.
            if (panelMediaType.Controls.Count > 1 && panelMediaType.Controls[panelMediaType.Controls.Count - 2] == additionalMultiSetPanel)
            {
                panelMediaType.Controls.SetChildIndex(additionalMultiSetPanel, panelMediaType.Controls.Count - 1);
                additionalMultiSetPanel.TabIndex = panel.TabIndex + 1;
            }
        }

        /// <summary>
        /// Creates the all controls.
        /// </summary>
        /// <param name="property">The property.</param>
        private void CreateAllControls(PropertyEntity property)
        {
            // Names come from the list values of a ListPropertyEntity, or else from the first row
            // of an ArrayList value; an empty or missing first row creates nothing.
            List<string> namesArray = null;

            ListPropertyEntity entity = property as ListPropertyEntity;
            
            if(entity != null)
                namesArray = entity.Values;

            if (namesArray == null)
            {
                ArrayList propValue = property.Value as ArrayList;

                if (propValue == null || propValue.Count == 0)
                    return;

                ArrayList propArray = propValue[0] as ArrayList;

                if (propArray == null || propArray.Count == 0)
                    return;

                namesArray = new List<string>();

                foreach (object val in propArray)
                    namesArray.Add(val.ToString());
            }

            // A hidden "Rough" control is created first, so any later request for "Rough" returns
            // that hidden control from the cache.
            if (isJapanMediaTypeDisabled)
            {
                namesArray.Remove("Rough");
                GetControlByName("Rough", false);
            }

            // Null names are skipped; names already cached are not created again.
            foreach (String name in namesArray)
            {
                if( name != null )
                    GetControlByName(name, true);
            }
        }

        /// <summary>
        /// Loads the media type names.
        /// </summary>
        /// <param name="state">The state.</param>
        private void LoadMediaTypeNames(object state)
        {
			// Invoke blocks this pool thread until the UI thread has run the update, since
			// WinForms controls must be changed on the thread that created them.
			if (InvokeRequired)
			{
				Invoke(new UpdateMediaTypeNamesDelegate(UpdateMediaTypeNames), new object[]{namesToSet});
			}
			else
			{
				UpdateMediaTypeNames(namesToSet);
			}
        }

        /// <summary>
        /// Updates the media type names.
        /// </summary>
        /// <param name="names">The names.</param>
		private void UpdateMediaTypeNames(Dictionary<string, string> names)
		{
			// A name with no control yet gets a new visible one, so names from user media can add
			// controls beyond those created from the name lists.
			foreach (string kyTypeName in names.Keys)
				GetControlByName(kyTypeName, true).DisplayMediaName = names[kyTypeName];
		}
    	#endregion

        /// <summary>
        /// Signature used to marshal UpdateMediaTypeNames through Invoke.
        /// </summary>
        private delegate void UpdateMediaTypeNamesDelegate(Dictionary<string, string> namesToSet);
		    
        #region Protected Fields

        /// <summary>
        /// Holds exactly one control per media name; entries are added on demand and no code in
        /// this class removes them.
        /// </summary>
        private readonly Dictionary<string, MediaTypeControl> paperHandlingControls = new Dictionary<string, MediaTypeControl>();

        /// <summary>
        /// Maps media type names to their display names; written during MT_USER_MEDIA rendering and
        /// read on the UI thread by UpdateMediaTypeNames.
        /// </summary>
        private readonly Dictionary<string, string> namesToSet = new Dictionary<string, string>();

        /// <summary>
        /// true if Japan Media Type Disabled
        /// </summary>
        private bool isJapanMediaTypeDisabled;

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        #endregion

        #region Private Methods

        /// <summary>
        /// 0 until MT_LOGIC_TYPE is rendered; 1 to 4 pick tables A, B, C and D in CorrectForLogic.
        /// </summary>
        private int gLogicType = 0;
        public static bool isExtraHeavy = false;
        private MediaTypeSectEntBuilder sectionEntityBuilder = new MediaTypeSectEntBuilder();
        /// <summary>
        /// Created lazily by SetAdditinalMultiSetPanel and only in multi-set editing, so it can be
        /// null.
        /// </summary>
        private AdditionalMultiSetPanel additionalMultiSetPanel;
        

        /// <summary>
        /// Dictionary with Fenvevo &lt;--&gt; strType matches
        /// </summary>
        private static readonly Dictionary<int, string> dictFenvevoToStr = new Dictionary<int, string>();

        /// <summary>
        /// Dictionaries for correct values for different media types 
        /// </summary>
        private static readonly Dictionary<string, int> dictStrToFenvevoA = new Dictionary<string, int>();
        private static readonly Dictionary<string, int> dictStrToFenvevoB = new Dictionary<string, int>();
        private static readonly Dictionary<string, int> dictStrToFenvevoC = new Dictionary<string, int>();
        private static readonly Dictionary<string, int> dictStrToFenvevoD = new Dictionary<string, int>();

        static MediaType()
        {
            // Level codes fall into three ranges naming the same levels: 0 to 3 (four levels), 10
            // to 17 (eight) and 20 to 29 (ten).
            dictFenvevoToStr.Add(0, "Light");
            dictFenvevoToStr.Add(1, "Normal1");
            dictFenvevoToStr.Add(2, "Heavy1");
            dictFenvevoToStr.Add(3, "Extra Heavy");
            
            dictFenvevoToStr.Add(10, "Light");
            dictFenvevoToStr.Add(11, "Normal1");
            dictFenvevoToStr.Add(12, "Normal2");
            dictFenvevoToStr.Add(13, "Normal3");
            dictFenvevoToStr.Add(14, "Heavy1");
            dictFenvevoToStr.Add(15, "Heavy2");
            dictFenvevoToStr.Add(16, "Heavy3");
            dictFenvevoToStr.Add(17, "Extra Heavy");
            
            dictFenvevoToStr.Add(20, "Light");
            dictFenvevoToStr.Add(21, "Normal1");
            dictFenvevoToStr.Add(22, "Normal2");
            dictFenvevoToStr.Add(23, "Normal3");
            dictFenvevoToStr.Add(24, "Heavy1");
            dictFenvevoToStr.Add(25, "Heavy2");
            dictFenvevoToStr.Add(26, "Heavy3");
            dictFenvevoToStr.Add(27, "Heavy4");
            dictFenvevoToStr.Add(28, "Heavy5");
            dictFenvevoToStr.Add(29, "Extra Heavy");

            // Each reverse table maps level names into one range; its size matches the level count
            // that selects it in RenderPropertyValue: A has 4, B 8, C 10.
            dictStrToFenvevoA.Add("Light", 0);
            dictStrToFenvevoA.Add("Normal1", 1);
            dictStrToFenvevoA.Add("Heavy1", 2);
            dictStrToFenvevoA.Add("Extra Heavy", 3);
            

            dictStrToFenvevoB.Add("Light", 10);
            dictStrToFenvevoB.Add("Normal1", 11);
            dictStrToFenvevoB.Add("Normal2", 12);
            dictStrToFenvevoB.Add("Normal3", 13);
            dictStrToFenvevoB.Add("Heavy1", 14);
            dictStrToFenvevoB.Add("Heavy2", 15);
            dictStrToFenvevoB.Add("Heavy3", 16);
            dictStrToFenvevoB.Add("Extra Heavy", 17);

            dictStrToFenvevoC.Add("Light", 20);
            dictStrToFenvevoC.Add("Normal1", 21);
            dictStrToFenvevoC.Add("Normal2", 22);
            dictStrToFenvevoC.Add("Normal3", 23);
            dictStrToFenvevoC.Add("Heavy1", 24);
            dictStrToFenvevoC.Add("Heavy2", 25);
            dictStrToFenvevoC.Add("Heavy3", 26);
            dictStrToFenvevoC.Add("Heavy4", 27);
            dictStrToFenvevoC.Add("Heavy5", 28);
            dictStrToFenvevoC.Add("Extra Heavy", 29);

            // Table D uses the 10 to 16 codes of B but has no "Extra Heavy", matching the
            // seven-level case.
            dictStrToFenvevoD.Add("Light", 10);
            dictStrToFenvevoD.Add("Normal1", 11);
            dictStrToFenvevoD.Add("Normal2", 12);
            dictStrToFenvevoD.Add("Normal3", 13);
            dictStrToFenvevoD.Add("Heavy1", 14);
            dictStrToFenvevoD.Add("Heavy2", 15);
            dictStrToFenvevoD.Add("Heavy3", 16);
        }

        /// <summary>
        /// Correct for logic
        /// </summary>
        private static int CorrectForLogic(int val, int logicType)
        {
            // Remaps by name: the code is turned into its level name, then looked up in the chosen
            // table. Example: val 24 (Heavy1) with logicType 2 gives 14. A code or name missing
            // from a table throws KeyNotFoundException, such as val 15 (Heavy2) with logicType 1;
            // any logicType outside 1 to 4 returns val unchanged.
            int corrected = val;
            String strType = dictFenvevoToStr[val];
            switch (logicType)
            {
                case 1:
                    corrected = dictStrToFenvevoA[strType];
                    break;
                case 2:
                    corrected = dictStrToFenvevoB[strType];
                    break;
                case 3:
                    corrected = dictStrToFenvevoC[strType];
                    break;
                case 4:
                    corrected = (isExtraHeavy) ? dictStrToFenvevoB[strType] : dictStrToFenvevoD[strType];
                    break;
            }

            return corrected;
        }
        #endregion


    }
}
