/*
 * Builds a panel of cassette checkboxes for one media group and keeps every group's cassette
 * choices in shared static bitmasks: one int per group, where bit i stands for the i-th listed
 * cassette. The Cassettes setter stores the tray list, CassettesToMediaGroup creates the
 * checkboxes, SetDataToGroupPanels packs each group's name list into the masks, and
 * BindDataToControls then marks the boxes. When a box is toggled, the handler updates its group's
 * bit, records that group in currentGroup and calls the container's BindMediaGroupPanels.
 * BindChangedDataToControls lets the other panels disable cassettes already held by any group.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

using log4net;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input
{
  public class MediaGroupPanel : UserControl
   {
     private readonly static ILog log = LogManager.GetLogger("fenvevo.log");
     public static PropertyEntity groupProp;
     /// <summary>
     /// While false, gcassetteCb_CheckedChanged ignores events, so setting Checked in code during
     /// binding does not write back into the masks.
     /// </summary>
     public static bool gropPropsAreLoaded = false;
     /// <summary>
     /// Starts as three zero masks, one per group, indexed by GroupId - 1.
     /// </summary>
     private static List<int> allGroupsCheckedCassettes = new List<int>(new int[3]);//показывает состояние всех чеков всех групп, a 0x00000000 - означает, что все чеки не установлены
     /// <summary>
     /// GroupId of the panel whose checkbox changed last; BindChangedDataToControls skips that
     /// panel.
     /// </summary>
     private static int currentGroup;
     private  int groupId;
     /// <summary>
     /// OR of all group masks: a set bit means some group already holds that cassette.
     /// </summary>
     private int allGroupsAvaliableCassettes;
     List<Cassette> cassettes;
     PropSectionControl container;
     internal Label lblGroup;
     private Panel pnlSpace;
     private TableLayoutPanel tlpGroupCassettes;
     private IContainer components = null;

     public MediaGroupPanel(PropSectionControl container)
     {
       InitializeComponent();
       this.container = container;
     }

     public int GroupId
     {
         get { return groupId; }
         set { groupId = value; }
     }

     public static List<int> AllGroupsCheckedCassettes
     {
       get { return MediaGroupPanel.allGroupsCheckedCassettes; }
       set { MediaGroupPanel.allGroupsCheckedCassettes = value; }
     }

     public string GroupTitle
     {
         set { lblGroup.Text = value; }
     }

     public ArrayList Cassettes
     {
         set
         {
             cassettes = new List<Cassette>();
             foreach (string t in value)
             {
                 // Multi-purpose tray names are dropped, so bit positions count only the remaining
                 // cassettes.
                 bool isMPTribay =  ((t == "MP Tray") || (t == "Multi Purpose Tray") || (t == "Bypass Tray"));
                 if (!isMPTribay)
                     cassettes.Add(new Cassette(t, true, false));
             }
         }
     }

     public static bool IsPropAvaliable()
     {
       return (groupProp != null && groupProp.Available);
     }
	 
		public void CassettesToMediaGroup()
     {
         // With two or fewer cassettes no checkboxes are created and the height is left unchanged.
         if (cassettes != null && cassettes.Count > 2)
         {
             // Two checkboxes per row, e.g. 5 cassettes give ceil(5 / 2) = 3 rows.
             int ltPnlRowsCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(cassettes.Count)/2));

             foreach (Cassette cscn in cassettes)
             {
               // Even positions go left and odd positions go right; cassette 3 lands in column 1,
               // row 1.
               int columnIndex = (cassettes.IndexOf(cscn) % 2 == 0) ? 0 : 1;
               int rowIndex = cassettes.IndexOf(cscn) / 2;

               CheckBox gcassetteCb = new CheckBox()
               {
                 Text = LocalizeManager.GetLocalized(cscn.casetteName),
                 Dock = DockStyle.Fill,
                 Margin = (this.Padding = new Padding(0)),
                 Height = 20
               };

               // The Tag carries the cassette's bit position, which the CheckedChanged handler
               // reads back.
               gcassetteCb.Tag = cassettes.IndexOf(cscn);

               gcassetteCb.CheckedChanged += new EventHandler(gcassetteCb_CheckedChanged);
               cscn.BindedControl = gcassetteCb;
               tlpGroupCassettes.Controls.Add(gcassetteCb, columnIndex, rowIndex);
             }

             foreach (RowStyle rs in tlpGroupCassettes.RowStyles)
             {
               rs.SizeType = SizeType.AutoSize;
             }

             SetPanelHeight(ltPnlRowsCount);
         }
     }

     private void SetPanelHeight(int ltPnlRowsCount)
     {
         // Every row is taken to be as tall as row 0, plus the spacer panel's height.
         int resultHeight = Convert.ToInt32(tlpGroupCassettes.GetRowHeights()[0] * ltPnlRowsCount + pnlSpace.Height);

         Size = new System.Drawing.Size(Size.Width, resultHeight);
     }

     public void SetDataToGroupPanels(object data)
     {
       
       // Expects a list of groups, each group being a list of cassette names; anything else is
       // logged and ignored.
       IList dataList = data as IList;
         
         if(dataList == null || cassettes == null)
         {
           log.Debug("MediaGroupPanel.SetDataToGropPanels() data is null");
           return;
         }

       // Replaces the shared list, so one call resets the masks seen by every panel.
       allGroupsCheckedCassettes = new List<int>();

       allGroupsAvaliableCassettes = 0;
       
       foreach (object groupList in dataList)
       {
         // The bits are packed into a single int, so the cassette count must fit in 32 bits.
         BitArray groupCassettesBitArr = new BitArray(cassettes.Count);

         int i = 0;
         foreach (Cassette cst in cassettes)
         {
           IList groupListAtr = groupList as IList;

           if (groupListAtr != null)
           {
             // For each cassette, the bit is set when its name appears in the group's list.
             groupCassettesBitArr[i] = groupListAtr.Contains(cst.casetteName);//так быстрее
           }
           else
           {
             log.Error("MediaGroupPanel.SetDataToGropPanels() group does not impement IList");
           }

           ++i;
         }

         var packedBits = new int[1];
         
         groupCassettesBitArr.CopyTo(packedBits, 0);

         allGroupsCheckedCassettes.Add(packedBits[0]);//каждая группа имеет битовую настройку одним инт, {[0, 0, 0...], [0, 0...]....}
       }
         
       // Pads to three masks so that GroupId - 1 indexing works when fewer groups arrive; more
       // than three are kept as they are.
       while (allGroupsCheckedCassettes.Count < 3)//потому что будет всего три группы
       {
           allGroupsCheckedCassettes.Add(0);
       }
         
         //get all avaliable cassettes with all enbled cassettes  
         foreach (int coincCassettes in allGroupsCheckedCassettes)
         {
             // E.g. masks 0b0011, 0b0100 and 0 give a union of 0b0111.
             allGroupsAvaliableCassettes = allGroupsAvaliableCassettes | coincCassettes;//типа или
         }
     }


     //вызывается только при открытии вкладки - для активирования/деактивирования галочек групп
     public void BindDataToControls()
     {
         // GroupId must be at least 1, because the own mask is read at GroupId - 1.
         if (allGroupsCheckedCassettes.Count >= GroupId)
         {
             foreach (Cassette cst in cassettes)
             {
                 CheckBox gcassetteCb = cst.BindedControl as CheckBox;
                 if (gcassetteCb != null)
                 {
                     // A cassette used by any group is disabled first; the next check re-enables
                     // the ones this group owns. With union 0b0111 and own mask 0b0011, cassettes
                     // 0 and 1 end up checked and enabled, 2 is disabled, and the rest are
                     // untouched.
                     if (Bit.IsOn(allGroupsAvaliableCassettes, (byte)cassettes.IndexOf(cst)))
                     {
                         gcassetteCb.Enabled = false;
                     }
                     
                     //если у текущей группы этот чек включен, то чек Checked=true Enabled = true
                     if (Bit.IsOn(allGroupsCheckedCassettes[GroupId - 1], (byte)cassettes.IndexOf(cst)))
                     {
                         gcassetteCb.Checked = gcassetteCb.Enabled = true;
                     }
                 }
             }
         }
     }

     //вызывается каждый раз, когда что-то меняется в другой группе, для того, чтобы узнать какие группы отключить
     public void BindChangedDataToControls()
     {
         if (allGroupsCheckedCassettes.Count >= GroupId)
         {
             // The union is rebuilt because the changed group's mask has just been updated by the
             // handler.
             allGroupsAvaliableCassettes = 0;
             foreach (int coincCassettes in allGroupsCheckedCassettes)
             {
                 allGroupsAvaliableCassettes = allGroupsAvaliableCassettes | coincCassettes;//типа или
             }

             // The panel where the change came from keeps its boxes as they are, so its own
             // cassettes stay editable.
             if (GroupId != currentGroup)
             {
                 foreach (Cassette cst in cassettes)
                 {
                     CheckBox gcassetteCb = cst.BindedControl as CheckBox;
                     if (gcassetteCb != null)
                     {
                         // A box is enabled only when no group holds its cassette, or when the
                         // block below finds it in this group's own mask.
                         gcassetteCb.Enabled = !Bit.IsOn(allGroupsAvaliableCassettes, (byte)cassettes.IndexOf(cst));

                         if (Bit.IsOn(allGroupsCheckedCassettes[GroupId - 1], (byte)cassettes.IndexOf(cst)))
                         {
                             gcassetteCb.Checked = gcassetteCb.Enabled = true;
                         }

                     }
                 }
             }
         }
     }

     private void gcassetteCb_CheckedChanged(object sender, EventArgs e)
     {
       if(gropPropsAreLoaded)
       {
         // Sets or clears this group's bit for the cassette index stored in the Tag.
         allGroupsCheckedCassettes[groupId - 1] = Bit.Set(allGroupsCheckedCassettes[groupId - 1], Convert.ToByte((sender as CheckBox).Tag), (sender as CheckBox).Checked);

         currentGroup = GroupId;
         if ((container as MediaInput) != null)
         {
           (container as MediaInput).BindMediaGroupPanels();
         }
         
         // lblGroup.Tag may hold an ErrorProvider; any error shown for the group is cleared once a
         // box changes.
         if (lblGroup.Tag as ErrorProvider != null)
             (lblGroup.Tag as ErrorProvider).Clear();
     }
     

   }

     #region Designer

     /// <summary> 
     /// Clean up any resources being used.
     /// </summary>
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
       System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaGroupPanel));
       this.lblGroup = new System.Windows.Forms.Label();
       this.pnlSpace = new System.Windows.Forms.Panel();
       this.tlpGroupCassettes = new System.Windows.Forms.TableLayoutPanel();
       this.SuspendLayout();
       // 
       // lblGroup
       // 
       resources.ApplyResources(this.lblGroup, "lblGroup");
       this.lblGroup.Name = "lblGroup";
       // 
       // pnlSpace
       // 
       resources.ApplyResources(this.pnlSpace, "pnlSpace");
       this.pnlSpace.Name = "pnlSpace";
       // 
       // tlpGroupCassettes
       // 
       resources.ApplyResources(this.tlpGroupCassettes, "tlpGroupCassettes");
       this.tlpGroupCassettes.Name = "tlpGroupCassettes";
       // 
       // MediaGroupPanel
       // 
       resources.ApplyResources(this, "$this");
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.Controls.Add(this.tlpGroupCassettes);
       this.Controls.Add(this.pnlSpace);
       this.Controls.Add(this.lblGroup);
       this.Name = "MediaGroupPanel";
       this.ResumeLayout(false);
       this.PerformLayout();

     }
     #endregion
   }

   /// <summary>
   /// Holds a cassette name, two flags and the checkbox that CassettesToMediaGroup binds to it.
   /// </summary>
   public class Cassette
   {
     public string casetteName;
     public bool isActive;
     public bool isChecked;
     private object bindedControl;
     public Cassette(string name, bool isActive, bool isChecked)
     {
       this.casetteName = name;
       this.isActive = isActive;
       this.isChecked = isChecked;
     }
     public object BindedControl
     {
       get { return bindedControl; }
       set { bindedControl = value; }
     }
   }

   /// <summary>
   /// Bit helpers on int masks, where position 0 is the lowest bit.
   /// </summary>
   static class Bit
   {
       public static bool IsOn(int Value, byte Bit)
       {
           // Shifts the wanted bit down to position 0 and tests it, e.g. IsOn(0b0100, 2) is true.
           return ((Value >> Bit & 1) == 1);
       }

       public static int Set(int Value, byte Bit)
       {
           return Set(Value, Bit, true);
       }

       public static int Set(int Value, byte Bit, bool On)
       {
           // Sets the bit with OR, or clears it with AND NOT via Clear.
           return On ? Value | (1 << Bit) : Clear(Value, Bit);
       }

       public static int Clear(int Value, byte Bit)
       {
           return Value & ~(1 << Bit);
       }

       public static int OnCount(int Value)
       {
           // Counts set bits by testing the low bit and shifting right until the value is zero,
           // e.g. 0b1011 gives 3.
           byte count = 0;
           while (Value != 0)
           {
               if ((Value & 1) == 1) count++;
               Value >>= 1;
           }

           return count;
       }
   }
}
