/*
 * Opens the main window and expects its PDF group to start disabled, then expects the Exit button
 * to dispose the form.
 */
using System.Windows.Forms;
using TelraNo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelraNo.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartOpensTheMainWindowAndExitClosesIt()
        {
            Peldetor_Form form = new Peldetor_Form();
            form.Show();

            // Find with true also searches nested controls, and indexing [0] throws when no
            // control has that name.
            Assert.False(form.Controls.Find("PDF_groupBox", true)[0].Enabled);

            ((Button)form.Controls.Find("Exit_button", true)[0]).PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
