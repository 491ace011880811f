/*
 * Runs the search page through the Wizard driver and checks where it lands: page 4 when the
 * projector is ready, 7 when nothing is found, 8 when the models differ. Some tests let Search run
 * every tick. Others reach the page with three Next clicks and tick by hand, reading private
 * fields such as HIDStatus to reach a given state and then disturbing the HID connection.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // The search page: HID to download mode, WinDriver, the model check, the update counter
    public class SearchTests
    {
        [Fact]
        public void ProjectorOfTheSameModelIsReadyWithItsSerialNumber()
        {
            // The label below expects the serial number set in this variable. Clearing it at the
            // end leaves the default RV0000001 that other tests expect.
            Environment.SetEnvironmentVariable("RENLAVIK_PROJECTOR_SERIAL", "SN7788");
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                w.Search();
                Assert.Equal(4, w.Page);
                Assert.Equal("IN3116 - Serial number : SN7788 On USB", w.Find<Label>("Step4_Label9").Text);
                // The loaded image's update counter, 0 from Image, has become the projector's
                // counter 7 plus one.
                Assert.Equal((byte)8, ((byte[])w["Buff"])[152362]);
                // Button3 is Next, and it being enabled means the update can start.
                Assert.True(w.Find<Button>("Button3").Enabled);
            }
            Environment.SetEnvironmentVariable("RENLAVIK_PROJECTOR_SERIAL", null);
        }

        [Fact]
        public void ProjectorOfAnotherModelIsNotCompatible()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3118")))
            {
                w.Search();
                Assert.Equal(8, w.Page);
                Assert.True(w.Find<Label>("NoCompatible_Label1").Visible);
                // Each dialog the driver closes is recorded as its type name, a colon and its
                // caption.
                Assert.Contains("Restart: Restart Projector Manager", w.ClosedDialogs);
            }
        }

        [Fact]
        public void AltOnNextSkipsTheModelCheck()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3118")))
            {
                // Two clicks reach page 2. The flag is set there so it is in effect when Search
                // clicks on and runs its ticks.
                w.Next(); w.Next();
                w["isALTKey"] = true;
                w.Search();
                Assert.Equal(4, w.Page);
                // The label then names the projector's own model, IN3118, rather than the image's.
                Assert.StartsWith("IN3118 - Serial number : ", w.Find<Label>("Step4_Label9").Text);
            }
        }

        [Fact]
        public void WithoutLicenceNoDeviceIsFound()
        {
            // With this licence string the scan is expected to find nothing: page 7, two Notice
            // dialogs and a device count of 0.
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116"), "a licence of another program"))
            {
                w.Search();
                Assert.Equal(7, w.Page);
                Assert.True(w.Find<Label>("NotFound_Label1").Visible);
                // The captions end in "Notice " with a trailing space, so the match includes it.
                Assert.Equal(2, w.ClosedDialogs.FindAll(d => d.EndsWith(": Notice ")).Count);
                Assert.Equal("0", w.Find<Label>("lblNumDevices").Text);
            }
        }

        [Fact]
        public void SerialRequestWithoutReportIsSentAgain()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                // Three clicks without Search reach the search page and leave every tick to the
                // test.
                w.Next(); w.Next(); w.Next();
                // Ticks until HIDStatus reaches the serial request state 25.
                while ((byte)w["HIDStatus"] != 25)
                {
                    w.Tick();
                }
                ((fennera.Hid)w["MyHID"]).FlushQueue((int)w["ReadHandle"]);
                // The read queue is flushed just before this, so the request gets no report. After
                // ten ticks the state falls back to 24 with ReadCounter reset, the next tick
                // returns to 25, and the one after reads the answer as 23.
                for (int i = 0; i < 10; i++)
                {
                    w.Tick();
                }
                Assert.Equal((byte)24, w["HIDStatus"]);
                Assert.Equal(0, w["ReadCounter"]);
                w.Tick();
                Assert.Equal((byte)25, w["HIDStatus"]);
                w.Tick();
                Assert.Equal((byte)23, w["HIDStatus"]);
                // RV0000001 is the serial read when no serial variable is set.
                Assert.Equal("RV0000001", w["SerialNumber"]);
                w.Tick();
                Assert.True((bool)w["isOpenDevice"]);
            }
        }
        [Fact]
        public void ClosingBeforeDownloadModeClosesTheHid()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                w.Next(); w.Next(); w.Next();
                // Ticks until the form sets isDownLoadMode, then closes the form directly.
                while (!(bool)w["isDownLoadMode"])
                {
                    w.Tick();
                }
                w.Form.Close();
                Assert.True(w.Form.IsDisposed);
                // Closing must both dispose the form and clear MyDeviceDetected.
                Assert.False((bool)w["MyDeviceDetected"]);
            }
        }

        [Fact]
        public void HidLostDuringTheSerialRequestIsFoundAgain()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                w.Next(); w.Next(); w.Next();
                while ((byte)w["HIDStatus"] != 25)
                {
                    w.Tick();
                }
                // Closing the read handle from outside breaks the pending serial request. Within
                // twelve ticks the form must find the HID again and reach state 23 with the
                // serial.
                fennera.FileIOApiDeclarations.CloseHandle((int)w["ReadHandle"]);
                for (int i = 0; i < 12; i++)
                {
                    w.Tick();
                }
                Assert.Equal((byte)23, w["HIDStatus"]);
                Assert.Equal("RV0000001", w["SerialNumber"]);
            }
        }
    }
}
