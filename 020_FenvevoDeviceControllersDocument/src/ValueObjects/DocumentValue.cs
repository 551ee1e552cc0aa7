/*
 * Holds one stored document's listing details (name, save time, page count, paper size, colour
 * mode, resolution and data size) and fills them from whichever device record describes the
 * document. The constructors for user-box info, fax-box info, a combined DOC_INFO record and a
 * BOX_DOCUMENT_ENTRY each copy or translate their source into the same seven backing fields, which
 * the properties then expose for reading and writing. A field that a source does not carry keeps
 * its default value. Clone and Equals work only on those seven fields.
 */
using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{

    public class DocumentValue : ICloneable
    {
        private String documentName;
        private String documentCreated;
        private int documentPage;
        private String documentPageSize;
        private Color_Type documentColor;
        private Resolution documentResolution;
        private int documentSize;
        
        public DocumentValue()
        { }

        /// <summary>
        /// Stores every argument as given, with no checks; Clone builds its copy through this
        /// constructor.
        /// </summary>
        public DocumentValue(String documentName, String documentCreated, int documentPage, String documentPageSize, Color_Type documentColor, Resolution documentResolution, int documentSize)
        {
            this.documentName = documentName;
            this.documentCreated = documentCreated;
            this.documentPage = documentPage;
            this.documentPageSize = documentPageSize;
            this.documentColor = documentColor;
            this.documentResolution = documentResolution;
            this.documentSize = documentSize;
        }

        public DocumentValue(DOCUMENT_INFO_LISTUserDocInfo document)
        {
            this.documentName = document.DocumentName;
            this.documentCreated = document.SaveDate;
            this.documentPage = document.PageCount;
            this.documentPageSize = document.DocumentSize;
            this.documentColor = document.Color;
            this.documentResolution = document.Resolution;
            this.documentSize = document.DataSize;
            
        }

        /// <summary>
        /// Fax records carry no paper size or colour, so documentPageSize stays null and
        /// documentColor keeps its enum default.
        /// </summary>
        public DocumentValue(DOCUMENT_INFO_LISTFaxDocInfo document)
        {
            this.documentName = document.DocumentName;
            this.documentCreated = document.SaveDate;
            this.documentPage = document.PageCount;
            this.documentResolution = document.Resolution;
            this.documentSize = document.DataSize;
        }

        /// <summary>
        /// Picks the source by box kind. User boxes read UserDocInfo. Fax and fax polling boxes
        /// read FaxDocInfo and leave the same gaps as the fax constructor. Any other kind leaves
        /// every field at its default.
        /// </summary>
        public DocumentValue(DOC_INFO document)
        {
            if (document.BoxBaseInfo.BoxKind == BoxKind.user_box)
            {
                this.documentName = document.UserDocInfo.DocumentName;
                this.documentCreated = document.UserDocInfo.SaveDate;
                this.documentPage = document.UserDocInfo.PageCount;
                this.documentPageSize = document.UserDocInfo.DocumentSize;
                this.documentColor = document.UserDocInfo.Color;
                this.documentResolution = document.UserDocInfo.Resolution;
                this.documentSize = document.UserDocInfo.DataSize;
            }
            else if (document.BoxBaseInfo.BoxKind == BoxKind.fax_box ||
                document.BoxBaseInfo.BoxKind == BoxKind.fax_polling_box)
            {
                this.documentName = document.FaxDocInfo.DocumentName;
                this.documentCreated = document.FaxDocInfo.SaveDate;
                this.documentPage = document.FaxDocInfo.PageCount;
                this.documentResolution = document.FaxDocInfo.Resolution;
                this.documentSize = document.FaxDocInfo.DataSize;
            }
        }

        public DocumentValue(BOX_DOCUMENT_ENTRY document)
        {
            this.documentName = document.common.name;

            // DateTime throws ArgumentOutOfRangeException for out-of-range components, so an
            // invalid register date from the device stops construction here.
            DateTime registerDate = new DateTime(document.common.register_date.year, document.common.register_date.month,
                document.common.register_date.day, document.common.register_date.hour, document.common.register_date.minute, document.common.register_date.second);
            // Components are joined with slashes and have no zero padding, so a month of 3, an
            // hour of 9 and a second of 0 appear as 3, 9 and 0 in the text.
            this.documentCreated = String.Format("{0}/{1}/{2}/{3}/{4}/{5}",
                registerDate.Year, registerDate.Month, registerDate.Day, registerDate.Hour, registerDate.Minute, registerDate.Second);

            this.documentPage = document.common.page_count;
            this.documentPageSize = document.common.paper_size;

            // Maps the device form type one-to-one onto Color_Type; a form not listed here leaves
            // documentColor at its default.
            switch (document.form)
            {
                case BOX_DOCUMENT_FORM_TYPE.COLOR:
                    this.documentColor = Color_Type.color;
                    break;
                case BOX_DOCUMENT_FORM_TYPE.GRAY:
                    this.documentColor = Color_Type.grayscale;
                    break;
                case BOX_DOCUMENT_FORM_TYPE.MONOCHROME:
                    this.documentColor = Color_Type.monochrome;
                    break;
                case BOX_DOCUMENT_FORM_TYPE.MIXED:
                    this.documentColor = Color_Type.mixed;
                    break;
            }

            // Maps resolution the same way; a value not listed here leaves documentResolution at
            // its default.
            switch (document.common.resolution)
            {
                case BOX_RESOLUTION_TYPE.RESOLUTION_200X100:
                    this.documentResolution = Resolution.Item200x100;
                    break;
                case BOX_RESOLUTION_TYPE.RESOLUTION_200X200:
                    this.documentResolution = Resolution.Item200x200;
                    break;
                case BOX_RESOLUTION_TYPE.RESOLUTION_200X400:
                    this.documentResolution = Resolution.Item200x400;
                    break;
                case BOX_RESOLUTION_TYPE.RESOLUTION_300X300:
                    this.documentResolution = Resolution.Item300x300;
                    break;
                case BOX_RESOLUTION_TYPE.RESOLUTION_400X400:
                    this.documentResolution = Resolution.Item400x400;
                    break;
                case BOX_RESOLUTION_TYPE.RESOLUTION_600X600:
                    this.documentResolution = Resolution.Item600x600;
                    break;
                case BOX_RESOLUTION_TYPE.MIXED:
                    this.documentResolution = Resolution.mixed;
                    break;
            }

            this.documentSize = document.data_size;
        }
        

        /// <summary>"ON" for a form (print only); null where the device does not tell.</summary>
        public String PrintOnly { get; set; }

        /// <summary>Where the document came from, a UIController.Documenttype name; null where the device does not tell.</summary>
        public String OrginalDataType { get; set; }

        public String DocumentName
        {
            get { return documentName; }
            set { documentName = value; }
        }

        public String DocumentCreated
        {
            get { return documentCreated; }
            set { documentCreated = value; }
        }

        public int DocumentPage
        {
            get { return documentPage; }
            set { documentPage = value; }
        }

        public String DocumentPageSize
        {
            get { return documentPageSize; }
            set { documentPageSize = value; }
        }

        public Color_Type DocumentColor
        {
            get { return documentColor; }
            set { documentColor = value; }
        }

        public Resolution DocumentResolution
        {
            get { return documentResolution; }
            set { documentResolution = value; }
        }

        public int DocumentSize
        {
            get { return documentSize; }
            set { documentSize = value; }
        }

        /// <summary>
        /// The copy carries only the seven backing fields, so PrintOnly and OrginalDataType are
        /// null in it.
        /// </summary>
        public object Clone()
        {
            return new DocumentValue(documentName, documentCreated, documentPage, documentPageSize, documentColor, documentResolution, documentSize);
        }

        /// <summary>
        /// o must be non-null and, to match, of exactly this runtime type, and then all seven
        /// fields must agree. The other value's name and creation text must be non-null because
        /// Equals is called on them. Page size is compared with the string == operator, so two null
        /// sizes count as equal.
        /// </summary>
        public bool Equals(Object o)
        {
            if (o.GetType().Equals(this.GetType()))
            {
                DocumentValue value = (DocumentValue)o;
                return value.documentName.Equals(this.documentName)
               && value.documentCreated.Equals(this.documentCreated) && value.documentPage == this.documentPage
               && value.documentPageSize == this.documentPageSize && value.documentColor == this.documentColor
               && value.documentResolution == this.documentResolution && value.documentSize == this.documentSize;
            }
            return false;
        }
    }
}
