/*
 * Shows one stored document's properties in a dialog and lets the user rename it. The constructor
 * first loads a device property list through uiController.fController, whose first entry decides
 * whether the document-type row may appear. It then fills the labels from the DocumentValue, using
 * UIController converters for date, size, resolution, color and paper size, and hides several rows
 * for hold and polling boxes. While the user types, TextChanged strips forbidden characters and
 * disables OK on an empty name, and Leave trims surrounding whitespace. OK sends the old and new
 * names to UIController.ModifyDocument, shows a message for a communication error or a document in
 * use, and then closes the form whatever the result.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DocumentBox.Resources;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
	/// <summary>
	/// Document Properties
	/// </summary>
	public partial class DocumentProperties : Form
	{
		public const int FLAG_PARAM = 0x00200000;
		/// <summary>
		/// Property id set as ValuesPropertyId in the constructor; the list it loads gates the
		/// document-type row.
		/// </summary>
		public const int XML_DOCUMENTTYPE_PARAM = 0x00201C93;
		
		private UIController uiController;
		/// <summary>
		/// Original values of the document; its DocumentName is passed to ModifyDocument as the old
		/// name.
		/// </summary>
		private DocumentValue documentInfo;
		/// <summary>
		/// Box kind, number and password are forwarded unchanged to ModifyDocument, with the number
		/// converted to a string there.
		/// </summary>
		private BoxKind boxType;
		private int boxNumber;
		private string boxPassword;
		/// <summary>
		/// Filled in the constructor; only element [0] is read, and it is compared with "No".
		/// </summary>
		private List<string> documentTypeEnable;

		/// <summary>
		/// Constructor 
		/// </summary>
		///
		public DocumentProperties(UIController uiController, BoxKind boxType, int boxNumber, string boxPassword, DocumentValue documentInfo)
		{
			InitializeComponent();
			// Loaded before the labels are filled because the document-type branch below reads
			// documentTypeEnable[0]; if the list is empty, that index throws unless the first
			// condition of the branch is true.
			ListPropertyEntity doctypeEnableEntity = new ListPropertyEntity(-1);
			doctypeEnableEntity.ValuesPropertyId = XML_DOCUMENTTYPE_PARAM;
			uiController.fController.LoadSingleProperty(doctypeEnableEntity);
			this.documentTypeEnable = doctypeEnableEntity.Values;
			
			// Language change
			this.Text = ResourceService.GetString("title_document_properties");
			// The name caption gets "*" appended at the end of the constructor, so this assignment
			// must stay before that append or the marker would be overwritten.
			labelName.Text = ResourceService.GetString("label_name");
			labelDateAndTime.Text = ResourceService.GetString("label_date_time");
			labelNumberOfPages.Text = ResourceService.GetString("label_num_of_pages");
			labelDataSize.Text = ResourceService.GetString("label_data_size");
			labelColor.Text = ResourceService.GetString("label_color");
			labelResolution.Text = ResourceService.GetString("label_resolution");
			labelStoringSize.Text = ResourceService.GetString("label_storing_size");
			btnCancel.Text = ResourceService.GetString("button_cancel");
			btnOk.Text = ResourceService.GetString("button_ok");

			// Stored for btnOk_Click, which needs the box identity and the original name.
			this.uiController = uiController;
			this.boxType = boxType;
			this.boxNumber = boxNumber;
			this.boxPassword = boxPassword;
			this.documentInfo = documentInfo;
			
			// Document Name
			tbDocumentName.Text = documentInfo.DocumentName;
			// Date and Time
			labelDateAndTimeValue.Text = uiController.convertDateAndTime(documentInfo.DocumentCreated.ToString());
			// Number of Pages
			labelNumberOfPagesValue.Text = documentInfo.DocumentPage.ToString();
			
			// Document type
			if(boxType == BoxKind.HOLD_BOX || boxType == BoxKind.POLLING_BOX
			    || documentInfo.PrintOnly == null || documentInfo.OrginalDataType == null){
				
				// Hold and polling boxes, or a document lacking either PrintOnly or
				// OrginalDataType, hide both the caption and the value; because this test comes
				// first, the string comparisons below only run when both values are present.
				this.labelDocumenttypeValue.Visible = false;
				this.label2.Visible = false;
			
			}else if(documentTypeEnable[0].Equals("No")){
				
				// A device setting whose first entry is "No" hides the document-type row entirely.
				this.labelDocumenttypeValue.Visible = false;
				this.label2.Visible = false;
			
			// FORM
			}else if(documentInfo.PrintOnly == "ON"){
				
				// PrintOnly equal to "ON" (exact, case-sensitive) wins over OrginalDataType.
				this.labelDocumenttypeValue.Text = StringResource.doctype_print_only;
			
			// STANDARD FILE
			}else{
				// OrginalDataType is compared with enum names through ToString; a value matching
				// none of the three leaves the row visible with its designer text.
				if (documentInfo.OrginalDataType == UIController.Documenttype.DATA_FROM_HOST.ToString()) {
					this.labelDocumenttypeValue.Text = StringResource.doctype_printer;
				}else if (documentInfo.OrginalDataType == UIController.Documenttype.DATA_FROM_OTHER.ToString()) {
					this.labelDocumenttypeValue.Text = StringResource.doctype_scan;
				}else if (documentInfo.OrginalDataType == UIController.Documenttype.COMBINED_DOCUMENT.ToString()) {
					this.labelDocumenttypeValue.Text = StringResource.other_documenttype;
				}
			}

			// Data Size
			Boolean show_all = false;
			// Hold and polling boxes ask convertDataSize for its show_all form; all other kinds
			// pass false.
			if (boxType == BoxKind.POLLING_BOX || boxType == BoxKind.HOLD_BOX) {
				show_all = true;
			}
			labelDataSizeValue.Text = uiController.convertDataSize((uint)documentInfo.DocumentSize, show_all);
			// A null or empty result is normalized to "" and the caption is hidden, while the
			// empty value label stays visible.
			if (string.IsNullOrEmpty(labelDataSizeValue.Text)) {
				labelDataSizeValue.Text = "";
				labelDataSize.Visible = false;
			}
				
			// Resoution
			labelResolutionValue.Text =
				uiController.convertResolution(documentInfo.DocumentResolution);

			// max length
			tbDocumentName.MaxLength = uiController.getMaxDocumentNameLength();

			// Color
			if (boxType == BoxKind.POLLING_BOX
				|| boxType == BoxKind.HOLD_BOX) {
				// Hold and polling boxes show neither the color nor the storing-size row, so their
				// converters are not called.
				labelColor.Visible = false;
				labelColorValue.Visible = false;
				labelStoringSize.Visible = false;
				labelStoringSizeValue.Visible = false;
			} else {
				labelColorValue.Text =
					uiController.convertColor(documentInfo.DocumentColor);
				// Labels treat a single "&" as an access-key prefix, so it is doubled to show
				// literally; for example "A & B" becomes "A && B" and displays as "A & B".
				labelColorValue.Text = labelColorValue.Text.Replace("&", "&&");
				// Storing Size
				labelStoringSizeValue.Text =
					uiController.convertPaperSize(documentInfo.DocumentPageSize.ToString());
			}

			// Appended after the localized caption from above is set.
			labelName.Text += "*";
		}

		/// <summary>
		/// The process of when the OK button is clicked 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Process that change the document information
			DocumentValue newDocumentValue = new DocumentValue();
			// The new name comes straight from the text box, already stripped of forbidden
			// characters and, if focus left it, trimmed.
			RESULT_CODE_TYPE resultCode =
				uiController.ModifyDocument(boxType, boxNumber.ToString(), boxPassword,
				                            documentInfo.DocumentName, tbDocumentName.Text,
				                            ref newDocumentValue);
			// Error
			if (resultCode == RESULT_CODE_TYPE.RESULT_COMMUNICATION_ERROR) {
				// Right-to-left UI cultures get right-aligned, RTL-reading message boxes; other
				// cultures get the plain overload with the same text and icon.
				if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft){
					MessageBox.Show(ResourceService.GetString("mes_error_connection"),
					                this.Text, System.Windows.Forms.MessageBoxButtons.OK,
					                System.Windows.Forms.MessageBoxIcon.Exclamation,
					                System.Windows.Forms.MessageBoxDefaultButton.Button1,
					                (System.Windows.Forms.MessageBoxOptions.RightAlign |
					                 System.Windows.Forms.MessageBoxOptions.RtlReading));
				}else{
					MessageBox.Show(ResourceService.GetString("mes_error_connection"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			} else if (resultCode == RESULT_CODE_TYPE.RESULT_DOCUMENT_IN_USE) {
				// Same right-to-left handling as the communication error, with the in-use message.
				if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft){
					MessageBox.Show(ResourceService.GetString("mes_error_document_in_use2"),
					                this.Text, System.Windows.Forms.MessageBoxButtons.OK,
					                System.Windows.Forms.MessageBoxIcon.Exclamation,
					                System.Windows.Forms.MessageBoxDefaultButton.Button1,
					                (System.Windows.Forms.MessageBoxOptions.RightAlign |
					                 System.Windows.Forms.MessageBoxOptions.RtlReading));
				}else{
					MessageBox.Show(ResourceService.GetString("mes_error_document_in_use2"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			// Runs after success, after either error message, and for any other result code, which
			// shows no message.
			Close();
		}

		/// <summary>
		/// Process scrolled when the Cancel button is clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes without contacting the controller, so no change is sent.
			Close();
		}

		/// <summary>
		/// Process that is called when the Textbox gets out of focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbDocumentName_Leave(object sender, EventArgs e)
		{
			String textOld = tbDocumentName.Text;
			String textNew = tbDocumentName.Text.TrimStart();
			
			textNew = textNew.TrimEnd();
			
			// Only an actual change is written back, and that write raises TextChanged, which
			// re-checks the name; for example "   " becomes "", and TextChanged then disables OK.
			if(!textOld.Equals(textNew)){
				tbDocumentName.Text = textNew;
				return;
			}
		}

		/// <summary>
		/// Process when the content of the TextBox changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbDocumentName_TextChanged(object sender, EventArgs e)
		{
			// Characters removed from any name as it is typed or pasted.
			Char[] charInvalidNewtext = new Char[]{ '\\', '/', ':', ',', ';', '*', '?', '"', '<', '>', '|' };
			String textOld = tbDocumentName.Text;
			int indexOf = textOld.IndexOfAny(charInvalidNewtext);
			
			// With no forbidden character present, OK is enabled only for a non-empty name.
			if(indexOf == -1){
				btnOk.Enabled = true;
				if(tbDocumentName.Text.Length == 0){
					btnOk.Enabled = false;
				}
				return;
			}

			// Removes one forbidden character per pass until none remain; for example "a/b:c"
			// becomes "ab:c" and then "abc".
			while(indexOf!=-1){
				textOld = textOld.Remove(indexOf,1);
				indexOf = textOld.IndexOfAny(charInvalidNewtext);
			}
			// This assignment raises TextChanged again; that second pass finds no forbidden
			// character and sets the OK button state.
			tbDocumentName.Text = textOld;
		}
	}
}
