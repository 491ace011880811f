/*
 * Checks the welcome page, Next and Back navigation, and the buttons that open dialogs or a link.
 * Each test builds its own Wizard, reads the page from Load_Step_Status and finds controls by
 * name. The driver's closer shuts any dialog, which is then read back from ClosedDialogs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Melratia.renlavik_lib;
using Xunit;

namespace Tests
{
    // Welcome page, Next and Back, About, Cancel and the support links
    public class WizardTests
    {
        [Fact]
        public void StartShowsModelAndVersionsOfTheImage()
        {
            // PX42B is used so the labels show they come from the image, not from a fixed model
            // name.
            using (Wizard w = new Wizard(Wizard.Image("PX42B"), Wizard.Flash("PX42B")))
            {
                Assert.Equal(0, w.Page);
                Assert.Equal("Renlavik PX42B", w.Find<Label>("Step1_Label4").Text);
                // The version lines come from the fixed header bytes Image writes, and the default
                // firmware minor 5 gives 01.05.02.
                Assert.Equal("Configuration version : 3.07 - Released : 2011/8/30", w.Find<Label>("Step1_Label2").Text);
                Assert.Equal("Firmware version : 01.05.02 - Released : 2011/8/30", w.Find<Label>("Step1_Label3").Text);
                Assert.True(w.Find<Label>("Step1_Label4").Visible);
                // Button2 is Back, disabled on the first page.
                Assert.False(w.Find<Button>("Button2").Enabled);
            }
        }

        [Fact]
        public void NextAndBackWalkThePages()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                w.Next();
                Assert.Equal(1, w.Page);
                Assert.False(w.Find<Label>("Step1_Label4").Visible);
                Assert.True(w.Find<Label>("Step3_Label1").Visible);
                w.Next();
                Assert.Equal(2, w.Page);
                Assert.False(w.Find<Label>("Step3_Label1").Visible);
                Assert.True(w.Find<Label>("Step2_Label1").Visible);
                // Back is clicked without pumping events, so the page change must happen inside
                // the click itself.
                w.Find<Button>("Button2").PerformClick();
                Assert.Equal(1, w.Page);
                Assert.True(w.Find<Label>("Step3_Label1").Visible);
                Assert.False(w.Find<Label>("Step2_Label1").Visible);
                w.Find<Button>("Button2").PerformClick();
                Assert.Equal(0, w.Page);
                Assert.True(w.Find<Label>("Step1_Label4").Visible);
                Assert.False(w.Find<Button>("Button2").Enabled);
            }
        }

        [Fact]
        public void AboutOpensTheHelpDialog()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                // Button1 opens the help dialog. The assert right after the click holds only if
                // the closer shut it before PerformClick returned, as happens for a modal dialog.
                w.Find<Button>("Button1").PerformClick();
                Assert.Equal(new[] { "fmHelpMsg: About RenlaVik Firmware Update Wizard" }, w.ClosedDialogs);
            }
        }

        [Fact]
        public void CancelClosesTheWizard()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                // Button4 is Cancel, and one round of DoEvents lets the close complete before
                // visibility is checked.
                w.Find<Button>("Button4").PerformClick();
                Application.DoEvents();
                Assert.False(w.Form.Visible);
            }
        }

        [Fact]
        public void SupportLinkOpensTheSupportAddress()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                // The log is deleted first so the wait below sees only what this click writes.
                File.Delete("browser.log");
                LinkLabel link = w.Find<LinkLabel>("Error_LinkLabel");
                // OnLinkClicked is protected, so it is invoked by reflection with the label's
                // first link to raise LinkClicked as a user click would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                // Waits up to the default 10 seconds for a non-empty log.
                w.Pump(() => File.Exists("browser.log") && File.ReadAllText("browser.log").Length > 0);
                // The log must hold exactly the support address and one newline.
                Assert.Equal("http://www.vendor-support.example/support\n", File.ReadAllText("browser.log"));
            }
        }
    }
}
