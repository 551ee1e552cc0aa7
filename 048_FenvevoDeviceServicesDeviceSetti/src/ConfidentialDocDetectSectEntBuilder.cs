/*
 * Builds a settings section from a long run of list and plain property entities plus several
 * hidden dependency entities. All of them are collected into one AddProperties array at the end.
 * Unlike most builders here, it does not set DeviceGeneration. Most IDs follow the usual pattern:
 * access ID is the entity ID plus 1048576, and values ID is the entity ID plus 2097152. The
 * dependency entities are the exception. InitSectionEntityNotSupported is a separate method that
 * returns a new section with nothing added.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class ConfidentialDocDetectSectEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle )
          {
          SectionEntity secEnt = new SectionEntity();

          // For example, 60526 gives access ID 1109102 and values ID 2157678.
          ListPropertyEntity ent60526 = new ListPropertyEntity(60526);
          ent60526.PropertyAccessID = 1109102;
          ent60526.ValuesPropertyId = 2157678;

          // 60527 is a list entity with an access ID but no values ID. 60695 further down is the
          // same.
          ListPropertyEntity ent60527 = new ListPropertyEntity(60527);
          ent60527.PropertyAccessID = 1109103;

          ListPropertyEntity ent60528 = new ListPropertyEntity(60528);
          ent60528.PropertyAccessID = 1109104;
          ent60528.ValuesPropertyId = 2157680;

          // 5035 and 5700 are hidden dependency entities with neither an access ID nor a values
          // ID.
          ListPropertyEntity dpent5035 = new ListPropertyEntity(5035);
          dpent5035.IsInvisible = true;

          ListPropertyEntity dpent5700 = new ListPropertyEntity(5700);
          dpent5700.IsInvisible = true;

          ListPropertyEntity ent60529 = new ListPropertyEntity(60529);
          ent60529.PropertyAccessID = 1109105;
          ent60529.ValuesPropertyId = 2157681;

          ListPropertyEntity ent60530 = new ListPropertyEntity(60530);
          ent60530.PropertyAccessID = 1109106;
          ent60530.ValuesPropertyId = 2157682;

          ListPropertyEntity ent60531 = new ListPropertyEntity(60531);
          ent60531.PropertyAccessID = 1109107;
          ent60531.ValuesPropertyId = 2157683;

          ListPropertyEntity ent60532 = new ListPropertyEntity(60532);
          ent60532.PropertyAccessID = 1109108;
          ent60532.ValuesPropertyId = 2157684;

          ListPropertyEntity ent60533 = new ListPropertyEntity(60533);
          ent60533.PropertyAccessID = 1109109;
          ent60533.ValuesPropertyId = 2157685;

          ListPropertyEntity ent60534 = new ListPropertyEntity(60534);
          ent60534.PropertyAccessID = 1109110;
          ent60534.ValuesPropertyId = 2157686;

          ListPropertyEntity ent60535 = new ListPropertyEntity(60535);
          ent60535.PropertyAccessID = 1109111;
          ent60535.ValuesPropertyId = 2157687;

          ListPropertyEntity ent60536 = new ListPropertyEntity(60536);
          ent60536.PropertyAccessID = 1109112;
          ent60536.ValuesPropertyId = 2157688;

          ListPropertyEntity ent60537 = new ListPropertyEntity(60537);
          ent60537.PropertyAccessID = 1109113;
          ent60537.ValuesPropertyId = 2157689;

          ListPropertyEntity ent60538 = new ListPropertyEntity(60538);
          ent60538.PropertyAccessID = 1109114;
          ent60538.ValuesPropertyId = 2157690;

          ListPropertyEntity ent60539 = new ListPropertyEntity(60539);
          ent60539.PropertyAccessID = 1109115;
          ent60539.ValuesPropertyId = 2157691;

          ListPropertyEntity ent60540 = new ListPropertyEntity(60540);
          ent60540.PropertyAccessID = 1109116;
          ent60540.ValuesPropertyId = 2157692;

          ListPropertyEntity ent60541 = new ListPropertyEntity(60541);
          ent60541.PropertyAccessID = 1109117;
          ent60541.ValuesPropertyId = 2157693;

          ListPropertyEntity ent60542 = new ListPropertyEntity(60542);
          ent60542.PropertyAccessID = 1109118;
          ent60542.ValuesPropertyId = 2157694;

          ListPropertyEntity ent60543 = new ListPropertyEntity(60543);
          ent60543.PropertyAccessID = 1109119;
          ent60543.ValuesPropertyId = 2157695;

          ListPropertyEntity ent60544 = new ListPropertyEntity(60544);
          ent60544.PropertyAccessID = 1109120;
          ent60544.ValuesPropertyId = 2157696;

          ListPropertyEntity ent60545 = new ListPropertyEntity(60545);
          ent60545.PropertyAccessID = 1109121;
          ent60545.ValuesPropertyId = 2157697;

          ListPropertyEntity ent60546 = new ListPropertyEntity(60546);
          ent60546.PropertyAccessID = 1109122;
          ent60546.ValuesPropertyId = 2157698;

          ListPropertyEntity ent60547 = new ListPropertyEntity(60547);
          ent60547.PropertyAccessID = 1109123;
          ent60547.ValuesPropertyId = 2157699;

          ListPropertyEntity ent60548 = new ListPropertyEntity(60548);
          ent60548.PropertyAccessID = 1109124;
          ent60548.ValuesPropertyId = 2157700;

          ListPropertyEntity ent60549 = new ListPropertyEntity(60549);
          ent60549.PropertyAccessID = 1109125;
          ent60549.ValuesPropertyId = 2157701;

          // 60708 to 60712 are plain entities with access IDs only.
          PropertyEntity ent60708 = new PropertyEntity(60708);
          ent60708.PropertyAccessID = 1109284;

          PropertyEntity ent60709 = new PropertyEntity(60709);
          ent60709.PropertyAccessID = 1109285;

          PropertyEntity ent60710 = new PropertyEntity(60710);
          ent60710.PropertyAccessID = 1109286;

          PropertyEntity ent60711 = new PropertyEntity(60711);
          ent60711.PropertyAccessID = 1109287;

          PropertyEntity ent60712 = new PropertyEntity(60712);
          ent60712.PropertyAccessID = 1109288;

          // 60550 is declared here but passed fifth in the array, directly after the hidden
          // entities 5035 and 5700.
          ListPropertyEntity ent60550 = new ListPropertyEntity(60550);
          ent60550.PropertyAccessID = 1109126;
          ent60550.ValuesPropertyId = 2157702;

          // 20101 uses its own number for the entity ID, the access ID and the values ID, instead
          // of the offsets used elsewhere. It is hidden.
          ListPropertyEntity dpent20101 = new ListPropertyEntity(20101);
          dpent20101.PropertyAccessID = 20101;
          dpent20101.ValuesPropertyId = 20101;
          dpent20101.IsInvisible = true;

          // 5337 is hidden and has no access ID or values ID.
          ListPropertyEntity dpent5337 = new ListPropertyEntity(5337);
          dpent5337.IsInvisible = true;

          // 60552 is passed before 60551, and 60695 is passed before 60553, so the array order
          // differs from the declaration order.
          ListPropertyEntity ent60551 = new ListPropertyEntity(60551);
          ent60551.PropertyAccessID = 1109127;
          ent60551.ValuesPropertyId = 2157703;

          ListPropertyEntity ent60552 = new ListPropertyEntity(60552);
          ent60552.PropertyAccessID = 1109128;
          ent60552.ValuesPropertyId = 2157704;

          ListPropertyEntity ent60553 = new ListPropertyEntity(60553);
          ent60553.PropertyAccessID = 1109129;
          ent60553.ValuesPropertyId = 2157705;

          ListPropertyEntity ent60695 = new ListPropertyEntity(60695);
          ent60695.PropertyAccessID = 1109271;

          // 60554 to 60558 are plain entities with access IDs only and close the array.
          PropertyEntity ent60554 = new PropertyEntity(60554);
          ent60554.PropertyAccessID = 1109130;

          PropertyEntity ent60555 = new PropertyEntity(60555);
          ent60555.PropertyAccessID = 1109131;
         
          PropertyEntity ent60556 = new PropertyEntity(60556);
          ent60556.PropertyAccessID = 1109132;
          
          PropertyEntity ent60557 = new PropertyEntity(60557);
          ent60557.PropertyAccessID = 1109133;
          
          PropertyEntity ent60558 = new PropertyEntity(60558);
          ent60558.PropertyAccessID = 1109134;


          // The sequence given to AddProperties comes from this array, not from the declaration
          // order above. It runs: 60526, 60527, the two hidden entities, 60550, 60528 to 60549,
          // 60708 to 60712, 20101 and 5337, then 60552, 60551, 60695, 60553 and 60554 to 60558.
          secEnt.AddProperties(new PropertyEntity[] { ent60526, ent60527, dpent5035, dpent5700, ent60550, ent60528, ent60529, ent60530, ent60531, ent60532, ent60533, ent60534, ent60535, ent60536, ent60537, ent60538, ent60539, ent60540, ent60541, ent60542, ent60543, ent60544, ent60545, ent60546, ent60547, ent60548, ent60549, ent60708, ent60709, ent60710, ent60711, ent60712, dpent20101, dpent5337, ent60552, ent60551, ent60695, ent60553, ent60554, ent60555, ent60556, ent60557, ent60558});
          return secEnt;
          }

        /// <summary>
        /// Returns a new SectionEntity without setting a device generation or adding any property
        /// or condition.
        /// </summary>
        public SectionEntity InitSectionEntityNotSupported(bool multiSetStyle)
        {
            return new SectionEntity();
        }
   }
}
