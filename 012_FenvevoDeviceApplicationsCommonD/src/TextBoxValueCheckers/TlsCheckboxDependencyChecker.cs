/*
 * Rejects particular combinations of TLS version checkboxes. CheckValue turns the enabled, fully
 * checked boxes into a four-slot flag array by list position and hands it to containsCombination.
 * containsCombination compares the array against a fixed list of disallowed patterns. The order of
 * the checkbox list therefore decides which version each slot stands for.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    public class TlsCheckboxDependencyChecker : TextBoxValueChecker
    {
        private Control controlToShowWarningAt;

        private List<CheckBox> checkBoxes;

        private string alternativeMessage;

        private Control controlToCheckIfEnable;

        private RadioButton radioButtonToCheckIfChecked;

        /// <summary>
        /// The shorter constructors pass null for the message and for the guard controls.
        /// </summary>
        public TlsCheckboxDependencyChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt) :
            this(checkBoxes, controlToShowWarningAt, null, null)
        {
        }

        public TlsCheckboxDependencyChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage) :
            this(checkBoxes, controlToShowWarningAt, alternativeMessage, null)
        {
        }
        
        public TlsCheckboxDependencyChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage, Control controlToCheckIfEnable) :
           this(checkBoxes, controlToShowWarningAt, alternativeMessage, controlToCheckIfEnable, null)
        {
        }

        public TlsCheckboxDependencyChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage, Control controlToCheckIfEnable, RadioButton radioButtonToCheckIfChecked)
        {
            this.checkBoxes = checkBoxes;
            this.controlToShowWarningAt = controlToShowWarningAt;
            this.alternativeMessage = alternativeMessage;
            this.controlToCheckIfEnable = controlToCheckIfEnable;
            this.radioButtonToCheckIfChecked = radioButtonToCheckIfChecked;
            // Only the warning control is registered with the base class. The checkboxes are read
            // directly in CheckValue.
            RegisterControl(controlToShowWarningAt, false);
        }

        public override string ValueDescription
        {
            get 
            {
                if (string.IsNullOrEmpty(alternativeMessage))
                {
                    return LocalizeManager.GetLocalized("messageInvalidTlsVersion");
                }
                return alternativeMessage; 
            }
        }

        public override bool CheckValue(string s)
        {
            //0 is TLS1
            //1 is TLS11
            //2 is TLS12
            //3 is TLS13
            bool[] checkBoxesArrayForValue = new bool[4];

            bool result = true;

            int indx = 0;

            int checkedCounter = 0;

            // A disabled box counts as unchecked even when ticked, and so does an indeterminate
            // one. checkBoxes must hold no more than four items, since indx indexes a four-slot
            // array.
            foreach (CheckBox cb in checkBoxes)
            {
                if (cb.Enabled)
                {
                    if (cb.CheckState == CheckState.Checked)
                    {
                        checkBoxesArrayForValue[indx] = true;
                        checkedCounter++;
                    }
                }
                indx++;
            }

            // With nothing checked, the result stays true, so an empty selection is not reported
            // by this checker.
            if(checkedCounter > 0)
            {
                result = containsCombination(checkBoxesArrayForValue);
            }

            return result;
        }

        /// <summary>
        /// Returns false when cbArray equals one of the listed patterns slot by slot, and true
        /// otherwise. The match is exact, so subsets and supersets of a pattern pass. TLS1 with
        /// TLS12 fails, but TLS1, TLS11 and TLS12 together pass because that array is not in the
        /// list.
        /// </summary>
        private bool containsCombination(bool[] cbArray)
        {
            bool isValid = true;
            List<bool[]> combinationListToContains = new List<bool[]>();
            combinationListToContains.Add(new bool[] { true, false, true, false }); //TLS1 and TLS12
            combinationListToContains.Add(new bool[] { true, true, false, true }); //TLS1, TLS11 and TLS13
            combinationListToContains.Add(new bool[] { true, false, true, true }); //TLS1, TLS12 and TLS13
            combinationListToContains.Add(new bool[] { true, false, false, true }); //TLS1 and TLS13
            combinationListToContains.Add(new bool[] { false, true, false, true }); //TLS11 and TLS13

            foreach (bool[] arr in combinationListToContains)
            {
                if (arr.SequenceEqual(cbArray))
                {
                    isValid = false;
                    break;
                }
            }

            return isValid;
        }
    }
}
