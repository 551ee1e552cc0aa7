/*
 * Converts lists of media group and size profile objects to and from comma-separated text files.
 * For media groups, MediaProfileStoreToFile writes the fixed header from GetMediaGroupHeaders and
 * one fully quoted row per object. DeserializeMediaGroupFile first has IsMediaCSVValid check the
 * header, then maps each row's cells to properties by header name, setting a typed field's
 * Supported or Specified flag only when its cell holds a value. For size profiles,
 * SizeProfileStoreToFile builds headers and cells by reflection over SizeProfileAttribute and
 * writes them unquoted in the invariant culture, and DeserializeSizeProfileFile reads them back
 * after IsSizeCSVValid accepts the header.
 */
namespace Fenvevo.Device.Controllers.MediaCatalogController
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Reflection;
    using System.Linq;
    using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
    using log4net;

    /// <summary>
    /// Holds only static members, and the only shared state is the logger, so the methods can be
    /// called in any order and each call opens, reads or writes its own file. The two formats
    /// differ: media cells are quoted and formatted in the current culture, while size cells are
    /// unquoted and formatted in the invariant culture. Each reader therefore pairs with its own
    /// writer.
    /// </summary>
    public class CsvReaderWriter
    {
        /// <summary>
        /// Named logger used by every call of the class; in this class only the media group reader
        /// writes to it, and only when parsing a file throws.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");


        /// <summary>
        /// Builds the media group column header in the same order in which MediaProfileStoreToFile
        /// appends row values: two group columns, four size columns, five media columns, forty
        /// group information columns and thirty-one engine columns. The names do not depend on the
        /// values in the argument. The reader matches cells by these names rather than by position,
        /// so renaming one here needs the same change in DeserializeMediaGroupFile. Adding one
        /// needs a value at the same position in the writer.
        /// </summary>
        public static List<string> GetMediaGroupHeaders(MediaGroupObj mediaGroupObj)
        {
            // The two leading columns hold the group's id and its Xjmf text; the writer fills them
            // from MediaGroupId and MediaXjmf, and writes each as "-" when empty.
            List<string> headers = new List<string>
            {
                "MediaGroupId","MediaGroupXjmf",
            };
            SizeProfileAttribute sizeProfileAttributeObj = mediaGroupObj.SizeProfileAttribute;
            // The four size columns pair with Size_list, Dimension_x, Dimension_y and
            // Dimension_unit. The writer leaves the last three as empty quoted cells when their
            // Supported flag is false.
            headers.Add("SizeProfileAttributeSizeName");
            headers.Add("SizeProfileAttributeDimensionX");
            headers.Add("SizeProfileAttributeDimensionY");
            headers.Add("SizeProfileAttributeDimensionUnit");
            MediaAttribute mediaAttributeObj = mediaGroupObj.MediaAttribute;
            // ProductId comes after GrainDirection here, and the writer appends Product_id at that
            // same slot. Moving a name in this list without moving its value in the writer shifts
            // every later column.
            headers.Add("MediaAttributeName");
            headers.Add("MediaAttributePaperSize");
            headers.Add("MediaAttributeGrainDirection");
            headers.Add("MediaAttributeProductId");
            headers.Add("MediaAttributeFeedDirection");
            GroupInformation groupInformationObj = mediaGroupObj.GroupInformation;
            // GroupInformationId starts the forty group information columns. The reader tests it
            // in a separate if rather than in the long else-if chain. This works because no other
            // name in this list contains "GroupInformationId".
            headers.Add("GroupInformationId");
            headers.Add("GroupInformationXjmF");
            headers.Add("GroupInformationName");
            headers.Add("GroupInformationDescription");
            headers.Add("GroupInformationWeight");
            headers.Add("GroupInformationColorName");
            headers.Add("GroupInformationTabCollationOrder");
            headers.Add("GroupInformationTabWidth");
            headers.Add("GroupInformationTabEdge");
            headers.Add("GroupInformationTabExtensionDistance");
            headers.Add("GroupInformationTabOffset");
            headers.Add("GroupInformationTabPerBank");
            headers.Add("GroupInformationTexture");
            headers.Add("GroupInformationBrightness");
            headers.Add("GroupInformationHoleType");
            // GroupInformationPaperType is a prefix of the next name,
            // GroupInformationPaperTypeDetail. The reader matches with Contains, so when it tests
            // for the shorter name it excludes the longer one explicitly.
            headers.Add("GroupInformationPaperType");
            headers.Add("GroupInformationPaperTypeDetail");
            headers.Add("GroupInformationPrintingTechnology");
            headers.Add("GroupInformationSetCount");
            headers.Add("GroupInformationMediaFront");
            headers.Add("GroupInformationMediaBack");
            headers.Add("GroupInformationThickness");
            headers.Add("GroupInformationInTray");
            headers.Add("GroupInformationUsBasic");
            headers.Add("GroupInformationImageableSides");
            headers.Add("GroupInformationGrade");
            // Same prefix relation as the paper type pair: GroupInformationOpacity is contained in
            // GroupInformationOpacityLevel, and the reader guards the shorter match with an
            // exclusion.
            headers.Add("GroupInformationOpacity");
            headers.Add("GroupInformationOpacityLevel");
            headers.Add("GroupInformationPrePrinted");
            headers.Add("GroupInformationRecycledContent");
            headers.Add("GroupInformationFrontCoating");
            headers.Add("GroupInformationBackCoating");
            headers.Add("GroupInformationCieTint");
            headers.Add("GroupInformationCieWhiteness");
            headers.Add("GroupInformationFrontGloss");
            headers.Add("GroupInformationBackGloss");
            headers.Add("GroupInformationCieLabColorL");
            headers.Add("GroupInformationCieLabColorA");
            headers.Add("GroupInformationCieLabColorB");
            headers.Add("GroupInformationMediaUnit");

            EngineAttribute engineAttributeObj = mediaGroupObj.EngineAttribute;
            // The thirty-one engine columns keep spellings such as "FrontAjust" exactly as the
            // reader tests for them. Changing a spelling here alone would leave that column
            // unread, while the file would still pass validation, which checks only four group and
            // group information names.
            headers.Add("EngineAttributeFrontAjust1");
            headers.Add("EngineAttributeFrontAjust2");
            headers.Add("EngineAttributeLeftAdjust1");
            headers.Add("EngineAttributeLeftAdjust2");
            headers.Add("EngineAttributeCurlCorrectFu");
            headers.Add("EngineAttributeCurlCorrectFd");
            headers.Add("EngineAttributeAirVolume");
            headers.Add("EngineAttributeGlossAdjust");
            headers.Add("EngineAttributeFrontMargin");
            headers.Add("EngineAttributeBackMargin");
            headers.Add("EngineAttributeWrinkleCorrect1");
            headers.Add("EngineAttributeWrinkleCorrect2");
            headers.Add("EngineAttributeTransVoltage1");
            headers.Add("EngineAttributeTransVoltage2");
            headers.Add("EngineAttributeTonerLimitMode");
            headers.Add("EngineAttributeEmbossDepth");
            headers.Add("EngineAttributeLoopAdjust");
            headers.Add("EngineAttributeZoom1X");
            headers.Add("EngineAttributeZoom1Y");
            headers.Add("EngineAttributeZoom2X");
            headers.Add("EngineAttributeZoom2Y");
            headers.Add("EngineAttributeHeadDistance");
            headers.Add("EngineAttributeDecalDuplex");
            headers.Add("EngineAttributeDecalSimplex");
            headers.Add("EngineAttributeFrontColCorrect");
            headers.Add("EngineAttributeRearColCorrect");
            headers.Add("EngineAttributeDeckAdjust");
            headers.Add("EngineAttributeNegativePressurePrint");
            headers.Add("EngineAttributeNegativePressureIntermediate");
            headers.Add("EngineAttributeHotAir");
            headers.Add("EngineAttributePaperInversion");
            // Returns 82 names in total (2 + 4 + 5 + 40 + 31). Each data row built by
            // MediaProfileStoreToFile also holds 82 entries, so header and cells line up by
            // position.
            return headers;
        }

        /// <summary>
        /// Turns the "-" placeholder written by ConvertToDashIfEmpty back into an empty string and
        /// passes any other text through, so an empty or null text property written as "-" reads
        /// back as empty. Only a lone dash is mapped: "-5" or "--" come back unchanged. The reader
        /// calls it only on text that has passed its empty check and had its quotes removed, so the
        /// value here is not null.
        /// </summary>
        static private string GetCorrectValue(string value)
        {
            if (value.CompareTo("-") == 0)
            {
                return string.Empty;
            }

            return value;
        }
        
        /// <summary>
        /// Reads a media group CSV into new MediaGroupObj instances, one per line after the header.
        /// The header must first pass IsMediaCSVValid. Each row is then split with SplitQuotedLine,
        /// its cells stripped of quotes, and each non-empty cell assigned to the property whose
        /// name its column header contains. Typed values use int.Parse, double.Parse or a
        /// case-insensitive Enum.Parse, and each successful parse also sets the matching Supported
        /// or Specified flag.
        /// </summary>
        public static bool DeserializeMediaGroupFile(string path, out List<MediaGroupObj> _deserializedMediaGroupListObj)
        {
            List<string> headers = new List<string>();

            // The out list is created before any check, so the caller always receives a list and
            // never null. It is empty when validation fails, and it holds the rows already added
            // when a later row throws.
            _deserializedMediaGroupListObj = new List<MediaGroupObj>();
            
            // Validation opens the file in its own StreamReader and reads the header line, so the
            // file is opened twice. A missing or empty file makes the validator return false, and
            // this method then returns false with the empty list.
            if (IsMediaCSVValid(path))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(path))
                    {
                        // The header is split on commas only, so the quotes that
                        // MediaProfileStoreToFile puts around each header name stay part of the
                        // names here. The Contains tests below still match such quoted names,
                        // which an exact comparison would not.
                        char[] delimiterChars = { ',', };
                        string[] headerFields = sr.ReadLine().Split(delimiterChars);
                        foreach (string field in headerFields)
                        {
                            headers.Add(field);
                        }

                        //create media group object for each line in csv file
                        while (!sr.EndOfStream)
                        {
                            // Rows are split only on commas outside double quotes, so a quoted
                            // value that itself contains a comma stays in one column.
                            string[] readFields = SplitQuotedLine(sr.ReadLine());
                            // Each row gets a fresh object with all four parts created up front,
                            // so the assignments below never reach a null part. A row whose cells
                            // are all empty still adds an object with nothing assigned.
                            MediaGroupObj recoardMediaGroupObj = new MediaGroupObj();
                            recoardMediaGroupObj.SizeProfileAttribute = new SizeProfileAttribute();
                            recoardMediaGroupObj.MediaAttribute = new MediaAttribute();
                            recoardMediaGroupObj.GroupInformation = new GroupInformation();
                            recoardMediaGroupObj.EngineAttribute = new EngineAttribute();

                            // The loop follows the header's column count, not the row's. A row
                            // with fewer cells makes readFields[i] throw, and the catch returns
                            // false. Cells beyond the header are ignored. For example, with an
                            // 82-column header a row of 80 cells fails at index 80, and a blank
                            // line, which splits into one empty cell, fails at index 1.
                            for (int i = 0; i < headerFields.Length; i++)
                            {
                                // A cell written for an unsupported value arrives as two quote
                                // characters, which is not an empty string, so it passes this
                                // check. Only a truly empty cell, such as one between two adjacent
                                // commas, is skipped here.
                                if (!string.IsNullOrEmpty(readFields[i]))
                                {
                                    // Every quote character is removed, not only the outer pair. A
                                    // stored cell "9" sheet" (with the inner quote the writer left
                                    // in place) becomes 9 sheet, and a cell of two quotes becomes
                                    // an empty string.
                                    string readField = readFields[i].Replace("\"", string.Empty);
                                    // Matching is by substring, so the order of this chain matters
                                    // only where one header name contains another. The two such
                                    // pairs among the written headers, paper type and opacity, are
                                    // excluded explicitly further down.
                                    if (headers[i].Contains("MediaGroupId"))
                                    {
                                        recoardMediaGroupObj.MediaGroupId = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("MediaGroupXjmf"))
                                    {
                                        // The MediaGroupXjmf column fills the property MediaXjmf;
                                        // the writer reads that same property for this column.
                                        recoardMediaGroupObj.MediaXjmf = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("SizeProfileAttributeSizeName"))
                                    {
                                        recoardMediaGroupObj.SizeProfileAttribute.Size_list = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("SizeProfileAttributeDimensionX"))
                                    {
                                        // This second emptiness test is needed because removing
                                        // quotes can leave an empty string. A cell written as two
                                        // quotes for an unsupported Dimension_x becomes empty, and
                                        // double.Parse of it would throw and reject the whole
                                        // file. Skipping the cell leaves Dimension_xSupported
                                        // unset, which matches what was written.
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            // double.Parse uses the current culture, as does the
                                            // writer's Dimension_x.ToString(). If the reading
                                            // culture differs from the writing one, the result can
                                            // differ: for example "210,5" read in a culture where
                                            // the comma is a group separator parses as 2105.
                                            recoardMediaGroupObj.SizeProfileAttribute.Dimension_x = double.Parse(readField);
                                            recoardMediaGroupObj.SizeProfileAttribute.Dimension_xSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("SizeProfileAttributeDimensionY"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.SizeProfileAttribute.Dimension_y = double.Parse(readField);
                                            recoardMediaGroupObj.SizeProfileAttribute.Dimension_ySupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("SizeProfileAttributeDimensionUnit"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            // Enum.Parse with ignoreCase true accepts a member
                                            // name in any letter case. Text that is neither a
                                            // member name nor a number throws, and the catch then
                                            // rejects the whole file.
                                            recoardMediaGroupObj.SizeProfileAttribute.Dimension_unit = (MEDIA_PROFILE_DIMENSION_UNIT_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_DIMENSION_UNIT_TYPE), readField, true);
                                            recoardMediaGroupObj.SizeProfileAttribute.Dimension_unitSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("MediaAttributeName"))
                                    {
                                        recoardMediaGroupObj.MediaAttribute.Name = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("MediaAttributeProductId"))
                                    {
                                        recoardMediaGroupObj.MediaAttribute.Product_id = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("MediaAttributePaperSize"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            // Paper size uses a Specified flag where the other
                                            // typed fields use Supported. The writer tests the
                                            // same Paper_sizeSpecified flag, so the two places
                                            // must change together.
                                            recoardMediaGroupObj.MediaAttribute.Paper_size = (MEDIA_PROFILE_PAPER_SIZE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PAPER_SIZE_TYPE), readField, true);
                                            recoardMediaGroupObj.MediaAttribute.Paper_sizeSpecified = true;
                                        }
                                    }
                                    else if (headers[i].Contains("MediaAttributeGrainDirection"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.MediaAttribute.Grain_direction = (MEDIA_PROFILE_GRAIN_DIRECTION_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_GRAIN_DIRECTION_TYPE), readField, true);
                                            recoardMediaGroupObj.MediaAttribute.Grain_directionSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("MediaAttributeFeedDirection"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.MediaAttribute.Feed_direction = (MEDIA_PROFILE_FEED_DIRECTION_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_FEED_DIRECTION_TYPE), readField, true);
                                            recoardMediaGroupObj.MediaAttribute.Feed_directionSupported = true;
                                        }
                                    }
                                    // This is a separate if, not part of the chain above, so a
                                    // header that already matched a media group, size or media
                                    // name is also tested here and in the chain that follows. None
                                    // of those names contains a group information or engine name,
                                    // so each of the 82 written headers still sets at most one
                                    // property.
                                    if (headers[i].Contains("GroupInformationId"))
                                    {
                                        recoardMediaGroupObj.GroupInformation.Id = GetCorrectValue(readField);
                                        
                                    }
                                    // A second else-if chain covers the remaining group
                                    // information and engine headers. A header that matches no
                                    // name in either chain, such as an extra column, is ignored.
                                    if (headers[i].Contains("GroupInformationName"))
                                    {
                                        recoardMediaGroupObj.GroupInformation.Name = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("GroupInformationXjmF"))
                                    {
                                        recoardMediaGroupObj.GroupInformation.Xjmf_attribute = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("GroupInformationDescription"))
                                    {
                                        recoardMediaGroupObj.GroupInformation.Description = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("GroupInformationColorName"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Color_name = (MEDIA_PROFILE_COLOR_NAME_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COLOR_NAME_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Color_nameSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationWeight"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            // Integer columns use int.Parse in the current
                                            // culture. A value such as 12.5, or a cell holding
                                            // only spaces, throws and rejects the whole file.
                                            recoardMediaGroupObj.GroupInformation.Weight = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.WeightSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationTabCollationOrder"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Tab_collation_order = (MEDIA_PROFILE_TAB_ORDER_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_TAB_ORDER_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Tab_collation_orderSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationTabWidth"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Tab_width = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Tab_widthSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationTabEdge"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Tab_edge = (MEDIA_PROFILE_TAB_EDGE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_TAB_EDGE_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Tab_edgeSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationTabExtensionDistance"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Tab_extension_distance = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Tab_extension_distanceSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationTabOffset"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Tab_offset = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Tab_offsetSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationTabPerBank"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Tab_per_bank = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Tab_per_bankSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationTexture"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Texture = (MEDIA_PROFILE_TEXTURE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_TEXTURE_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.TextureSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationBrightness"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Brightness = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.BrightnessSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationHoleType"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Hole_type = (MEDIA_PROFILE_HOLE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_HOLE_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Hole_typeSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationPaperType") && !headers[i].Contains("GroupInformationPaperTypeDetail"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Paper_type = (MEDIA_PROFILE_PAPER_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PAPER_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Paper_typeSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationPaperTypeDetail"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Paper_type_detail = (MEDIA_PROFILE_PAPER_DETAIL_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PAPER_DETAIL_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Paper_type_detailSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationPrintingTechnology"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Printing_technology = (MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PRINTING_TECHNOLOGY_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Printing_technologySupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationSetCount"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Set_count = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Set_countSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationMediaFront"))
                                    {
                                        // The MediaFront and MediaBack columns hold text and pass
                                        // through GetCorrectValue, so a written "-" reads back as
                                        // an empty string.
                                        recoardMediaGroupObj.GroupInformation.Media_front_color_profile = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("GroupInformationMediaBack"))
                                    {
                                        recoardMediaGroupObj.GroupInformation.Media_back_color_profile = GetCorrectValue(readField);
                                    }
                                    else if (headers[i].Contains("GroupInformationThickness"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Thickness = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.ThicknessSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationInTray"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.In_tray = (MEDIA_PROFILE_IN_TRAY_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_IN_TRAY_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.In_traySupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationUsBasic"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Us_basic_size = (MEDIA_PROFILE_US_BASIC_SIZE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_US_BASIC_SIZE_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Us_basic_sizeSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationImageableSides"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Imageable_sides = (MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_IMAGEABLE_SIDE_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Imageable_sidesSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationGrade"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Grade = (MEDIA_PROFILE_GRADE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_GRADE_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.GradeSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationOpacity") && !headers[i].Contains("GroupInformationOpacityLevel"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Opacity = (MEDIA_PROFILE_OPACITY_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_OPACITY_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.OpacitySupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationOpacityLevel"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Opacity_level = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Opacity_levelSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationPrePrinted"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Pre_printed = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Pre_printedSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationRecycledContent"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Recycled_content = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Recycled_contentSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationFrontCoating"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Front_coating = (MEDIA_PROFILE_COATING_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Front_coatingSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationBackCoating"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Back_coating = (MEDIA_PROFILE_COATING_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Back_coatingSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationCieTint"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Cie_tint = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Cie_tintSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationCieWhiteness"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Cie_whiteness = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Cie_whitenessSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationFrontGloss"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Front_gloss_value = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Front_gloss_valueSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationBackGloss"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Back_gloss_value = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Back_gloss_valueSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationCieLabColorL"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Cie_lab_color_l = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Cie_lab_color_lSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationCieLabColorA"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Cie_lab_color_a = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Cie_lab_color_aSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationCieLabColorB"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Cie_lab_color_b = int.Parse(readField);
                                            recoardMediaGroupObj.GroupInformation.Cie_lab_color_bSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("GroupInformationMediaUnit"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.GroupInformation.Media_unit = (MEDIA_PROFILE_MEDIA_UNIT_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_MEDIA_UNIT_TYPE), readField, true);
                                            recoardMediaGroupObj.GroupInformation.Media_unitSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeFrontAjust1"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Front_adjust_1 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Front_adjust_1Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeFrontAjust2"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Front_adjust_2 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Front_adjust_2Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeLeftAdjust1"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Left_adjust_1 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Left_adjust_1Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeLeftAdjust2"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Left_adjust_2 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Left_adjust_2Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeCurlCorrectFu"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Curl_correct_fu = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Curl_correct_fuSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeCurlCorrectFd"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Curl_correct_fd = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Curl_correct_fdSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeAirVolume"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Air_volume = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Air_volumeSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeGlossAdjust"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Gloss_adjust = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Gloss_adjustSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeFrontMargin"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            // The front and back margins and the four zoom values
                                            // are the engine columns parsed as double, so they
                                            // accept decimals in the current culture. Every other
                                            // numeric engine column accepts only integers.
                                            recoardMediaGroupObj.EngineAttribute.Front_margine_adjust = double.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Front_margine_adjustSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeBackMargin"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Back_margine_adjust = double.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Back_margine_adjustSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeWrinkleCorrect1"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Wrinkle_corrent_1 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Wrinkle_corrent_1Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeWrinkleCorrect2"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Wrinkle_corrent_2 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Wrinkle_corrent_2Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeTransVoltage1"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Trans_voltage_1 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Trans_voltage_1Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeTransVoltage2"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Trans_voltage_2 = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Trans_voltage_2Supported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeTonerLimitMode"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Toner_limit_mode = (MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE), readField, true);
                                            recoardMediaGroupObj.EngineAttribute.Toner_limit_modeSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeEmbossDepth"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Emboss_depth = (MEDIA_PROFILE_EMCOSS_DEPTH_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_EMCOSS_DEPTH_TYPE), readField, true);
                                            recoardMediaGroupObj.EngineAttribute.Emboss_depthSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeLoopAdjust"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Loop_adjust = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Loop_adjustSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeZoom1X"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Zoom_1_x = double.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Zoom_1_xSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeZoom1Y"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Zoom_1_y = double.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Zoom_1_ySupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeZoom2X"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Zoom_2_x = double.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Zoom_2_xSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeZoom2Y"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Zoom_2_y = double.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Zoom_2_ySupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeHeadDistance"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Head_distance = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Head_distanceSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeDecalDuplex"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Decal_duplex = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Decal_duplexSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeDecalSimplex"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            // The DecalSimplex column fills
                                            // Decal_simplex_facedown, the property the writer
                                            // reads for the column after DecalDuplex.
                                            recoardMediaGroupObj.EngineAttribute.Decal_simplex_facedown = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Decal_simplex_facedownSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeFrontColCorrect"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Front_col_correct = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Front_col_correctSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeRearColCorrect"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Rear_col_correct = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Rear_col_correctSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeDeckAdjust"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Deck_adjust = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Deck_adjustSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeNegativePressurePrint"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Negative_pressure_print = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Negative_pressure_printSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeNegativePressureIntermediate"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Negative_pressure_intermediate = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Negative_pressure_intermediateSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributeHotAir"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            // HotAir maps to Hotair_assist_fan, and
                                            // PaperInversion, the last column, maps to
                                            // Paper_inversion_match. The header names differ from
                                            // the property names, so trace a column by the
                                            // property it sets.
                                            recoardMediaGroupObj.EngineAttribute.Hotair_assist_fan = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Hotair_assist_fanSupported = true;
                                        }
                                    }
                                    else if (headers[i].Contains("EngineAttributePaperInversion"))
                                    {
                                        if (!string.IsNullOrEmpty(readField))
                                        {
                                            recoardMediaGroupObj.EngineAttribute.Paper_inversion_match = int.Parse(readField);
                                            recoardMediaGroupObj.EngineAttribute.Paper_inversion_matchSupported = true;
                                        }
                                    }
                                }
                            }
                            // Each row is added even if none of its cells matched a header, so on
                            // success the list length equals the number of lines after the header.
                            _deserializedMediaGroupListObj.Add(recoardMediaGroupObj);
                        }
                    }
                }
                catch(Exception ex)
                {
                    // The log text is the exception's stack trace. The method then returns false,
                    // and the out list keeps the objects added before the failing row.
                    Log.Error("DeserializeMediaGroupFile message: " + ex.StackTrace);
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Reaching this point means the header validated and every row parsed. A file with
            // only a header line returns true with an empty list.
            return true;
        }

        /// <summary>
        /// Splits a CSV line on commas that are outside double quotes. A quote opens a field only at
        /// its start and closes it only before a comma or the line's end, so a quote the writer
        /// left unescaped inside a value (such as 9") does not swallow later columns. Quotes are
        /// kept in the returned fields.
        /// </summary>
        private static string[] SplitQuotedLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder current = new StringBuilder();
            // Quoting state belongs to the current cell. Only a cell's first character can set it,
            // and only a closing quote clears it.
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    // A quote starts quoting only as the first character of a cell. A quote in the
                    // middle of unquoted text is kept as an ordinary character and does not change
                    // where the cell ends.
                    if (current.Length == 0)
                    {
                        inQuotes = true;
                    }
                    else if (inQuotes && (i + 1 == line.Length || line[i + 1] == ','))
                    {
                        inQuotes = false;
                    }
                    // Quotes are appended in every case, so the returned cells still carry them;
                    // the media reader removes them afterwards with Replace.
                    current.Append(c);
                }
                else if (c == ',' && !inQuotes)
                {
                    fields.Add(current.ToString());
                    // Setting Length to zero empties the builder so it can be reused for the next
                    // cell.
                    current.Length = 0;
                }
                else
                {
                    current.Append(c);
                }
            }
            // The last cell is added after the loop even when it is empty. So "a,b," gives three
            // cells with the last one empty, an empty line gives one empty cell, and an opening
            // quote that never closes makes the rest of the line a single cell.
            fields.Add(current.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// Accepts a media group file when its first line contains the header names MediaGroupId,
        /// MediaGroupXjmf, GroupInformationId and GroupInformationName, each compared exactly after
        /// quotes are split away. Other columns are not checked, so a file lacking typed columns
        /// passes, and the reader then leaves those values unset. Data rows are not read.
        /// </summary>
        private static bool IsMediaCSVValid(string path)
        {
            List<string> headers = new List<string>();

            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    int outputCount = 0;
                    // Splitting on quotes and backslashes as well as commas, and dropping empty
                    // pieces, turns a written header such as "MediaGroupId","MediaGroupXjmf" into
                    // the bare names MediaGroupId and MediaGroupXjmf, which Equals can compare. A
                    // space around a name is kept and stops that name from matching.
                    char[] delimiterChars = { ',', '"', '\\' };
                    string[] headerFields = sr.ReadLine().Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string field in headerFields)
                    {
                        headers.Add(field);
                    }
                    // Counts each header that equals one of the four required names, so a name
                    // that appears twice is counted twice.
                    foreach (string header in headers)
                    {
                        if (header.Equals("MediaGroupId"))
                        {
                            outputCount++;
                            continue;
                        }
                        else if (header.Equals("MediaGroupXjmf"))
                        {
                            outputCount++;
                            continue;

                        }
                        else if (header.Equals("GroupInformationId"))
                        {
                            outputCount++;
                            continue;

                        }
                        else if (header.Equals("GroupInformationName"))
                        {
                            outputCount++;
                            continue;

                        }
                    }

                    // Exactly four matches are required. The writer's header gives one of each. A
                    // header that repeats MediaGroupId but lacks GroupInformationName also reaches
                    // four and passes, while any fifth match makes the check fail.
                    if (outputCount == 4)
                    {
                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception returns false instead of reaching the caller. Examples are a
                // missing file, an unreadable path, or an empty file, whose ReadLine returns null
                // so that the Split call throws.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads a size profile CSV into SizeProfileObj instances, one per line after the header,
        /// once IsSizeCSVValid accepts the header. Rows are split on plain commas, and cells are
        /// matched to properties by exact header name. Numbers are parsed in the invariant culture,
        /// as SizeProfileStoreToFile writes them. Unlike the media reader, this method sets no
        /// Supported flags, and on any exception it returns false with the out list set to null.
        /// </summary>
        public static bool DeserializeSizeProfileFile(string path, out List<SizeProfileObj> _deserializedSizeProfileListObj)
        {
            List<string> headers = new List<string>();

            _deserializedSizeProfileListObj = new List<SizeProfileObj>();

            if (IsSizeCSVValid(path))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(path))
                    {
                        // The header is split the same way as in IsSizeCSVValid, so the names
                        // compared below are bare. Header position i is paired with cell position
                        // i in every row.
                        char[] delimiterChars = { ',', '"', '\\' };
                        string[] headerFields = sr.ReadLine().Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string field in headerFields)
                        {
                            headers.Add(field);
                        }
                        //create size profile object for each line in csv file
                        while (!sr.EndOfStream)
                        {
                            // Rows are split on every comma without quote handling, which suits
                            // the unquoted output of SizeProfileStoreToFile. A value that itself
                            // contains a comma therefore takes up more than one cell.
                            string[] readFields = sr.ReadLine().Split(',');
                            SizeProfileObj recoardSizeProfileObj = new SizeProfileObj();
                            recoardSizeProfileObj.SizeProfileAttribute = new SizeProfileAttribute();
                            // As in the media reader, the loop follows the header's column count.
                            // A row with fewer cells throws, which rejects the file, and extra
                            // cells are ignored.
                            for (int i = 0; i < headerFields.Length; i++) 
                            {
                                if(!string.IsNullOrEmpty(readFields[i]))
                                {
                                    // Quote characters are removed from each cell, so a cell "A4"
                                    // reads as A4.
                                    string readField = readFields[i].Replace("\"", string. Empty);
                                    // Names are compared exactly and with case. The five accepted
                                    // names are Size_list, Dimension_x, Dimension_y,
                                    // Dimension_unit and SizeProfileId, and any other column is
                                    // skipped.
                                    if (headers[i].Equals("Size_list"))
                                    {
                                        recoardSizeProfileObj.SizeProfileAttribute.Size_list = readField;
                                    }
                                    else if (headers[i].Equals("Dimension_x"))
                                    {
                                        // Invariant-culture parsing expects a dot as the decimal
                                        // separator, so 210.5 reads as 210.5 on any machine,
                                        // matching the invariant text the size writer produces.
                                        recoardSizeProfileObj.SizeProfileAttribute.Dimension_x = double.Parse(readField, CultureInfo.InvariantCulture);
                                    }
                                    else if (headers[i].Equals("Dimension_y"))
                                    {
                                        recoardSizeProfileObj.SizeProfileAttribute.Dimension_y = double.Parse(readField, CultureInfo.InvariantCulture);
                                    }
                                    else if (headers[i].Equals("Dimension_unit"))
                                    {
                                        recoardSizeProfileObj.SizeProfileAttribute.Dimension_unit = (MEDIA_PROFILE_DIMENSION_UNIT_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_DIMENSION_UNIT_TYPE), readField, true);
                                    }
                                    else if (headers[i].Equals("SizeProfileId"))
                                    {
                                        // SizeProfileId is stored on the outer SizeProfileObj, not
                                        // on its attribute. The writer likewise fills the
                                        // SizeProfileId column from the outer object.
                                        recoardSizeProfileObj.SizeProfileId = readField;
                                    }
                                }
                            }
                            _deserializedSizeProfileListObj.Add(recoardSizeProfileObj);
                        }

                        sr.Close();
                    }
                }
                catch (Exception ex)
                {
                    // On an exception the out list becomes null, so callers must check the return
                    // value before using it. When validation fails instead, the list stays empty
                    // but not null.
                    _deserializedSizeProfileListObj = null;
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts a size profile file when its first line contains Size_list, Dimension_x,
        /// Dimension_y and Dimension_unit. Splitting, counting, the exactly-four rule and exception
        /// handling are the same as in IsMediaCSVValid.
        /// </summary>
        private static bool IsSizeCSVValid(string path)
        {
            List<string> headers = new List<string>();

            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    int outputCount = 0;
                    char[] delimiterChars = { ',', '"', '\\' };
                    string[] headerFields = sr.ReadLine().Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string field in headerFields)
                    {
                        headers.Add(field);
                    }
                    foreach (string header in headers)
                    {
                        if (header.Equals("Size_list"))
                        {
                            outputCount++;
                            continue;
                        }
                        else if (header.Equals("Dimension_x"))
                        {
                            outputCount++;
                            continue;

                        }
                        else if (header.Equals("Dimension_y"))
                        {
                            outputCount++;
                            continue;

                        }
                        else if (header.Equals("Dimension_unit"))
                        {
                            outputCount++;
                            continue;

                        }
                    }

                    // A SizeProfileId column is not counted, so it is optional: a file without one
                    // loads with that id left unset, and a file with one still needs exactly four
                    // matches among the other names.
                    if (outputCount == 4)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return false;
        }


        /// <summary>
        /// Appends to h_arr the name of each public property of the value's runtime type that has a
        /// set accessor and is not yet listed, then returns that same list object, so the caller's
        /// list is changed too. Read-only properties are left out, and a second call with the same
        /// list and type adds nothing.
        /// </summary>
        static private List<string> GetHeaders(object value, List<string> h_arr)
        {
            PropertyInfo[] propInfo = value.GetType().GetProperties();
            foreach (var property in propInfo)
            {
                string name = property.Name;

                if (!h_arr.Contains(name))
                {
                    if (property.CanWrite)
                    {
                        h_arr.Add(name);
                    }
                }
            }

            return h_arr;
        }

        /// <summary>
        /// Header names to drop from media group output. A new list is built on every access, so
        /// the removal loop in MediaProfileStoreToFile builds one list for each header it checks.
        /// </summary>
        static private List<string> InvisibleProperties
        {
            get
            {
                return new List<string>
                {
                    "DimensionalUnit"
                };
            }
        }

        /// <summary>
        /// Property names the size writer skips. Like InvisibleProperties, every access creates a
        /// new list.
        /// </summary>
        static private List<string> SizeProfileInvisibleProperties
        {
            get
            {
                return new List<string>
                {
                    "Dimension_xSupported",
                    "Dimension_ySupported",
                    "Dimension_unitSupported"
                };
            }
        }

        /// <summary>
        /// Writes media group objects as a UTF-8 CSV, replacing any existing file: first a header
        /// row from GetMediaGroupHeaders, then one row per object with its 82 values in header
        /// order, every cell in quotes. Most text fields become "-" when empty. Typed fields are
        /// written with ToString only when their Supported or Specified flag is set, and as an
        /// empty cell otherwise, which the reader turns back into an unset flag.
        /// </summary>
        public static bool MediaProfileStoreToFile(string filename, List<MediaGroupObj> mediaGroupList)
        {
            bool result = true;
            try
            {
                List<string> h_arr = new List<string>();
                List<string> headers = new List<string>();
                List<List<string>> outputArray = new List<List<string>>();

                // The header is built only when the list has items. For an empty list nothing goes
                // into outputArray, and the file is created or truncated to zero length.
                int nCount = mediaGroupList.Count;
                if (nCount > 0)
                {
                    headers = GetMediaGroupHeaders(mediaGroupList[0]);
                }
                if (headers.Count > 0)
                {
                    // Removing while walking from the end keeps the indexes of headers not yet
                    // visited valid; a forward loop would skip the name just after each removed
                    // one.
                    for (int i = headers.Count - 1; i >= 0; i--)
                    {
                        if (InvisibleProperties.Contains(headers[i]))
                        {
                            headers.RemoveAt(i);
                        }
                    }

                    outputArray.Add(headers);
                }
                if (nCount > 0)
                {
                    // Rows are built from the last list item to the first, so the file lists the
                    // objects in reverse order, and reading it back returns them reversed. Each
                    // read-then-write round trip flips the order again.
                    for (int i = nCount - 1; i >= 0; i--)
                    {
                        MediaGroupObj mediaGroupObj = mediaGroupList[i];
                        PropertyInfo[] propInfo = mediaGroupList[i].GetType().GetProperties();

                        List<string> value_arr = new List<string>();
                        //MediaGroupId,MediaGroupXjmf,
                        value_arr.Add(ConvertToDashIfEmpty(mediaGroupObj.MediaGroupId));
                        value_arr.Add(ConvertToDashIfEmpty(mediaGroupObj.MediaXjmf));
                        
                        SizeProfileAttribute sizeProfileAttributeObj = mediaGroupObj.SizeProfileAttribute;
                        value_arr.Add(ConvertToDashIfEmpty(sizeProfileAttributeObj.Size_list));
                        if (sizeProfileAttributeObj.Dimension_xSupported)
                        {
                            // ToString uses the current culture. For example 210.5 may be written
                            // as "210,5", which stays one quoted field and is parsed back in the
                            // same culture.
                            value_arr.Add(sizeProfileAttributeObj.Dimension_x.ToString());
                        }
                        else
                        {
                            // An unsupported value is added as null. The writing loop's string
                            // concatenation turns it into an empty quoted cell, which keeps every
                            // later column in place.
                            value_arr.Add(null);
                        }
                        if(sizeProfileAttributeObj.Dimension_ySupported)
                        {
                            value_arr.Add(sizeProfileAttributeObj.Dimension_y.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if(sizeProfileAttributeObj.Dimension_unitSupported)
                        {
                            value_arr.Add(sizeProfileAttributeObj.Dimension_unit.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }

                        MediaAttribute mediaAttributeObj = mediaGroupObj.MediaAttribute;
                        value_arr.Add(ConvertToDashIfEmpty(mediaAttributeObj.Name));
                        if(mediaAttributeObj.Paper_sizeSpecified)
                        {
                            value_arr.Add(mediaAttributeObj.Paper_size.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if(mediaAttributeObj.Grain_directionSupported)
                        {
                            value_arr.Add(mediaAttributeObj.Grain_direction.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        // Product_id is the only text value not passed through
                        // ConvertToDashIfEmpty, so null is written as an empty quoted cell. The
                        // reader still assigns it, as an empty string, through GetCorrectValue.
                        value_arr.Add(mediaAttributeObj.Product_id);
                        if (mediaAttributeObj.Feed_directionSupported)
                        {
                            value_arr.Add(mediaAttributeObj.Feed_direction.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }

                        GroupInformation groupInformationObj = mediaGroupObj.GroupInformation;
                        // The four group information text fields are dashed like the ids. As a
                        // result, a real value of "-", such as a description consisting of one
                        // dash, reads back as empty.
                        value_arr.Add(ConvertToDashIfEmpty(groupInformationObj.Id));
                        value_arr.Add(ConvertToDashIfEmpty(groupInformationObj.Xjmf_attribute));
                        value_arr.Add(ConvertToDashIfEmpty(groupInformationObj.Name));
                        value_arr.Add(ConvertToDashIfEmpty(groupInformationObj.Description));
                        if (groupInformationObj.WeightSupported)
                        {
                            value_arr.Add(groupInformationObj.Weight.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Color_nameSupported)
                        {
                            value_arr.Add(groupInformationObj.Color_name.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Tab_collation_orderSupported)
                        {
                            value_arr.Add(groupInformationObj.Tab_collation_order.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Tab_widthSupported)
                        {
                            value_arr.Add(groupInformationObj.Tab_width.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Tab_edgeSupported)
                        {
                            value_arr.Add(groupInformationObj.Tab_edge.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Tab_extension_distanceSupported)
                        {
                            value_arr.Add(groupInformationObj.Tab_extension_distance.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Tab_offsetSupported)
                        {
                            value_arr.Add(groupInformationObj.Tab_offset.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Tab_per_bankSupported)
                        {
                            value_arr.Add(groupInformationObj.Tab_per_bank.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.TextureSupported)
                        {
                            value_arr.Add(groupInformationObj.Texture.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.BrightnessSupported)
                        {
                            value_arr.Add(groupInformationObj.Brightness.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Hole_typeSupported)
                        {
                            value_arr.Add(groupInformationObj.Hole_type.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Paper_typeSupported)
                        {
                            value_arr.Add(groupInformationObj.Paper_type.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Paper_type_detailSupported)
                        {
                            value_arr.Add(groupInformationObj.Paper_type_detail.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Printing_technologySupported)
                        {
                            value_arr.Add(groupInformationObj.Printing_technology.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Set_countSupported)
                        {
                            value_arr.Add(groupInformationObj.Set_count.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        // The two color profile names are text and are also dashed. They sit
                        // between Set_count and Thickness to fill the MediaFront and MediaBack
                        // header slots.
                        value_arr.Add(ConvertToDashIfEmpty(groupInformationObj.Media_front_color_profile));
                        value_arr.Add(ConvertToDashIfEmpty(groupInformationObj.Media_back_color_profile));
                        if (groupInformationObj.ThicknessSupported)
                        {
                            value_arr.Add(groupInformationObj.Thickness.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.In_traySupported)
                        {
                            value_arr.Add(groupInformationObj.In_tray.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Us_basic_sizeSupported)
                        {
                            value_arr.Add(groupInformationObj.Us_basic_size.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Imageable_sidesSupported)
                        {
                            value_arr.Add(groupInformationObj.Imageable_sides.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.GradeSupported)
                        {
                            value_arr.Add(groupInformationObj.Grade.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.OpacitySupported)
                        {
                            value_arr.Add(groupInformationObj.Opacity.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Opacity_levelSupported)
                        {
                            value_arr.Add(groupInformationObj.Opacity_level.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Pre_printedSupported)
                        {
                            value_arr.Add(groupInformationObj.Pre_printed.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Recycled_contentSupported)
                        {
                            value_arr.Add(groupInformationObj.Recycled_content.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Front_coatingSupported)
                        {
                            value_arr.Add(groupInformationObj.Front_coating.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Back_coatingSupported)
                        {
                            value_arr.Add(groupInformationObj.Back_coating.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Cie_tintSupported)
                        {
                            value_arr.Add(groupInformationObj.Cie_tint.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Cie_whitenessSupported)
                        {
                            value_arr.Add(groupInformationObj.Cie_whiteness.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Front_gloss_valueSupported)
                        {
                            value_arr.Add(groupInformationObj.Front_gloss_value.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Back_gloss_valueSupported)
                        {
                            value_arr.Add(groupInformationObj.Back_gloss_value.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Cie_lab_color_lSupported)
                        {
                            value_arr.Add(groupInformationObj.Cie_lab_color_l.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Cie_lab_color_aSupported)
                        {
                            value_arr.Add(groupInformationObj.Cie_lab_color_a.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Cie_lab_color_bSupported)
                        {
                            value_arr.Add(groupInformationObj.Cie_lab_color_b.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (groupInformationObj.Media_unitSupported)
                        {
                            value_arr.Add(groupInformationObj.Media_unit.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        // Engine values follow the EngineAttribute header order. That includes
                        // DecalDuplex before DecalSimplex.
                        EngineAttribute engineAttributeObj = mediaGroupObj.EngineAttribute;
                        if (engineAttributeObj.Front_adjust_1Supported)
                        {
                            value_arr.Add(engineAttributeObj.Front_adjust_1.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Front_adjust_2Supported)
                        {
                            value_arr.Add(engineAttributeObj.Front_adjust_2.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Left_adjust_1Supported)
                        {
                            value_arr.Add(engineAttributeObj.Left_adjust_1.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Left_adjust_2Supported)
                        {
                            value_arr.Add(engineAttributeObj.Left_adjust_2.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Curl_correct_fuSupported)
                        {
                            value_arr.Add(engineAttributeObj.Curl_correct_fu.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Curl_correct_fdSupported)
                        {
                            value_arr.Add(engineAttributeObj.Curl_correct_fd.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Air_volumeSupported)
                        {
                            value_arr.Add(engineAttributeObj.Air_volume.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Gloss_adjustSupported)
                        {
                            value_arr.Add(engineAttributeObj.Gloss_adjust.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Front_margine_adjustSupported)
                        {
                            // Margins are doubles written with ToString in the current culture, as
                            // the dimensions are. The reader parses them back with double.Parse in
                            // its own current culture.
                            value_arr.Add(engineAttributeObj.Front_margine_adjust.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Back_margine_adjustSupported)
                        {
                            value_arr.Add(engineAttributeObj.Back_margine_adjust.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Wrinkle_corrent_1Supported)
                        {
                            value_arr.Add(engineAttributeObj.Wrinkle_corrent_1.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Wrinkle_corrent_2Supported)
                        {
                            value_arr.Add(engineAttributeObj.Wrinkle_corrent_2.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Trans_voltage_1Supported)
                        {
                            value_arr.Add(engineAttributeObj.Trans_voltage_1.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Trans_voltage_2Supported)
                        {
                            value_arr.Add(engineAttributeObj.Trans_voltage_2.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Toner_limit_modeSupported)
                        {
                            value_arr.Add(engineAttributeObj.Toner_limit_mode.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Emboss_depthSupported)
                        {
                            value_arr.Add(engineAttributeObj.Emboss_depth.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Loop_adjustSupported)
                        {
                            value_arr.Add(engineAttributeObj.Loop_adjust.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Zoom_1_xSupported)
                        {
                            value_arr.Add(engineAttributeObj.Zoom_1_x.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Zoom_1_ySupported)
                        {
                            value_arr.Add(engineAttributeObj.Zoom_1_y.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Zoom_2_xSupported)
                        {
                            value_arr.Add(engineAttributeObj.Zoom_2_x.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Zoom_2_ySupported)
                        {
                            value_arr.Add(engineAttributeObj.Zoom_2_y.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Head_distanceSupported)
                        {
                            value_arr.Add(engineAttributeObj.Head_distance.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Decal_duplexSupported)
                        {
                            value_arr.Add(engineAttributeObj.Decal_duplex.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Decal_simplex_facedownSupported)
                        {
                            value_arr.Add(engineAttributeObj.Decal_simplex_facedown.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Front_col_correctSupported)
                        {
                            value_arr.Add(engineAttributeObj.Front_col_correct.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Rear_col_correctSupported)
                        {
                            value_arr.Add(engineAttributeObj.Rear_col_correct.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Deck_adjustSupported)
                        {
                            value_arr.Add(engineAttributeObj.Deck_adjust.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Negative_pressure_printSupported)
                        {
                            value_arr.Add(engineAttributeObj.Negative_pressure_print.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Negative_pressure_intermediateSupported)
                        {
                            value_arr.Add(engineAttributeObj.Negative_pressure_intermediate.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Hotair_assist_fanSupported)
                        {
                            value_arr.Add(engineAttributeObj.Hotair_assist_fan.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }
                        if (engineAttributeObj.Paper_inversion_matchSupported)
                        {
                            value_arr.Add(engineAttributeObj.Paper_inversion_match.ToString());
                        }
                        else
                        {
                            value_arr.Add(null);
                        }

                        // The row now holds 82 entries, one per header. Adding or removing a value
                        // here without the same change in GetMediaGroupHeaders shifts every later
                        // column when the file is read back.
                        outputArray.Add(value_arr);
                    }
                }

                // The writer is opened with append set to false, so an existing file is replaced.
                // Encoding.UTF8 writes a byte order mark, which the readers' StreamReader detects
                // and skips.
                using (StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
                {
                    foreach (List<string> record in outputArray)
                    {
                        StringBuilder sb = new StringBuilder();
                        int count = 0;
                        foreach (string data in record)
                        {
                            if (count != record.Count - 1)
                            {
                                // Each cell is wrapped in quotes and followed by a comma unless it
                                // is the last. For example, the values A4, null and 210 become
                                // "A4","","210". Quotes inside a value are written as they are.
                                sb.Append("\"" + data + "\"" + ",");
                            }
                            else
                            {
                                sb.Append("\"" + data + "\"");
                            }
                            count++;
                        }
                        sw.Write(sb.ToString());
                        // WriteLine ends every row with the writer's newline, including the last
                        // row.
                        sw.WriteLine();
                    }
                    sw.Close();
                }

            }
            catch (IOException ieo)
            {
                // An IOException, for example from a locked or read-only target, is rethrown to
                // the caller rather than turned into false.
                throw ieo; 
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a null part on one of the objects, make the method
                // return false. All rows are built before the file is opened, so such a failure
                // leaves an existing file untouched.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps null to an empty string and returns any other value unchanged, including "-";
        /// unlike ConvertToDashIfEmpty, it keeps empty strings empty.
        /// </summary>
        public static string ConvertToNotNullString(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Returns "-" for both null and empty strings, so these text fields never produce an empty
        /// cell in the media CSV. GetCorrectValue reverses the mapping, so null and empty both read
        /// back as an empty string.
        /// </summary>
        public static string ConvertToDashIfEmpty(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "-";
            }
            return value;
        }

        /// <summary>
        /// Converts a property value to CSV text. Null becomes empty, and an int array is joined
        /// with commas, e.g. {1, 2, 3} gives "1,2,3". In this unquoted size profile output, such a
        /// joined array takes up several columns on the line. Other values are written in the
        /// invariant culture (210.5, never "210,5"), as the size reader parses them.
        /// </summary>
        static private string TypedValueToString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // The type must be exactly int[]. Any other value, including arrays of other element
            // types, goes to Convert.ToString with the invariant culture.
            if (value.GetType() == typeof(int[]))
            {
                int[] output = (int[])value;

                string outputStr = string.Empty;
                for (int i = 0; i < output.Length; i++)
                {
                    if (i > 0)
                    {
                        outputStr += ",";
                    }

                    outputStr += output[i].ToString();
                }

                return outputStr;
            }
            else
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        
        /// <summary>
        /// Writes size profiles as an unquoted UTF-8 CSV, replacing any existing file. The header
        /// lists the settable property names of SizeProfileAttribute. Each row places the
        /// attribute's property values under the columns of the same names, converted by
        /// TypedValueToString. Rows are written from the last list item to the first. An
        /// IOException reaches the caller, and any other exception returns false.
        /// </summary>
        public static bool SizeProfileStoreToFile(string filename, List<SizeProfileObj> sizeProfileListObj)
        {
            bool result = true;
            try
            {
                List<string> h_arr = new List<string>(); // temp array
                List<string> headers = new List<string>();
                List<List<string>> outputArray = new List<List<string>>();

                int nCount = sizeProfileListObj.Count;

                // Headers come from a fresh SizeProfileAttribute, so they depend only on the type
                // and not on any item's values.
                if (nCount > 0)
                {
                    headers = GetHeaders(new SizeProfileAttribute(), new List<string>());
                }

                // The header row is added even for an empty list, where it is itself empty. The
                // file then holds a single line break, whereas the media writer leaves such a file
                // empty.
                outputArray.Add(headers);
                if (nCount > 0)
                {
                    // As in the media writer, items are visited from last to first, so the rows
                    // appear in reverse list order.
                    for (int i = nCount - 1; i >= 0; i--)
                    {
                        PropertyInfo[] propInfo = sizeProfileListObj[i].SizeProfileAttribute.GetType().GetProperties();

                        // The row is pre-filled with nulls up to the header's length so that cells
                        // can be set by index in any order. A column that no property fills stays
                        // null and is written as nothing between its commas.
                        List<string> value_arr = new List<string>(headers.Count);
                        value_arr.AddRange(new string[headers.Count]);

                        foreach (var property in propInfo)
                        {
                            if (SizeProfileInvisibleProperties.Contains(property.Name.Replace("_", string.Empty)))
                            {
                                continue;
                            }

                            string unformatted_value;
                            object valx;

                            // GetValue reads the property from the item's attribute, and
                            // TypedValueToString turns the value into invariant text: a
                            // Dimension_x of 210.5 becomes 210.5, and null becomes an empty cell.
                            valx = property.GetValue(sizeProfileListObj[i].SizeProfileAttribute, null);
                            unformatted_value = TypedValueToString(valx);
                            // The cell is chosen by looking up the property's name in the header,
                            // so each value lands under its own column whatever order the
                            // properties are visited in.
                            value_arr[headers.IndexOf(property.Name)] = unformatted_value;

                            // For a property named SizeProfileId, the cell just written is
                            // replaced with the outer object's SizeProfileId, which is the value
                            // the reader puts back on the outer object.
                            if (property.Name == "SizeProfileId")
                            {
                                value_arr[headers.IndexOf(property.Name)] = sizeProfileListObj[i].SizeProfileId;
                            }
                        }

                        outputArray.Add(value_arr);
                    }
                }

                using (StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
                {
                    foreach (List<string> record in outputArray)
                    {
                        StringBuilder sb = new StringBuilder();
                        int count = 0;
                        foreach (string data in record)
                        {
                            if (count != record.Count - 1)
                            {
                                // Cells are joined with bare commas and no quotes, matching
                                // DeserializeSizeProfileFile, which splits rows on plain commas.
                                sb.Append(data + ",");
                            }
                            else
                            {
                                sb.Append(data);
                            }
                            count++;
                        }
                        sw.Write(sb.ToString());
                        sw.WriteLine();
                    }
                    sw.Close();
                }
            }
            catch (IOException ieo)
            {
                // As in the media writer, an IOException is passed on to the caller.
                throw ieo;
            }
            catch (Exception ex)
            {
                // Any other exception returns false. Rows are built before the file is opened, so
                // a failure while building rows leaves an existing file untouched.
                return result = false;
            }

            return result;
        }

        private static bool IsCSVValid(string path)
        {
            List<string> headers = new List<string>();

            try
            {
                using(StreamReader sr = new StreamReader(path))
                {
                    char[] delimiterChars = { ',' };
                    string[] headerFields = sr.ReadLine().Split(delimiterChars);
                    foreach (string field in headerFields)
                    {
                        headers.Add(field);
                        
                    }
                    foreach(string header in headers)
                    {

                    }
                }
            }
            catch(Exception ex)
            {
                return false;
            }
            return false;
        }
    }
}
