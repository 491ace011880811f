/*
 * Runs a search and then an update through the Wizard driver and checks the last page: 6 on
 * success, 9 on error. The success test also checks what ended up in the projector's flash file.
 * Search must come first so the projector is found and Buff holds the image before Update clicks
 * Next.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Melratia.renlavik_lib;
using Xunit;

namespace Tests
{
    // The update page: erase, write, verify, finish, then back to normal mode over HID
    public class UpdateTests
    {
        [Fact]
        public void FullUpdateWritesTheImageAndPasses()
        {
            byte[] image = Wizard.Image("IN3116");
            Wizard w = new Wizard(image, Wizard.Flash("IN3116"));
            using (w)
            {
                w.Search();
                w.Update();
                Assert.Equal(6, w.Page);
                // The finish page repeats the firmware version line of the welcome page.
                Assert.Equal(w.Find<Label>("Step1_Label3").Text, w.Find<Label>("Step6_Label3").Text);
                Assert.Contains("Restart: Restart Projector Manager", w.ClosedDialogs);
                Assert.True((bool)w["isB151"]);
                Assert.Equal((byte)1, ((byte[])w["ProgramModeArray"])[7]);
                byte[] flash = File.ReadAllBytes(w.FlashFile);
                // The buffer's counter was raised to 8 before writing, so the expected copy is
                // patched the same way.
                image[152362] = 8;
                // Only bytes from 131072 to the end of the image are compared; the file must also
                // be longer than the image and hold 0 just past it.
                Assert.True(flash.Length > image.Length);
                for (int i = 131072; i < image.Length; i++)
                {
                    Assert.True(image[i] == flash[i], "flash byte " + i);
                }
                Assert.Equal(0, flash[image.Length]);
            }
        }

        [Fact]
        public void ChecksumOfAnotherImageIsAnError()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                w.Search();
                ((byte[])w["Buff"])[140000] ^= 0xFF;
                // Flipping one data byte in Buff after the search makes the checksum disagree, so
                // the update ends on error page 9.
                w.Update();
                Assert.Equal(9, w.Page);
                Assert.True(w.Find<Label>("Error_Label1").Visible);
            }
        }

        [Fact]
        public void DeviceGoneDuringTheUpdateIsAnError()
        {
            using (Wizard w = new Wizard(Wizard.Image("IN3116"), Wizard.Flash("IN3116")))
            {
                w.Search();
                // The callback runs before every tick. At DownLoadStatus 7 it disposes the device
                // manager, and the form must then drop USB_Status to 0, show a device count of 0
                // and end on page 9.
                w.Update(delegate
                {
                    if ((byte)w["DownLoadStatus"] == 7)
                    {
                        ((RENLAVIK_DeviceManager)w["uDevManager"]).Dispose();
                    }
                });
                Assert.Equal(9, w.Page);
                Assert.Equal((byte)0, w["USB_Status"]);
                Assert.Equal("0", w.Find<Label>("lblNumDevices").Text);
            }
        }
    }
}
