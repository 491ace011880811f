/*
 * Hosts one renlavik form per test and lets the test own its timing. The constructor writes the
 * image as IN3116.img in the test assembly's directory and the flash to a temp file named in
 * RENLAVIK_PROJECTOR_FLASH, passes the licence to the native library, then shows the form. Timer1
 * never runs on its own: Tick calls Timer1_Tick by reflection, and Events pumps messages with the
 * timer disabled. A second 20 ms timer closes and records every other dialog. Parallel runs are
 * off because tests share the current directory, the image file, environment variables and the
 * native licence state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using fennera;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Drives the wizard as the program joins it: its form, its timer's ticks and its dialogs.
    public class Wizard : IDisposable
    {
        // the WinDriver stand-in's own call: the licence string that its init takes
        [DllImport("wdapi900.dll")]
        public static extern void RenlavikStub_AcceptLicense(string sLicense);

        /// <summary>
        /// Every image and flash has this length, with data starting at 131072.
        /// </summary>
        public const int ImageSize = 197608;
        public renlavik Form;
        /// <summary>
        /// GetTempFileName creates an empty file here; the constructor fills it and Dispose deletes
        /// it.
        /// </summary>
        public string FlashFile = Path.GetTempFileName();
        public List<string> ClosedDialogs = new List<string>();
        /// <summary>
        /// Returning true leaves a dialog open for the test to handle; the default closes every
        /// one.
        /// </summary>
        public Func<Form, bool> FillDialog = f => false;
        /// <summary>
        /// This is a WinForms timer, so it ticks only while messages are pumped, including inside a
        /// modal dialog's own loop, and that is how modal dialogs get closed.
        /// </summary>
        private System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

        public Wizard(byte[] image, byte[] flash, string license = "")
        {
            // Relative paths such as IN3116.img and browser.log then resolve to the test
            // assembly's directory.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Wizard).Assembly.Location);
            // The image is always written under this name, whatever model it holds.
            File.WriteAllBytes("IN3116.img", image);
            File.WriteAllBytes(FlashFile, flash);
            Environment.SetEnvironmentVariable("RENLAVIK_PROJECTOR_FLASH", FlashFile);
            RenlavikStub_AcceptLicense(license);
            Form = new renlavik();
            closer.Interval = 20;
            closer.Tick += delegate
            {
                // OpenForms is copied first because closing a form removes it from that
                // collection.
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    // The wizard form itself and hidden forms are skipped.
                    if (f != Form && f.Visible && !FillDialog(f))
                    {
                        ClosedDialogs.Add(f.GetType().Name + ": " + f.Text);
                        f.Close();
                    }
                }
            };
            closer.Start();
            Form.Show();
            Application.DoEvents();
        }

        // an image of the model: header bytes as openFile reads them, data from 131072 on
        public static byte[] Image(string model, byte firmwareMinor = 5, byte counter = 0)
        {
            // Bytes below 131072 stay 0.
            byte[] b = new byte[ImageSize];
            for (int i = 131072; i < b.Length; i++)
            {
                // Data byte i is the low byte of i × 7 + 1, e.g. 1 at 131072 and 8 at 131073.
                b[i] = (byte)(i * 7 + 1);
            }
            // This is the counter byte, followed by a zero.
            b[152362] = counter;
            b[152363] = 0;
            // The model is written as two-byte characters, low byte first, plus a zero character:
            // "IN3116" covers 152364 to 152375 and the zero is at 152376.
            for (int i = 0; i <= model.Length; i++)
            {
                b[152364 + 2 * i] = i < model.Length ? (byte)model[i] : (byte)0;
                b[152365 + 2 * i] = 0;
            }
            // These header values are fixed; only the firmware minor at 152456 varies, 5 by
            // default and 4 in Flash.
            b[152426] = 11; b[152428] = 8; b[152430] = 30;
            b[152446] = 3; b[152448] = 7;
            b[152454] = 1; b[152456] = firmwareMinor; b[152458] = 2; b[152459] = 0;
            return b;
        }

        // a projector's flash: an older image of the model, programmed to 0 around it
        public static byte[] Flash(string model)
        {
            // The flash's counter 7 is what the search raises to 8 in the loaded image.
            byte[] b = Image(model, 4, 7);
            // Zeroing the data before the counter byte makes every byte the update writes differ
            // from what was there, so the full-update comparison shows it was written.
            for (int i = 131072; i < 152362; i++)
            {
                b[i] = 0;
            }
            return b;
        }

        public object this[string field]
        {
            // Reads or writes a private instance field of the form by name. A misspelt name gives
            // a null FieldInfo and a NullReferenceException.
            get { return Member(field).GetValue(Form); }
            set { Member(field).SetValue(Form, value); }
        }

        private static FieldInfo Member(string field)
        {
            return typeof(renlavik).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches all nested controls and takes the first match; no match throws
            // IndexOutOfRangeException.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public int Page
        {
            // Load_Step_Status must be a byte for this unboxing to succeed.
            get { return (byte)this["Load_Step_Status"]; }
        }

        public System.Windows.Forms.Timer Timer1
        {
            // Timer1 is a non-public property, not a field, so the indexer cannot reach it.
            get { return (System.Windows.Forms.Timer)typeof(renlavik).GetProperty("Timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form, null); }
        }

        public void Tick()
        {
            // Calls the tick handler directly with the form as sender, then pumps the events it
            // queued.
            typeof(renlavik).GetMethod("Timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
            Events();
        }

        // the pending events, but no tick of the form's own timer: the test gives the ticks
        public void Events()
        {
            // Timer1 is disabled while messages are pumped so it adds no ticks of its own, then
            // gets its earlier state back. If the handler had stopped it, it stays stopped, and
            // that ends the loops in Search and Update.
            bool enabled = Timer1.Enabled;
            Timer1.Enabled = false;
            Application.DoEvents();
            Timer1.Enabled = enabled;
        }

        public void Pump(Func<bool> done, int seconds = 10)
        {
            // Returns silently at the timeout, so callers check the result themselves.
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Events();
                Thread.Sleep(5);
            }
        }

        public void Next()
        {
            Find<Button>("Button3").PerformClick();
            Events();
        }

        // Next to the search page, then its ticks, with the time a device takes to attach
        public void Search()
        {
            Next(); Next(); Next();
            // Stops once the form disables Timer1 or after 5000 ticks.
            for (int ticks = 0; Timer1.Enabled && ticks < 5000; ticks++)
            {
                // When the device has just been opened on the first driver find but USB_Status is
                // still 0, messages are pumped without ticks for up to 2 seconds until USB_Status
                // becomes 1.
                if ((bool)this["isOpenDevice"] && (byte)this["USB_Status"] == 0 && (int)this["FoundDriverCounter"] == 1)
                {
                    Pump(() => (byte)this["USB_Status"] == 1, 2);
                }
                Tick();
            }
        }

        public void Update(Action everyTick = null)
        {
            // One Next from the ready page starts the update, then the loop ticks as Search does.
            Next();
            for (int ticks = 0; Timer1.Enabled && ticks < 5000; ticks++)
            {
                if (everyTick != null) everyTick();
                Tick();
            }
        }

        public void Dispose()
        {
            // The closer is stopped first so it does not act on forms during disposal.
            closer.Stop();
            // A test may already have closed and disposed the form.
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            // Lets the closing messages run before the flash file is deleted. IN3116.img stays,
            // and the next constructor overwrites it.
            Application.DoEvents();
            File.Delete(FlashFile);
        }
    }
}
