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
                Assert.Equal(100 - TextBoxValueChecker.ControlResizeSize, country.Width);

                country.Text = "JP";
                Assert.True(checker.CheckAllAndAlarm(false));
                Assert.Equal(100, country.Width);

                // A hidden control is never marked, whatever its value.
                country.Text = "";
                country.Visible = false;
                Assert.True(checker.CheckAllAndAlarm(false));
            }
        }

        [Fact]
        public void IntegerBoundCheckerTakesDigitsWithinItsBounds()
        {
            IntegerBoundTextBoxChecker checker = new IntegerBoundTextBoxChecker(1m, 65535m);
            Assert.False(checker.CheckIntermediateValue("8a"));
            Assert.False(checker.CheckValue("70000"));
            Assert.False(checker.CheckValue("0"));
            Assert.True(checker.CheckValue("65535"));
            Assert.Equal("Enter a number from 1 to 65535.", checker.ValueDescription);
        }

        [Fact]
        public void EmptyCheckerTrimsOnlyWhenAsked()
        {
            Assert.False(new EmptyStringEditBoxChecker(true).CheckValue("   "));
            Assert.True(new EmptyStringEditBoxChecker(false).CheckValue("   "));
            Assert.False(new EmptyStringEditBoxChecker().CheckValue(""));
        }

        [Fact]
        public void CharSetsMatchEachCharacterAgainstTheUnionOfTheirSets()
        {
            Assert.Equal("", CharSets.IsMatchPattern(CharSets.CharPatterns.A1, "Printer-01 ~"));
            Assert.Equal("Use printable ASCII characters only.", CharSets.IsMatchPattern(CharSets.CharPatterns.A1, "Caf\u00e9"));
            Assert.Equal("", CharSets.IsMatchPattern(CharSets.CharPatterns.N1 | CharSets.CharPatterns.Kana, "12\u30a2"));
            Assert.NotEqual("", CharSets.IsMatchPattern("N1", "12a"));
            Assert.Equal("", CharSets.IsMatchPattern("unknown", "anything"));
        }

        [Fact]
        public void LocalizeManagerReturnsAKeysText()
        {
            Assert.Equal("Some fields are incorrect.", LocalizeManager.GetLocalized("SomeFieldsIncorrect"));
            Assert.Equal("Connection refused", LocalizeManager.GetLocalized("Connection refused"));

            using (Form form = new Form())
            {
                ComboBox box = new ComboBox();
                form.Controls.Add(box);
                LocalizeManager.Instance.setComboBoxValues(box, new[] { "SomeFieldsIncorrect", "Other" }, "Other");
                Assert.Equal(1, box.SelectedIndex);
                Assert.Equal("Some fields are incorrect.", ((LocalizedString)box.Items[0]).Localized);
            }
        }
    }
}
