/*
 * Checks CountryCodeTwoCharChecker on a shown text box. One character fails, sets ValueDescription
 * and narrows the box by ControlResizeSize, and two characters pass and restore the width. Once
 * the box is hidden it passes even when empty.
 */
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Xunit;

namespace Fenvevo.Tests.Toolkit
{
    [Collection("Toolkit windows")]
    public class CheckerTests
    {
        [Fact]
        public void CheckerRefusesABadValueWithItsMessage()
        {
            using (Form form = new Form())
            {
                TextBox country = new TextBox { Width = 100 };
                form.Controls.Add(country);
                form.Show();
                CountryCodeTwoCharChecker checker = new CountryCodeTwoCharChecker(country);

                Assert.False(checker.CheckIntermediateValue("1"));
                country.Text = "J";
                Assert.False(checker.CheckAllAndAlarm(false));
                Assert.Equal("Please enter at least 2 characters.", checker.ValueDescription);
                // The failure is marked by narrowing the box. For example, a width of 100 becomes
                // 100 minus ControlResizeSize.
                Assert.Equal(100 - TextBoxValueChecker.ControlResizeSize, country.Width);

                country.Text = "JP";
                Assert.True(checker.CheckAllAndAlarm(false));
                Assert.Equal(100, country.Width);

                // A hidden control is never marked, whatever its value.
                country.Text = "";
                // Visibility is checked through the shown form. Hiding the box makes the empty
                // value pass.
                country.Visible = false;
                Assert.True(checker.CheckAllAndAlarm(false));
            }
        }
    }
}
