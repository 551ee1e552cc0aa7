/*
 * Holds an editable in-memory copy of a document box list, its users and two fax polling options,
 * and Clone produces a copy built from cloned users and boxes. AddBox places each new box in an
 * ordered list: cabinets first, then fax polling boxes, then custom size polling boxes. Within
 * each kind, numbered boxes are placed by number ahead of number-0 boxes. UpdateBox checks for a
 * clash, removes the old box through DeleteBox and inserts the new one through AddBox, so an
 * edited box moves to its ordered place.
 */
using System;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;

namespace Fenvevo.Device.Applications.MultiSet
{
    /// <summary>
    /// Class for keeping current documentbox state
    /// </summary>
    public class FakeDocBoxController : ICloneable
    {
        #region Private Properties
        /// <summary>
        /// The ordered box list. AddBox inserts into its Boxes list directly and updates
        /// UserBoxCount or FaxRxBoxCount itself, while appends at the end go through Addbox.
        /// </summary>
        BoxListValue boxes;
        UserListValue users;

        bool isFax; // If is it fax document box?

        //fax options
        bool faxPollingBoxDeleteDocument;
        bool faxPollingBoxOverwrite;
        //end of fax options
        #endregion

        #region Constructor
        public FakeDocBoxController()
        {
           boxes = new BoxListValue();
           users = new UserListValue();
        }
        #endregion

