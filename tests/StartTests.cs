/*
 * Runs the macro's start through Script.Run and answers its serial-number dialog from a 30 ms
 * timer, which fires on the UI thread while Run is still running. The test types a key, submits
 * it, and then requires that the dialog appeared and that no MainForm is open.
 */
using System.Linq;
using System.Windows.Forms;

using ObsaVo;
using Tekla.Structures.StandIn;
using Tekla.Technology.Akit.UserScript;
using Xunit;

namespace DR002.Tests
{
    public class StartTests
    {
        [Fact]
        public void RunStopsAtTheActivationDialogWhenTheTypedKeyIsWrong()
        {
            Sample.Open();
            bool dialogShown = false;
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is cs_net_lib.SerialNumberDialog);
                if (dialog == null)
                {
                    // The dialog may not be open yet, so the timer keeps polling.
                    return;
                }
                // Stopped first so the key is typed and submitted only once.
                timer.Stop();
                dialogShown = true;
                Sample.Field<TextBox>(dialog, "HardDriveSerialNumberTextBox").Text = "12345-67890";
                Sample.Field<Button>(dialog, "UpdateLabs Submit").PerformClick();
            };
            timer.Start();
            // Boxes closes and counts any message box raised during the run.
            using (new Boxes())
            {
                Script.Run(new AkitStandIn());
            }
            timer.Dispose();

            Assert.True(dialogShown);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is MainForm);
        }
    }
}
