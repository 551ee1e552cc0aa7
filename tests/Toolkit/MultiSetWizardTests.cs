/*
 * Exercises DestinationDeviceStep with WizardParams. With no model groups the step offers no next
 * step. With two groups it shows one check box per group, and Next copies the checked group's
 * device list into TargetDeviceIDs before moving on to SettingsStep.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.MultiSet.Gui;
using Xunit;

namespace Fenvevo.Tests.Toolkit
{
    /// <summary>The multi-set wizard's steps (013).</summary>
    public class MultiSetWizardTests
    {
        /// <summary>
        /// The destination step moves on only once a group of devices could be built; Next takes the
        /// checked group's devices as the destinations (a single group: the default destination).
        /// </summary>
        [Fact]
        public void DestinationStepTakesTheCheckedGroupAndBlocksWithoutOne()
        {
            using (DestinationDeviceStep none = new DestinationDeviceStep())
            {
                none.Parameters = new WizardParams { SelectedMogelGroups = new Dictionary<string, List<string>>(), SelectedMogelDeviceIDs = new Dictionary<string, List<string>>() };
                // Empty group and device dictionaries leave nothing to choose, so NextStep is null
                // and the wizard cannot move on.
                Assert.Null(none.NextStep);
            }

            List<string> second = new List<string> { "dev-2", "dev-3" };
            // Both dictionaries are keyed by the same file names, and the group shown under "Model
            // B" owns the list second.
            WizardParams parameters = new WizardParams {
                SelectedMogelGroups = new Dictionary<string, List<string>> { { "a.dev", new List<string> { "Model A" } }, { "b.dev", new List<string> { "Model B" } } },
                SelectedMogelDeviceIDs = new Dictionary<string, List<string>> { { "a.dev", new List<string> { "dev-1" } }, { "b.dev", second } } };
            using (DestinationDeviceStep step = new DestinationDeviceStep())
            {
                step.Parameters = parameters;
                // The search is recursive because the check boxes may sit inside nested
                // containers.
                CheckBox[] groups = Controls(step).OfType<CheckBox>().ToArray();
                Assert.Equal(new[] { "Model A", "Model B" }, groups.Select(g => g.Text));
                groups[1].Checked = true;
                Assert.True(step.ParentFormNextClick());
                // Assert.Same shows that TargetDeviceIDs is the dictionary's list instance itself,
                // not a copy.
                Assert.Same(second, parameters.TargetDeviceIDs);
                Assert.Equal(typeof(SettingsStep), step.NextStep);
            }
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each control before its children.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in Controls(c))
                    yield return inner;
            }
        }
    }
}