        #region Public Properties
        public BoxListValue Boxes
        {
            get { return boxes; }
            set { boxes = value; }
        }
        public UserListValue Users
        {
            get { return users; }
            set { users = value; }
        }
        public bool IsFax
        {
            get
            {
                return isFax;
            }
            set
            {
                isFax = value;
            }
        }
        public bool FaxPollingBoxDeleteDocument
        {
            get { return faxPollingBoxDeleteDocument; }
            set { faxPollingBoxDeleteDocument = value; }
        }
        public bool FaxPollingBoxOverwrite
        {
            get { return faxPollingBoxOverwrite; }
            set { faxPollingBoxOverwrite = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Add new box
        /// </summary>
        public bool AddBox(BoxValue box)
        {
            // position is the insertion index. prev is the number of the box walked just before,
            // used to find the gap a new number fits into.
            int position = 0;
            int prev = 0;

            // Tracks which section is being walked. It switches once, at the first fax polling box
            // after the cabinets, and resets prev to 0 so fax box numbers are compared from the
            // start.
            BoxKind prevBoxKind = BoxKind.CABINET;

            // A box numbered 0 skips the duplicate check, so several number-0 boxes of one kind
            // can coexist.
            if (box.BoxNumber != 0)
            {
                //Check if exists number
                foreach (BoxValue item in boxes.Boxes)
                {
                    BoxValue itemTemp = item;
                    if (box.BoxNumber == itemTemp.BoxNumber && box.BoxType == itemTemp.BoxType)
                    {
                        return false;
                    }
                }
            }

            foreach (BoxValue item in boxes.Boxes)
            {
                BoxValue itemTemp = item;
                if (prevBoxKind == BoxKind.CABINET && itemTemp.BoxType == BoxKind.FAX_POLLING_BOX)
                {
                    prev = 0;
                    prevBoxKind = BoxKind.FAX_POLLING_BOX;
                }
                if (itemTemp.BoxType == box.BoxType)
                {
                    if (box.BoxNumber != 0)
                    {
                        if (itemTemp.BoxNumber == box.BoxNumber)
                        {
                            return false;
                        }
                        // A numbered box goes in front of the first number-0 box of its own kind.
                        if (itemTemp.BoxNumber == 0)
                        {
                            position = boxes.Boxes.IndexOf(itemTemp);
                            boxes.Boxes.Insert(position, box);
                            switch (box.BoxType)
                            {
                                case BoxKind.CABINET:
                                    boxes.UserBoxCount++;
                                    break;
                                case BoxKind.FAX_POLLING_BOX:
                                    boxes.FaxRxBoxCount++;
                                    break;
                            }
                            return true;
                        }
                        // Inserts into the first gap that fits. For example, with cabinets 1, 5
                        // and 8 and a new cabinet 6: at box 8, prev is 5 and 5 < 6 < 8, so 6 lands
                        // at index 2.
                        if (itemTemp.BoxNumber > box.BoxNumber && prev < box.BoxNumber)
                        {
                            position = boxes.Boxes.IndexOf(itemTemp);
                            boxes.Boxes.Insert(position, box);
                            switch (box.BoxType)
                            {
                                case BoxKind.CABINET:
                                    boxes.UserBoxCount++;
                                    break;
                                case BoxKind.FAX_POLLING_BOX:
                                    boxes.FaxRxBoxCount++;
                                    break;
                            }
                            return true;
                        }
                    }
                    else
                    {
                        // A number-0 box goes before the first box of its kind that is numbered
                        // above 1001 and follows a box numbered below 1001.
                        if (itemTemp.BoxNumber > 1001 && prev < 1001)
                        {
                            position = boxes.Boxes.IndexOf(itemTemp);
                            boxes.Boxes.Insert(position, box);
                            switch (box.BoxType)
                            {
                                case BoxKind.CABINET:
                                    boxes.UserBoxCount++;
                                    break;
                                case BoxKind.FAX_POLLING_BOX:
                                    boxes.FaxRxBoxCount++;
                                    break;
                            }
                            return true;
                        }
                        
                    }
                }

                // Reaching a polling box means the cabinet section ended without a place for the
                // new cabinet, so it is put at the end of that section.
                if (box.BoxType == BoxKind.CABINET &&
                    (itemTemp.BoxType == BoxKind.FAX_POLLING_BOX || itemTemp.BoxType == BoxKind.CUSTOM_SIZE_POLLING_BOX))
                {
                    position = boxes.Boxes.IndexOf(itemTemp);
                    boxes.Boxes.Insert(position, box);
                    switch (box.BoxType)
                    {
                        case BoxKind.CABINET:
                            boxes.UserBoxCount++;
                            break;
                        case BoxKind.FAX_POLLING_BOX:
                            boxes.FaxRxBoxCount++;
                            break;
                    }
                    return true;
                }
                // A fax polling box that found no place goes in front of the first custom size
                // polling box.
                if (box.BoxType == BoxKind.FAX_POLLING_BOX &&
                    itemTemp.BoxType == BoxKind.CUSTOM_SIZE_POLLING_BOX)
                {
                    position = boxes.Boxes.IndexOf(itemTemp);
                    boxes.Boxes.Insert(position, box);
                    switch (box.BoxType)
                    {
                        case BoxKind.CABINET:
                            boxes.UserBoxCount++;
                            break;
                        case BoxKind.FAX_POLLING_BOX:
                            boxes.FaxRxBoxCount++;
                            break;
                    }
                    return true;
                }
                prev = itemTemp.BoxNumber;
            }
            // With no earlier place found, the box is appended. For example, a cabinet numbered
            // above every existing cabinet, when the list holds no polling boxes, lands here.
            boxes.Addbox(box);
            return true;
        }

        /// <summary>
        /// Deleting current box
        /// </summary>
        public void DeleteBox(BoxValue box)
        {
            boxes.Removebox(box);
        }

        /// <summary>
        /// Update current box
        /// </summary>
        public bool UpdateBox(BoxValue boxSrc, BoxValue boxDest)
        {
            foreach (BoxValue item in boxes.Boxes)
            {
                if (boxDest.BoxNumber != 0 && boxDest.BoxNumber == item.BoxNumber &&
                    boxDest.BoxType == item.BoxType &&
                    !(boxSrc.BoxNumber == item.BoxNumber && boxSrc.BoxType == item.BoxType))
                {
                    return false;
                }
            }
            DeleteBox(boxSrc);
            AddBox(boxDest);
            return true;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Clones each user and box through its own Clone and adds them in the existing order
        /// through AddUser and Addbox, so the copy keeps the same box order without re-sorting. The
        /// fax flags are copied as values.
        /// </summary>
        public object Clone()
        {
            FakeDocBoxController clone = new FakeDocBoxController();

            clone.users = new UserListValue();
            foreach (UserValue item in users.Users)
            {
                UserValue userTemp = ((UserValue)item.Clone());
                clone.users.AddUser(userTemp);
            }

            clone.boxes = new BoxListValue();
            foreach (BoxValue item in boxes.Boxes)
            {
                BoxValue boxTemp = ((BoxValue)item.Clone());
                clone.boxes.Addbox(boxTemp);
            }

            clone.IsFax = this.IsFax;
        
            clone.FaxPollingBoxDeleteDocument = faxPollingBoxDeleteDocument;
            clone. FaxPollingBoxOverwrite = faxPollingBoxOverwrite;
            return clone;
        }
        #endregion
    }
}
