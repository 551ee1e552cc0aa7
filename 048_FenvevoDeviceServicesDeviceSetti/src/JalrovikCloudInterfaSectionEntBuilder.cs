/*
 * Builds a section for four device generations combined with bitwise OR. It contains two hidden
 * entities, 5011 and 5085, and eight list entities from 60593 to 60633. When the single-set flag
 * is off, it also adds hidden entity 6700 directly to Properties before the main array is added,
 * so 6700 comes first.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class JalrovikCloudInterfaSectionEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle)
          {
          SectionEntity secEnt = new SectionEntity();
          secEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI2 | DeviceGeneration.GDI3;

          // 5011 uses access ID 1053658, which is not 5011 plus 1048576. 5085 does follow the
          // pattern: 1053661. The same 5011 pairing also appears in the other builders here.
          ListPropertyEntity ent5011 = new ListPropertyEntity(5011);
          ent5011.PropertyAccessID = 1053658;
          ent5011.IsInvisible = true;

          ListPropertyEntity ent5085 = new ListPropertyEntity(5085);
          ent5085.PropertyAccessID = 1053661;
          ent5085.IsInvisible = true;

          ListPropertyEntity ent60593 = new ListPropertyEntity(60593);
          ent60593.PropertyAccessID = 1109169;
          ent60593.ValuesPropertyId = 2157745;

          ListPropertyEntity ent60633 = new ListPropertyEntity(60633);
          ent60633.PropertyAccessID = 1109209;
          ent60633.ValuesPropertyId = 2157785;

          ListPropertyEntity ent60597 = new ListPropertyEntity(60597);
          ent60597.PropertyAccessID = 1109173;
          ent60597.ValuesPropertyId = 2157749;

          ListPropertyEntity ent60598 = new ListPropertyEntity(60598);
          ent60598.PropertyAccessID = 1109174;
          ent60598.ValuesPropertyId = 2157750;

          ListPropertyEntity ent60599 = new ListPropertyEntity(60599);
          ent60599.PropertyAccessID = 1109175;
          ent60599.ValuesPropertyId = 2157751;

          ListPropertyEntity ent60600 = new ListPropertyEntity(60600);
          ent60600.PropertyAccessID = 1109176;
          ent60600.ValuesPropertyId = 2157752;

          ListPropertyEntity ent60601 = new ListPropertyEntity(60601);
          ent60601.PropertyAccessID = 1109177;
          ent60601.ValuesPropertyId = 2157753;

          // 60602 is hidden but still keeps its access ID and values ID.
          ListPropertyEntity ent60602 = new ListPropertyEntity(60602);
          ent60602.PropertyAccessID = 1109178;
          ent60602.ValuesPropertyId = 2157754;
          ent60602.IsInvisible = true;

         
          // This block runs only when MultiSetStyle is false. 6700's access ID follows the
          // plus-1048576 pattern, but its values ID, 2104361, is not 6700 plus 2097152. Copy both
          // exactly as written.
          if (!MultiSetStyle)
          {
              ListPropertyEntity dpent6700 = new ListPropertyEntity(6700);
              dpent6700.PropertyAccessID = 1055276;
              dpent6700.ValuesPropertyId = 2104361;
              dpent6700.IsInvisible = true;
              dpent6700.ReadOnlyAvailableInMultiSet = true;
              secEnt.Properties.Add(dpent6700);
          }
          // 60633 is passed second among the list entities, before 60597, which breaks numeric
          // order.
          secEnt.AddProperties(new PropertyEntity[] { ent5011, ent5085, ent60593, ent60633, ent60597, ent60598, ent60599, ent60600, ent60601, ent60602});
          return secEnt;
          }
    }
}
