/*
 * Mimics a document-box controller in memory: it holds a box list, a user list, fax flags and a
 * fax receive box limit, and changes them only through its own methods and setters. AddBox walks
 * the box list once and inserts the new box before the first entry that keeps personal boxes ahead
 * of fax receive boxes, those ahead of receive-transmit boxes, and numbers ascending within each
 * kind; otherwise it appends. UpdateBox checks for a clashing number, then removes the old box and
 * hands the new one to AddBox. Clone copies every user and box through their own Clone into new
 * lists.
 */
#define DEBUG

using System;

using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;


// Класс для эмуляции документбох контроллера при выпонении set-а
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services {

    public class FakeDocBoxController : System.ICloneable {

        private BoxListValue boxes;
        private UserListValue users;

        private bool isFax;

        public bool isDataChanged {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        bool faxPollingBoxDeleteDocument;
        bool faxPollingBoxOverwrite;
        

        /// <summary>
        /// Upper bound on fax receive boxes used by AddBox. A value of 0 turns off the limit in the
        /// final append check, but it also blocks every mid-list insertion that tests this value,
        /// so numbered boxes and boxes at a kind boundary are then appended at the end.
        /// </summary>
        private int maxFaxBox = 0;
        private bool _isDataChanged = false;

        public FakeDocBoxController() {
            boxes = new BoxListValue();
            users = new UserListValue();
        }

        public int GetMaxFaxBox {
            get {
                return maxFaxBox;
            }
            set {
                maxFaxBox = value;
            }
        }

        public BoxListValue Boxes {
            get{
                return boxes;
            }
            set{
                boxes = value;
            }
        }

        public UserListValue Users {
            get{
                return users;
            }
            set{
                users = value;
            }
        }

        public bool IsFax {
            get{
                return isFax;
            }
            set{
                isFax = value;
            }
        }

        public bool FaxPollingBoxDeleteDocument {
            get{
                return faxPollingBoxDeleteDocument;
            }
            set{
                faxPollingBoxDeleteDocument = value;
            }
        }

        public bool FaxPollingBoxOverwrite {
            get{
                return faxPollingBoxOverwrite;
            }
            set{
                faxPollingBoxOverwrite = value;
            }
        }

        #region Boxes

        /// <summary>
        /// Returns false for a duplicate number within the same kind, or for a fax receive box once
        /// the limit is reached; every other box is inserted or appended and true is returned. A
        /// box number of 0 means no number was given. Each insert goes before entry i and returns
        /// at once, so the loop never continues over the changed list.
        /// </summary>
        public bool AddBox(BoxValue box) {
            int index = 0;
            int lastBoxNumber = 0;
            BoxKind boxType = BoxKind.PERSONAL;

            // A duplicate can only exist for a given number, so unnumbered boxes (0) skip this
            // scan.
            if (box.BoxNumber != 0) {
                foreach (BoxValue i in boxes.Boxes) {
                    if (box.BoxNumber == i.BoxNumber && box.BoxType == i.BoxType) {
                        return false;
                    }
                }
            }

            foreach (BoxValue i in boxes.Boxes) {
                // On the first fax receive entry the last seen number is reset, so numbers in the
                // fax section are compared from 0 and not against the final personal box number;
                // boxType changes here, so this happens only once per call.
                if (boxType == BoxKind.PERSONAL && i.BoxType == BoxKind.FAX_RX) {
                    lastBoxNumber = 0;
                    boxType = BoxKind.FAX_RX;
                }

                //adding to the same configuration of the pocket
                if (i.BoxType == box.BoxType) {
                    if (box.BoxNumber != 0) {
                        //pocket with this number there
                        if (i.BoxNumber == box.BoxNumber) {
                            return false;
                        }
                        else if (i.BoxNumber == 0 && GetMaxFaxBox != 0 && boxes.FaxRxBoxCount < GetMaxFaxBox) {
                            index = boxes.Boxes.IndexOf(i);
                            boxes.Boxes.Insert(index, box);
                            switch (box.BoxType) {
                                case BoxKind.PERSONAL:
                                    boxes.UserBoxCount++;
                                    break;

                                case BoxKind.FAX_RX:
                                    boxes.FaxRxBoxCount++;
                                    break;
                            }
                            return true;
                        }
                        //check for box number less than the number of the next box)
                        else if (i.BoxNumber > box.BoxNumber &&
                            lastBoxNumber < box.BoxNumber &&
                            GetMaxFaxBox != 0 && boxes.FaxRxBoxCount < GetMaxFaxBox) {

                            // Gap rule: with existing numbers 3 and 7, adding 5 meets entry 7 with
                            // lastBoxNumber 3, and 3 < 5 < 7 places it before 7. Like the rule
                            // above, this needs GetMaxFaxBox non-zero and the fax receive count
                            // below it, even for a personal box.
                            index = boxes.Boxes.IndexOf(i);
                            boxes.Boxes.Insert(index, box);
                            switch (box.BoxType) {
                                case BoxKind.PERSONAL:
                                    boxes.UserBoxCount++;
                                    break;

                                case BoxKind.FAX_RX:
                                    boxes.FaxRxBoxCount++;
                                    break;
                            }
                            return true;
                        }
                    }
                    //pocket number is not set
                    else {
                        // An unnumbered box goes before the first entry of its kind numbered above
                        // 1001 whose predecessor is below 1001; with 1000 then 1005, it lands
                        // between them. This path does not check the fax limit.
                        if ((i.BoxNumber > 1001) && (lastBoxNumber < 1001)) {

                            index = boxes.Boxes.IndexOf(i);
                            boxes.Boxes.Insert(index, box);
                            switch (box.BoxType) {
                                case BoxKind.PERSONAL:
                                    boxes.UserBoxCount++;
                                    break;

                                case BoxKind.FAX_RX:
                                    boxes.FaxRxBoxCount++;
                                    break;
                            }
                            return true;
                        }
                    }
                }

                // Boundary rule: a personal box that has passed all personal entries is placed
                // before the first fax entry, keeping personal boxes ahead of fax ones.
                if (box.BoxType == BoxKind.PERSONAL && (i.BoxType == BoxKind.FAX_RX || i.BoxType == BoxKind.FAX_RX_TX)) {
                    if ((GetMaxFaxBox != 0) && (boxes.FaxRxBoxCount < GetMaxFaxBox)) {
                        index = boxes.Boxes.IndexOf(i);
                        boxes.Boxes.Insert(index, box);
                        switch (box.BoxType) {
                            case BoxKind.PERSONAL:
                                boxes.UserBoxCount++;
                                break;

                            case BoxKind.FAX_RX:
                                boxes.FaxRxBoxCount++;
                                break;
                        }
                        return true;
                    }
                }
                // The same boundary rule one level down: a fax receive box goes before the first
                // receive-transmit entry.
                if (box.BoxType == BoxKind.FAX_RX && (i.BoxType == BoxKind.FAX_RX_TX)) {
                    if ((GetMaxFaxBox != 0) && (boxes.FaxRxBoxCount < GetMaxFaxBox)) {
                        index = boxes.Boxes.IndexOf(i);
                        boxes.Boxes.Insert(index, box);
                        // Only personal and fax receive counts are kept here; any other kind
                        // leaves both counters unchanged.
                        switch (box.BoxType) {
                            case BoxKind.PERSONAL:
                                boxes.UserBoxCount++;
                                break;

                            case BoxKind.FAX_RX:
                                boxes.FaxRxBoxCount++;
                                break;
                        }
                        return true;
                    }
                }

                // Remembers the previous entry's number for the gap rules above.
                lastBoxNumber = i.BoxNumber;
            }

            // Appends at the end when no earlier rule placed the box, except a fax receive box
            // once the limit is reached; that box is dropped and false is returned.
            if (!((box.BoxType == BoxKind.FAX_RX) && GetMaxFaxBox != 0 && (boxes.FaxRxBoxCount >= GetMaxFaxBox))) {
                boxes.Addbox(box);
                return true;
            }

            return false;
        }

        public void DeleteBox(BoxValue box) {
            boxes.Removebox(box);
        }

        /// <summary>
        /// Refuses the edit only when boxDest's number and kind match another box, meaning one that
        /// differs from boxSrc in number or kind; keeping boxSrc's own number passes. An unnumbered
        /// boxDest skips this check.
        /// </summary>
        public bool UpdateBox(BoxValue boxSrc, BoxValue boxDest) {

            foreach (BoxValue i in boxes.Boxes) {
                if (boxDest.BoxNumber != 0) {
                    if ((boxDest.BoxNumber == i.BoxNumber) && (boxDest.BoxType == i.BoxType)
                        && (boxSrc.BoxNumber != i.BoxNumber || boxSrc.BoxType != i.BoxType)) {
                        return false;
                    }
                }
            }

            // The box is removed and added again rather than edited in place, so AddBox puts it
            // back in numbered order; false when AddBox refuses the edited box.
            DeleteBox(boxSrc);
            return AddBox(boxDest);
        }

        #endregion

        #region Managed methods

        /// <summary>
        /// Builds new user and box lists and fills them with each element's Clone, so the copy's
        /// lists are separate list objects from this controller's lists.
        /// </summary>
        public object Clone() {
            FakeDocBoxController clone = new FakeDocBoxController();
            clone.users = new UserListValue();

            foreach (UserValue user in users.Users) {
                UserValue userClone = (UserValue)user.Clone();
                clone.users.AddUser(userClone);
            }

            clone.boxes = new BoxListValue();
            foreach (BoxValue i in boxes.Boxes) {
                BoxValue boxClone = (BoxValue)i.Clone();
                clone.boxes.Addbox(boxClone);
            }

            // Only these three flags are carried over; maxFaxBox and isDataChanged keep their
            // field defaults, 0 and false, in the copy.
            clone.IsFax = this.IsFax;
            clone.FaxPollingBoxDeleteDocument = this.faxPollingBoxDeleteDocument;
            clone.FaxPollingBoxOverwrite = this.faxPollingBoxOverwrite;

            return clone;
        }

        #endregion
    }
}
