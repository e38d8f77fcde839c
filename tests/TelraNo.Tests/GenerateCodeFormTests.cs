/*
 * Drives the code-generation options dialog through its named controls and reads back the static
 * GlobalClass fields it writes. Those fields are static and shared between tests, so each test
 * sets the values it depends on before it builds the form. The tests cover ticking outputs and
 * pressing Generate, Exit clearing the page-set flag, and the DPI combo box locking and then
 * restoring the pattern combo box.
 */
using System.Windows.Forms;
using TelraNo;
using Xunit;

namespace TelraNo.Tests
{
    /// <summary>
    /// The options dialog is shown without a modal loop, so its Load runs as in ShowDialog.
    /// </summary>
    public class GenerateCodeFormTests
    {
        /// <summary>
        /// Casts the first match of a recursive name search. It throws IndexOutOfRangeException
        /// when no control has that name and InvalidCastException when the control is another type.
        /// </summary>
        private static T Find<T>(Form form, string sName) where T : Control
        {
            return (T)form.Controls.Find(sName, true)[0];
        }

        [Fact]
        public void GenerateSetsTheTickedOutputs()
        {
            // Each starting value is the opposite of what its box is set to below, so every
            // assertion shows that Generate wrote the box's state rather than leaving the old
            // value.
            GlobalClass.gbGenerateBGWithVImage = true;
            GlobalClass.gbGenerateVImage = false;
            GlobalClass.gbGenerateBGWithoutVImage = true;
            GlobalClass.gbGenerateBGWithImage = false;
            GenerateCode_Form form = new GenerateCode_Form();
            form.Show();

            Find<CheckBox>(form, "BGWithVImage_checkBox").Checked = false;
            Find<CheckBox>(form, "VImage_checkBox").Checked = true;
            Find<CheckBox>(form, "BGWOVImage_checkBox").Checked = false;
            Find<CheckBox>(form, "BGWithImage_checkBox").Checked = true;
            Find<Button>(form, "Generate_button").PerformClick();

            Assert.False(GlobalClass.gbGenerateBGWithVImage);
            Assert.True(GlobalClass.gbGenerateVImage);
            Assert.False(GlobalClass.gbGenerateBGWithoutVImage);
            Assert.True(GlobalClass.gbGenerateBGWithImage);
            Assert.True(GlobalClass.gbGenPageSet);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ExitLeavesNothingToGenerate()
        {
            // Set beforehand so the false check below shows Exit clears it; the box ticked before
            // Exit shows a ticked output does not keep the flag set.
            GlobalClass.gbGenPageSet = true;
            GenerateCode_Form form = new GenerateCode_Form();
            form.Show();

            Find<CheckBox>(form, "VImage_checkBox").Checked = true;
            Find<Button>(form, "Exit_button").PerformClick();

            Assert.False(GlobalClass.gbGenPageSet);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Dpi600ForcesTwoByTwoAnd1200RestoresTheEarlierPattern()
        {
            GenerateCode_Form form = new GenerateCode_Form();
            form.Show();
            ComboBox type = Find<ComboBox>(form, "BGWithVImage_Type_comboBox");
            ComboBox dpi = Find<ComboBox>(form, "BGWithVImage_DPI_comboBox");
            // Choosing 4x4 stores pattern index 2 in gPointType[0], the slot that the BGWithVImage
            // combo boxes write.
            type.SelectedIndex = type.FindStringExact("4x4");
            Assert.Equal(2, GlobalClass.gPointType[0]);

            // Choosing 600 forces the pattern to 2x2, stores index 0 in both gPointType[0] and
            // gPointDPI[0], and disables the pattern box.
            dpi.SelectedIndex = dpi.FindStringExact("600");
            Assert.Equal("2x2", type.Text);
            Assert.Equal(0, GlobalClass.gPointType[0]);
            Assert.Equal(0, GlobalClass.gPointDPI[0]);
            Assert.False(type.Enabled);

            // While 600 is chosen, toggling the output box off and on re-enables only the DPI box
            // and leaves the pattern box disabled.
            CheckBox slot = Find<CheckBox>(form, "BGWithVImage_checkBox");
            slot.Checked = false;
            slot.Checked = true;
            Assert.False(type.Enabled);
            Assert.True(dpi.Enabled);

            // Choosing 1200 stores DPI index 1, brings back the 4x4 picked before 600 (index 2),
            // and re-enables the pattern box.
            dpi.SelectedIndex = dpi.FindStringExact("1200");
            Assert.Equal("4x4", type.Text);
            Assert.Equal(2, GlobalClass.gPointType[0]);
            Assert.Equal(1, GlobalClass.gPointDPI[0]);
            Assert.True(type.Enabled);
            // The form was shown without a modal loop, so Close also disposes it.
            form.Close();
        }
    }
}
