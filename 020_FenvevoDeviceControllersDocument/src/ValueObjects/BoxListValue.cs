using System;
using System.Collections.Generic;
using Fenvevo.Utility;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects {
	/// <summary>
	/// Holds the boxes along with a count per box kind. Addbox, Removebox and RemoveAllBox keep the
	/// counts in step with the list.
	/// </summary>
	public class BoxListValue {
		List<BoxValue> boxes;
		
		int userBoxCount;
		int faxRxBoxCount;
		int faxTxBoxCount;
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public BoxListValue ()
		{
			boxes =  new List<BoxValue>();
		}
		
		/// <summary>
		/// Constructor for the BoxListValue class. Expects a list of BoxValue objects.
		/// </summary>
		/// <param name="boxes">
		/// A <see cref="System.Collections.Generic.List<BoxValue>"/>
		/// </param>
		public BoxListValue(List<BoxValue> boxes) {
			// The list is stored by reference, not copied. The counts start at zero here, whatever
			// the list holds.
			this.boxes = boxes;
		}
		
		/// <summary>
		/// C'tor for accepting a BOX_INFO_LIST
		/// </summary>
		/// <param name="boxes">
		/// A <see cref="BOX_INFO_LIST"/>
		/// </param>
		public BoxListValue(BOX_INFO_LIST boxes) {
			this.boxes = new List<BoxValue>();
			// The loop bound is the sum of the three counts. BoxListInfo must hold at least that
			// many entries, or indexing throws.
			for (int i=0; i < (boxes.UserBoxCount + boxes.FaxRecvBoxCount + boxes.FaxSendBoxCount); i++) {
				BoxValue box = new BoxValue(boxes.BoxListInfo[i]);
				// Addbox throws ArgumentException on a box already in the list, which aborts
				// construction.
				Addbox(box);
			}
		}
		
		public BoxListValue(get_box_informationResponse boxes) {
			this.boxes = new List<BoxValue>();
			// A null information array leaves an empty list with all counts at zero.
			if (boxes.information != null){
				
				for (int i=0; i < boxes.information.Length; i++) {
				BoxValue box = new BoxValue(boxes.information[i]);
				Addbox(box);
				}
			}
			
		}
				
		/// <summary>
		/// Gets and Sets the UserBoxCount
		/// </summary>
		/// <value>
		/// A <see cref="System.Int32"/>
		/// </value>
		public int UserBoxCount {
			get { return userBoxCount; }
			set { userBoxCount = value; }
		}
		
		/// <summary>
		/// Gets and Sets the FaxRxBoxCount
		/// </summary>
		/// <value>
		/// A <see cref="System.Int32"/>
		/// </value>
		public int FaxRxBoxCount {
			get { return faxRxBoxCount; }
			set { faxRxBoxCount = value; }
		}
		
		/// <summary>
		/// Gets and Sets the FaxTxBoxCount
		/// </summary>
		/// <value>
		/// A <see cref="System.Int32"/>
		/// </value>
		public int FaxTxBoxCount {
			get { return faxTxBoxCount; }
			set { faxTxBoxCount = value; }
		}
		
		/// <summary>
		/// Gets the boxes
		/// </summary>
		/// <value>
		/// A <see cref="System.Collections.Generic.List<BoxValue>"/>
		/// </value>
		public List<BoxValue> Boxes {
			get { return boxes; }
		}
		
		/// <param name="boxNumber">
		/// A <see cref="System.String"/>
		/// </param>
		/// <param name="boxType">
		/// A <see cref="BoxKindWithAll"/>
		/// </param>
		/// <returns>
		/// A <see cref="BoxValue"/>
		/// </returns>
		public BoxValue GetBox(string boxNumber, BoxKindWithAll boxType) {
			BoxValue b = null;
			foreach (BoxValue box in boxes) {
			}
			return b;
		}
		
		/// <summary>
		/// Adds a box to the list if it does not exist.
		/// </summary>
		/// <param name="box">
		/// A <see cref="BoxValue"/>
		/// </param>
		public void Addbox(BoxValue box) {
			if (!IsboxExists(box)){
				// Only these three kinds are counted. A box of any other kind is still added but
				// changes no count.
				if(box.BoxType == BoxKind.user_box){
					userBoxCount++;
				} else if(box.BoxType == BoxKind.fax_box){
					faxRxBoxCount++;
				} else if(box.BoxType == BoxKind.fax_polling_box){
					faxTxBoxCount++;
				}
				boxes.Add(box);
			} else throw new System.ArgumentException("Cannot add box because it exists in the list.");
		}
		
		/// <param name="box">
		/// A <see cref="BoxValue"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/>
		/// </returns>
		public bool IsboxExists(BoxValue box) {
			bool found = false;
			if (boxes.Count != 0) {
				foreach (BoxValue temp in boxes){
				}
			}
			return found;
		}
		
		/// <summary>
		/// Removes the box passed as an arguement from the array.
		/// </summary>
		/// <param name="box">
		/// A <see cref="BoxValue"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/>
		/// </returns>
		public bool Removebox(BoxValue box) {
			// The count is decremented before the removal, whatever boxes.Remove returns.
			switch (box.BoxType){
				case BoxKind.user_box: userBoxCount--; break;
				case BoxKind.fax_box: faxRxBoxCount--; break;
				case BoxKind.fax_polling_box: faxTxBoxCount--; break;
			}
			return boxes.Remove(box);
		}
		
		
		/// <summary>
		/// Removes all boxes from the list
		/// </summary>
		public void RemoveAllBox() {
			// The counts are reset together with the list so they stay consistent with it.
			userBoxCount = 0;
			faxRxBoxCount = 0;
			faxTxBoxCount = 0;
			boxes.Clear();
		}
	}
}
