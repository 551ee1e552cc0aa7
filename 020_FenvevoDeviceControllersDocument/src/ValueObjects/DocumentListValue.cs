/*
 * Collects DocumentValue entries for one listing, built from a DOC_INFO_LIST or from either
 * document-information response. Each of these builders passes every entry through AddDocument, so
 * names stay unique, and a duplicate name raises ArgumentException and aborts construction.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects {
	public class DocumentListValue {
		private List<DocumentValue> documents;
		
		public List<DocumentValue> Documents {
			get {
				return documents;
			}
		}
		public DocumentListValue ()
		{
			documents = new List<DocumentValue>();
		}
		
		/// <summary>
		/// Stores the given list reference as is, so its entries are not checked for duplicate
		/// names and later changes through either reference are shared.
		/// </summary>
		public DocumentListValue (List<DocumentValue> documents)
		{
			this.documents = documents;
		}
		
		public DocumentListValue (DOC_INFO_LIST documents)
		{
			this.documents = new List<DocumentValue>();
			// DocumentCount bounds the loop, and the box kind picks which array is read; any other
			// kind adds nothing and leaves the list empty.
			for (int i=0; i < documents.DocumentCount; i++ ){
				DocumentValue doc;
				if (documents.BoxBaseInfo.BoxKind == BoxKind.user_box) {
					doc = new DocumentValue(documents.UserDocInfo[i]);
					this.AddDocument(doc);
				} else if (documents.BoxBaseInfo.BoxKind == BoxKind.fax_box || documents.BoxBaseInfo.BoxKind == BoxKind.fax_polling_box) {
					doc = new DocumentValue(documents.FaxDocInfo[i]);
					this.AddDocument(doc);
				}
			}
		}
		
		public DocumentListValue (get_document_informationResponse documents)
		{
			this.documents = new List<DocumentValue>();
			// A null array yields an empty list rather than an exception.
			if (documents.document_information == null)
				return;
			for (int i=0; i < documents.document_information.Length; i++ ){
				DocumentValue doc = new DocumentValue(documents.document_information[i]);
				this.AddDocument(doc);
			}
		}
		
		public DocumentListValue (get_pollingbox_document_informationResponse documents)
		{
			this.documents = new List<DocumentValue>();
			if (documents.document_information == null)
				return;
			for (int i=0; i < documents.document_information.Length; i++ ){
				DocumentValue doc = new DocumentValue(documents.document_information[i]);
				this.AddDocument(doc);
			}
		}
		
		/// <summary>
		/// Names decide identity: adding a document whose DocumentName equals one already held
		/// throws ArgumentException instead of adding it.
		/// </summary>
		public void AddDocument(DocumentValue document) {
			if (!IsDocumentExists(document))
				documents.Add(document);
			else 
				throw new System.ArgumentException("Cannot add document because it exists in the list.");
		}
		
		public bool IsDocumentExists(DocumentValue document) {
			bool found = false;
			foreach (DocumentValue temp in documents){
				if (temp.DocumentName.Equals(document.DocumentName)){
					found = true;
					break;
				}
			}
			return found;
		}
	}
}
