/*
 * Checks help texts and the timed return of the help icons through the static HelpManagement. The
 * attribute below runs all tests of the assembly one after another, since they share static state.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TELSAVEL.HelpLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELSAVEL.Bibliophil.Tests
{
    public class HelpTests
    {
        private static string ShownText(FormHelpDialog dialog)
        {
            return dialog.Controls.OfType<TextBox>().Single().Text;
        }

        [Fact]
        public void HelpDialogShowsTheTextOfFormAndIdOrTheNoticeWhereThereIsNone()
        {
            HelpManagement.SetLanguage("DE");
            using (FormHelpDialog dialog = new FormHelpDialog("FormMain", "btnConnect"))
                Assert.Equal("Verbindet mit der ausgewählten Datenbank und meldet Sie an.", ShownText(dialog));
            // Same id under another form: no text exists for this pair, so the notice is shown
            // instead.
            using (FormHelpDialog dialog = new FormHelpDialog("FormEditBookData", "btnConnect"))
                Assert.Equal("Zu diesem Thema ist keine Hilfe vorhanden.", ShownText(dialog));
        }

        [Fact]
        public void HelpIconsComeBackOnlyAfterTheResetInterval()
        {
            int raised = 0;
            EventHandler handler = (s, e) => raised++;
            HelpManagement.ChangeHelpIconsVisibiliy += handler;
            try
            {
                HelpManagement.HelpIconsResetInterval = 30;
                HelpManagement.HelpIconsVisible = false;
                // Setting the property may itself raise the event, so counting starts only here.
                raised = 0;
                // 10 days back lies within the 30-day interval, so the icons stay off; 31 days
                // back exceeds it, so they return and raise the event once.
                HelpManagement.CheckHelpIconVisibility(DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                Assert.False(HelpManagement.HelpIconsVisible);
                HelpManagement.CheckHelpIconVisibility(DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                Assert.True(HelpManagement.HelpIconsVisible);
                Assert.Equal(1, raised);
            }
            finally
            {
                // Removed in finally, so later tests raise no counts here even after a failed
                // assertion.
                HelpManagement.ChangeHelpIconsVisibiliy -= handler;
            }
        }
    }
}
