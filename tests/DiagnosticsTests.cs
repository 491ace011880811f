/*
 * xUnit tests that drive the wizard form's USB diagnostics controls with the device attached. Each
 * test builds a Wizard, runs Search so that a device tab exists, and clears the log. It then
 * clicks buttons and checks the log text or the tab's pipe state. Dialogs are answered through the
 * Wizard's FillDialog hook, which the tests set to fill a FormTransfers or FormChangeSettings
 * through reflection and close it with OK. Because transfers run on background threads, Click
 * passes the expected log text to Pump as its condition before asserting.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Melratia.renlavik_lib;
using Xunit;

namespace Tests
{
    // The USB diagnostics controls with the stand-in device attached
    public class DiagnosticsTests
    {
        /// <summary>
        /// The field name must match a non-public instance field exactly. Otherwise GetField
        /// returns null and the call fails before any text is set.
        /// </summary>
        private static void Fill(Form dialog, string field, string text)
        {
            ((TextBox)dialog.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = text;
        }

        // answers each FormTransfers with the next dialog's fields and texts
        private static void Answer(Wizard w, params string[][] dialogs)
        {
            int next = 0;
            w.FillDialog = delegate (Form f)
            {
                // Other forms, and any FormTransfers after the list is used up, are declined with
                // false.
                if (!(f is FormTransfers) || next >= dialogs.Length) return false;
                for (int i = 0; i < dialogs[next].Length; i += 2)
                {
                    Fill(f, dialogs[next][i], dialogs[next][i + 1]);
                }
                next++;
                // OK makes GetInput go on to read the fields just filled.
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        private static Wizard Attached()
        {
            Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116"));
            w.Search();
            // The log is cleared after Search, so the assertions see only what the test itself
            // causes.
            w.Find<TextBox>("txtLog").Clear();
            return w;
        }

        private static DeviceTabPage Tab(Wizard w)
        {
            return w.Form.GetActiveTab();
        }

        private static void Click(Wizard w, string button, string logged)
        {
            w.Find<Button>(button).PerformClick();
            w.Pump(() => w.Find<TextBox>("txtLog").Text.Contains(logged), 5);
            Assert.Contains(logged, w.Find<TextBox>("txtLog").Text);
        }

        [Fact]
        public void WriteReadAndControlTransfers()
        {
            using (Wizard w = Attached())
            {
                // The three answers are used in click order: an 8-byte write, a 64-byte read, then
                // an 18-byte control read with its setup packet.
                Answer(w, new[] { "txtData", "02 00 00 02 00 30 0F 41" }, new[] { "txtCount", "64" }, new[] { "txtCount", "18", "txtSetupPacket", "80 06 00 01 00 00 12 00" });
                // In the default setting, list index 2 holds pipe 0x02 and index 1 holds pipe
                // 0x81, as ChangeActiveAlternateSettingAndBack also shows.
                Tab(w).SetPipeListView(2);
                // The log prints each byte in hex without leading zeros, so 0x0F shows as "F".
                Click(w, "btPipeWrite", "Transfer completed successfully! Data written: 2 0 0 2 0 30 F 41 ");
                Tab(w).SetPipeListView(1);
                Click(w, "btPipeRead", "Transfer completed successfully! Data read: 2 0 0 2 0 30 F 80 2 0 39 0 ");
                Tab(w).SetPipeListView(0);
                // The 18 values expected here match the byte count of 18 given in the third
                // answer.
                Click(w, "btPipeRead", "Data read: 12 1 0 2 0 0 0 40 8C 5 E BA 0 1 0 0 0 1 ");
            }
        }

        [Fact]
        public void FailedTransferLogsItsStatus()
        {
            using (Wizard w = Attached())
            {
                // The setup packet asks for 9 bytes. The expected log line shows the failure
                // status in hex with its text.
                Answer(w, new[] { "txtCount", "9", "txtSetupPacket", "80 06 00 02 00 00 09 00" });
                Tab(w).SetPipeListView(0);
                Click(w, "btPipeRead", "Transfer Failed! Error C0000004: USBD: Stall PID");
            }
        }

        [Fact]
        public void TransferInputThatCannotBeReadIsRefused()
        {
            using (Wizard w = Attached())
            {
                // Each input is one GetInput refuses: empty data, a non-hex digit, and a setup
                // packet of only 3 bytes. So no transfer runs and the log stays empty.
                Answer(w, new[] { "txtData", "" }, new[] { "txtData", "02 0G" }, new[] { "txtCount", "18", "txtSetupPacket", "80 06 00" });
                Tab(w).SetPipeListView(2);
                w.Find<Button>("btPipeWrite").PerformClick();
                w.Find<Button>("btPipeWrite").PerformClick();
                Tab(w).SetPipeListView(0);
                w.Find<Button>("btPipeRead").PerformClick();
                Assert.Empty(w.ClosedDialogs);
                Assert.Equal("", w.Find<TextBox>("txtLog").Text);
            }
        }

        [Fact]
        public void ListenUntilHaltedAndResetThePipe()
        {
            using (Wizard w = Attached())
            {
                Tab(w).SetPipeListView(1);
                // Index 1 is pipe 0x81. The listen is expected to leave the pipe busy right after
                // the click.
                Click(w, "btPipeListen", "began listening to Device 058C:BA0E pipe number 0x81");
                Assert.True(Tab(w).GetActivePipe().IsInUse());
                Answer(w, new[] { "txtData", "02 00 00 02 00 30 13 45" });
                Tab(w).SetPipeListView(2);
                Click(w, "btPipeWrite", "Data written");
                // The listen logs the answer packet that the write to pipe 0x02 produced.
                w.Pump(() => w.Find<TextBox>("txtLog").Text.Contains("2 0 0 2 0 30 13 80 2 0 39 "), 5);
                Assert.Contains("2 0 0 2 0 30 13 80 2 0 39 ", w.Find<TextBox>("txtLog").Text);
                Tab(w).SetPipeListView(1);
                // The pipe object is taken before the second click, so Pump checks the same pipe
                // whose listen loop is ending.
                RENLAVIK_Pipe pipe = Tab(w).GetActivePipe();
                // The second click on the listen button is expected to stop the listen, leaving
                // the pipe idle with no failure logged.
                w.Find<Button>("btPipeListen").PerformClick();
                w.Pump(() => !pipe.IsInUse(), 5);
                Assert.False(pipe.IsInUse());
                Assert.DoesNotContain("Transfer Failed", w.Find<TextBox>("txtLog").Text);
                Click(w, "btPipeReset", "reseting Device 058C:BA0E pipe number 0x81");
            }
        }

        [Fact]
        public void ChangeActiveAlternateSettingAndBack()
        {
            using (Wizard w = Attached())
            {
                // The hook reads choice at each click, so changing it between the two clicks picks
                // setting 1 and then setting 0.
                int choice = 1;
                w.FillDialog = delegate (Form f)
                {
                    if (!(f is FormChangeSettings)) return false;
                    ListBox settings = (ListBox)f.GetType().GetField("lbSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    // The device's interfaces offer two alternate settings in total.
                    Assert.Equal(2, settings.Items.Count);
                    settings.SelectedIndex = choice;
                    f.DialogResult = DialogResult.OK;
                    return true;
                };
                w.Find<Button>("btActiveAltSetChange").PerformClick();
                // Setting 1 has only the control pipe and pipe 0x83, so index 2 is out of range
                // and the call returns false.
                Assert.False(Tab(w).SetPipeListView(2));
                Assert.True(Tab(w).SetPipeListView(1));
                Assert.Equal(0x83u, Tab(w).GetActivePipeNum());
                choice = 0;
                w.Find<Button>("btActiveAltSetChange").PerformClick();
                // Back on setting 0, index 2 exists again and is pipe 0x02.
                Assert.True(Tab(w).SetPipeListView(2));
                Assert.Equal(0x02u, Tab(w).GetActivePipeNum());
            }
        }

        [Fact]
        public void ClearLogDeviceCountAndExit()
        {
            using (Wizard w = Attached())
            {
                // Exactly one device is attached after Search.
                Assert.Equal("1", w.Find<Label>("lblNumDevices").Text);
                w.Form.TraceMsg("something");
                w.Find<Button>("btLogClear").PerformClick();
                Assert.Equal("", w.Find<TextBox>("txtLog").Text);
                // The label is taken before Exit, because after Exit the form is disposed. The
                // count it shows drops to 0 as the device detaches.
                Label count = w.Find<Label>("lblNumDevices");
                w.Find<Button>("btExit").PerformClick();
                Assert.Equal("0", count.Text);
                Assert.True(w.Form.IsDisposed);
            }
        }
    }
}
