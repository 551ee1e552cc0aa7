/*
 * Builds a section for four device generations from two hidden entities, 5011 and 5085, four plain
 * entities, and list entities 60350 to 60353, 60381 and 60473, plus plain entity 60474. When
 * MultiSetStyle is false, it also adds hidden entity 6700 directly to Properties before the main
 * array is added.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class UniversalPrintSectionEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle)
          {
          SectionEntity secEnt = new SectionEntity();
          secEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI2 | DeviceGeneration.GDI3;


          // 5011 uses access ID 1053658, which is not 5011 plus 1048576. 5085 matches the pattern
          // at 1053661.
          ListPropertyEntity ent5011 = new ListPropertyEntity(5011);
          ent5011.PropertyAccessID = 1053658;
          ent5011.IsInvisible = true;

          ListPropertyEntity ent5085 = new ListPropertyEntity(5085);
          ent5085.PropertyAccessID = 1053661;
          ent5085.IsInvisible = true;

          // 60357 is declared ahead of 60347 and is also passed ahead of it.
          PropertyEntity ent60357 = new PropertyEntity(60357);
          ent60357.PropertyAccessID = 1108933;

          PropertyEntity ent60347 = new PropertyEntity(60347);
          ent60347.PropertyAccessID = 1108923;

          PropertyEntity ent60348 = new PropertyEntity(60348);
          ent60348.PropertyAccessID = 1108924;

          PropertyEntity ent60349 = new PropertyEntity(60349);
          ent60349.PropertyAccessID = 1108925;

          // For example, 60350 gives access ID 1108926 and values ID 2157502.
          ListPropertyEntity ent60350 = new ListPropertyEntity(60350);
          ent60350.PropertyAccessID = 1108926;
          ent60350.ValuesPropertyId = 2157502;

          ListPropertyEntity ent60351 = new ListPropertyEntity(60351);
          ent60351.PropertyAccessID = 1108927;
          ent60351.ValuesPropertyId = 2157503;

          ListPropertyEntity ent60352 = new ListPropertyEntity(60352);
          ent60352.PropertyAccessID = 1108928;
          ent60352.ValuesPropertyId = 2157504;

          ListPropertyEntity ent60353 = new ListPropertyEntity(60353);
          ent60353.PropertyAccessID = 1108929;
          ent60353.ValuesPropertyId = 2157505;

          // 60381 is hidden but keeps both of its IDs.
          ListPropertyEntity ent60381 = new ListPropertyEntity(60381);
          ent60381.PropertyAccessID = 1108957;
          ent60381.ValuesPropertyId = 2157533;
          ent60381.IsInvisible = true;


          ListPropertyEntity ent60473 = new ListPropertyEntity(60473);
          ent60473.PropertyAccessID = 1109049;
          ent60473.ValuesPropertyId = 2157625;

          PropertyEntity ent60474 = new PropertyEntity(60474);
          ent60474.PropertyAccessID = 1109050;

          // 6700's values ID, 2104361, is not 6700 plus 2097152, even though its access ID,
          // 1055276, does follow the plus-1048576 pattern. Copy both exactly as written.
          if (!MultiSetStyle)
          {
              ListPropertyEntity dpent6700 = new ListPropertyEntity(6700);
              dpent6700.PropertyAccessID = 1055276;
              dpent6700.ValuesPropertyId = 2104361;
              dpent6700.ReadOnlyAvailableInMultiSet = true;
              dpent6700.IsInvisible = true;
              secEnt.Properties.Add(dpent6700);
          }
          // The array follows the declaration order.
          secEnt.AddProperties(new PropertyEntity[] { ent5011, ent5085, ent60357, ent60347, ent60348, ent60349, ent60350, ent60351, ent60352, ent60353,
              ent60381, ent60473, ent60474});
          return secEnt;
          }
    }
}
