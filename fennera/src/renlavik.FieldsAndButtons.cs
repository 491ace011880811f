/*
 * Holds the wizard form's controls, its device and download state, and the fixed command packets
 * that a projector firmware updater sends, along with the button handlers that move through the
 * wizard. Load_Step_Status is the step number that everything here shares. Button3_Click_1 and
 * Button2_Click hide the current screen with DisableItem, change the number and call EnableItem to
 * show the new screen, and they skip the search screen (3) when going back. openFile loads the
 * image into Buff, pads it to a 65536-byte boundary and reads the model and version texts from
 * fixed offsets. EraseData then sends the start-address, flash-size and erase commands in that
 * order, with a second UsbReadWrite call after each one.
 */
using fennera.My.Resources;
using Melratia.renlavik_lib;
using Melratia.wdapi_dotnet;
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace fennera
{
    public partial class renlavik : Form
    {
        /// <summary>
        /// The step numbers in these control names do not match Load_Step_Status one to one: screen
        /// value 1 shows the Step3 controls and screen value 2 shows the Step2 controls.
        /// </summary>
        internal virtual Label Step1_Label7 { get; set; }

        internal virtual Label Step1_Label6 { get; set; }

        internal virtual PictureBox Step2_PictureBox { get; set; }

        internal virtual Label Step2_Label_Item { get; set; }

        internal virtual PictureBox Step3_PictureBox { get; set; }

        internal virtual Label Step3_Label_Item { get; set; }

        internal virtual PictureBox Step4_PictureBox { get; set; }

        internal virtual Label Step4_Label_Item { get; set; }

        internal virtual PictureBox Step5_PictureBox { get; set; }

        internal virtual Label Step5_Label_Item { get; set; }

        internal virtual Label Step2_Label_Item1 { get; set; }

        internal virtual Label Step3_Label_Item1 { get; set; }

        internal virtual Label Step4_Label_Item1 { get; set; }

        internal virtual PictureBox Step6_PictureBox { get; set; }

        internal virtual Label Step6_Label_Item { get; set; }

        internal virtual Label Step1_Label5 { get; set; }

        internal virtual Label Step1_Label4 { get; set; }

        internal virtual Label Step1_Label8 { get; set; }

        internal virtual Label Step1_Label_Item { get; set; }

        internal virtual PictureBox Step1_PictureBox { get; set; }

        internal virtual PictureBox PictureBox_logo { get; set; }

        internal virtual Panel Panel1 { get; set; }

        internal virtual Label lblNumDevices { get; set; }

        internal virtual Label lblNumDevicesText { get; set; }

        internal virtual Label lbLog { get; set; }

        internal virtual TextBox txtLog { get; set; }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Current wizard screen. Values 0 to 6 are the normal steps in order, 7 is not found, 8 is
        /// not compatible and 9 is error. Button2_Click treats any value above 6 as an error screen
        /// and restarts at 1.
        /// </summary>
        private byte Load_Step_Status;

        /// <summary>
        /// Image length rounded up by openFile to the next multiple of 65536. Buff is allocated one
        /// byte longer than this.
        /// </summary>
        private long FileSize;

        /// <summary>
        /// Raw length in bytes of the image file as read by openFile.
        /// </summary>
        private long MaxSize;

        /// <summary>
        /// Plain sum of the image bytes from offset 131072 to the end of the file, set by openFile.
        /// The zero padding past MaxSize adds nothing to it.
        /// </summary>
        private long FileCheckSum;

        /// <summary>
        /// Image bytes followed by zero padding, FileSize + 1 bytes long. GetImageInput copies data
        /// packets out of it starting at BuffCtr.
        /// </summary>
        private byte[] Buff;

        /// <summary>
        /// Selects which packet GetImageInput builds. A value of 39 or more makes it build nothing.
        /// </summary>
        private byte CommandVal;

        private string ModelStr;

        /// <summary>
        /// FwVerStr gets the configuration-version line and APPVerStr the firmware-version line.
        /// Both are copied from the Step1 labels at the end of openFile.
        /// </summary>
        private string FwVerStr;

        private string APPVerStr;

        /// <summary>
        /// Offset in Buff where openFile starts reading the model name, taking one byte out of
        /// every two.
        /// </summary>
        private long prjModelStartAddr;

        private long prjModelStartAddrCtr;

        /// <summary>
        /// Decides how Button4_Click leaves. When false it calls Shutdown before closing; when true
        /// it disposes the form first.
        /// </summary>
        private bool isDownLoadMode;

        /// <summary>
        /// Set by Button3_MouseClick when Alt alone is held while the search screen is shown.
        /// </summary>
        private bool isALTKey;

        //*********************************************************************
        //*   HID device of the projector
        //*********************************************************************
        private Hid MyHID;

        private DeviceManagement MyDeviceManagement = new DeviceManagement();

        private byte HIDStatus;

        private byte[] OutBuffer = new byte[65];

        private byte[] InBuffer = new byte[65];

        private int ReadHandle;

        private int WriteHandle;

        private int HIDHandle;

        private bool MyDeviceDetected;

        private int ReadCounter;

        private string SerialNumber = "";

        private string MyDevicePathName;

        private IntPtr DeviceNotificationHandle;

        private string HIDUsage;

        private bool ExclusiveAccess;

        private bool isB151;

        //*********************************************************************
        //*   USB device of the projector in download mode
        //*********************************************************************
        private RENLAVIK_DeviceManager uDevManager;

        private bool isOpenDevice;

        // the Melratia windrvr6 .sys device driver
        private const string DEFAULT_DRIVER_NAME = "windrvr6";

        // the WinDriver registration string of a licensed copy goes here
        private const string DEFAULT_LICENSE_STRING = "";

        private const int TIME_OUT = 10000;

        private byte USB_Status;

        private int SystemFlag;

        private int FoundDriverCounter;

        private int loaderTimer;

        private int ShellReturnValue;

        private bool EnterProgrammingModeFlag;

        /// <summary>
        /// Cleared by EnableItem every time screen 2 is shown.
        /// </summary>
        private bool isChinaMode;

        private bool isModelName;

        private int FoundProjectorCtr;

        /// <summary>
        /// Cleared on screens 2 and 3 and shown in the screen-4 summary together with SerialNumber.
        /// </summary>
        private string prjModelStr = "";

        //*********************************************************************
        //*   Download of the image
        //*********************************************************************
        private int ItemLength;

        private int ItemCounter;

        private byte DownLoadStatus;

        /// <summary>
        /// Offset in Buff of the next data block. GetImageInput sends it as the 24-bit start
        /// address for command 3 and copies DownLoadSize bytes from it for command 7.
        /// </summary>
        private long BuffCtr;

        /// <summary>
        /// Value that GetImageInput writes as a 24-bit number into bytes 7 to 9 of FlashSizeArray
        /// for command 6.
        /// </summary>
        private long SetFlashSize;

        /// <summary>
        /// Packet last built by GetImageInput. For most commands this is the command array field
        /// itself, not a copy.
        /// </summary>
        private byte[] m_buffer;

        private long DownLoadCtr;

        private int DownLoadSizeCtr;

        private long ProgressBarCtr;

        /// <summary>
        /// Number of data bytes per command-7 packet. The whole packet is DownLoadSize + 8 bytes
        /// long.
        /// </summary>
        private byte DownLoadSize;

        /// <summary>
        /// Sequence byte that GetImageInput writes into index 1 of every packet it builds. It wraps
        /// from 255 back to 1.
        /// </summary>
        private byte DownLoadsCtr;

        /// <summary>
        /// Length of the packet in m_buffer, returned to the caller as dwBuffSize.
        /// </summary>
        private int dwSize;

        private byte[] TestItem = { 0, 14, 15, 16, 17, 18, 19, 20, 21, 10, 9, 4, 7, 8, 11, 5, 22, 2, 1, 31 };

        private byte[] TestItem1 = { 3, 6, 8, 11 };

        //*********************************************************************
        //*   USB command arrays: 02, sequence, 00, length, 00, command, 
        //*   parameters, check sum
        //*********************************************************************
        private byte[] ReadStatusArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x00, 0x00 };

        /// <summary>
        /// In each of these arrays the length byte at index 3 counts the bytes from index 5 up to
        /// just before the checksum. That gives 2 for the command-only arrays and 5 for
        /// StartAddrArray and FlashSizeArray, whose zero bytes at 7 to 9 receive a 24-bit value.
        /// GetImageInput overwrites byte 1 and the last byte every time an array is sent.
        /// </summary>
        private byte[] UnlockFirstArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x01, 0x00 };

        private byte[] UnlockSecondArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x02, 0x00 };

        private byte[] StartAddrArray = { 0x02, 0x00, 0x00, 0x05, 0x00, 0x30, 0x03, 0x00, 0x00, 0x00, 0x00 };

        private byte[] FlashEraseArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x04, 0x00 };

        /// <summary>
        /// Byte 7 holds the parameter 0x01. Command 22 sends a copy with 2 in that place instead.
        /// </summary>
        private byte[] ProgramModeArray = { 0x02, 0x00, 0x00, 0x03, 0x00, 0x30, 0x05, 0x01, 0x00 };

        private byte[] FlashSizeArray = { 0x02, 0x00, 0x00, 0x05, 0x00, 0x30, 0x06, 0x00, 0x00, 0x00, 0x00 };

        private byte[] FlashCheckSumArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x08, 0x00 };

        private byte[] FlashTypeArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x09, 0x00 };

        private byte[] FlashManufacturerArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x0A, 0x00 };

        private byte[] ReturnCheckSumArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x0B, 0x00 };

        private byte[] FlashIDArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x0C, 0x00 };

        private byte[] EnterProgrammingModeArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x0E, 0x00 };

        private byte[] ReadingDeviceStatusArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x0F, 0x00 };

        private byte[] SettingSkipSoftwareDeviceArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x10, 0x00 };

        private byte[] SettingLongIDOnDeviceArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x11, 0x00 };

        private byte[] SpecialModeCommandArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x12, 0x00 };

        private byte[] SpecialModeCommandCompleteArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x13, 0x00 };

        private byte[] SettingSkipSoftwarePcArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x14, 0x00 };

        private byte[] SettingLongIDOnPcArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x30, 0x15, 0x00 };

        //*********************************************************************
        //*   HID command arrays: 02, 00, 00, 02, 00, 31, command, check sum
        //*********************************************************************
        private byte[] HIDDownLoadModeArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x31, 0x17, 0x4A };

        /// <summary>
        /// The last byte of each HID array is the sum of bytes 1 to 6 with the sequence byte at 0;
        /// for this array, 2 + 0x31 + 0x18 = 0x4B. For HIDDownLoadModeArray, GetImageInput
        /// recomputes this byte when it sends command 23.
        /// </summary>
        private byte[] SerialNumberArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x31, 0x18, 0x4B };

        private byte[] MonitorOutArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x31, 0x1A, 0x4D };

        private byte[] PowerOffArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x31, 0x1B, 0x4E };

        private byte[] PowerOnArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x31, 0x1C, 0x4F };

        private byte[] PasswordArray = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x31, 0x1D, 0x50 };

        private byte[] B151Array = { 0x02, 0x00, 0x00, 0x02, 0x00, 0x31, 0x1E, 0x51 };

        //*********************************************************************
        //*   renlavik function is to build the form and hook its Load and 
        //*   Closing events.
        //*********************************************************************
        public renlavik()
        {
            // Load fires only when the form is first shown, which is after this constructor
            // returns, so renlavik_Load always runs with every control already created.
            InitializeComponent();
            Load += renlavik_Load;
            Closing += renlavik_Closing;
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally so that the form's own resources are released even if
            // disposing the component container throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread. Application.Run blocks
        /// until this form closes.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new renlavik());
        }

        /// <summary>
        /// Hides the controls of one wizard screen, using the same numbering as Load_Step_Status.
        /// For the numbered steps it also sets the item text back to black and the picture back to
        /// Resources.White. Case 0 only hides labels and leaves the Step1 item marker as it is. A
        /// value with no case does nothing.
        /// </summary>
        public void DisableItem(byte Step_Value)
        {
            switch (Step_Value)
            {
                case 0:
                    Step1_Label1.Hide();
                    Step1_Label2.Hide();
                    Step1_Label3.Hide();
                    Step1_Label4.Hide();
                    Step1_Label5.Hide();
                    Step1_Label6.Hide();
                    Step1_Label7.Hide();
                    Step1_Label8.Hide();
                    break;
                case 1:
                    Step3_Label1.Hide();
                    Step3_Label2.Hide();
                    Step3_Label3.Hide();
                    Step3_Label4.Hide();
                    Step3_Label5.Hide();
                    // Step2_3_PictureBox is shared by screens 1 and 2, so both cases hide it.
                    Step2_3_PictureBox.Hide();
                    Step3_Label_Item.ForeColor = Color.Black;
                    Step3_Label_Item1.ForeColor = Color.Black;
                    Step3_PictureBox.Image = Resources.White;
                    break;
                case 2:
                    Step2_Label1.Hide();
                    Step2_Label2.Hide();
                    Step2_Label3.Hide();
                    Step2_Label4.Hide();
                    Step2_Label5.Hide();
                    Step2_3_PictureBox.Hide();
                    Step2_Label_Item.ForeColor = Color.Black;
                    Step2_Label_Item1.ForeColor = Color.Black;
                    Step2_PictureBox.Image = Resources.White;
                    break;
                case 4:
                    Step4_Label1.Hide();
                    Step4_Label2.Hide();
                    Step4_Label3.Hide();
                    Step4_Label4.Hide();
                    Step4_Label5.Hide();
                    Step4_Label6.Hide();
                    Step4_Label7.Hide();
                    Step4_Label8.Hide();
                    Step4_Label9.Hide();
                    Step4_Label_Item.ForeColor = Color.Black;
                    Step4_Label_Item1.ForeColor = Color.Black;
                    Step4_PictureBox.Image = Resources.White;
                    break;
                case 5:
                    Step5_Progress_Info.Hide();
                    Step5_ProgressBar.Hide();
                    Step5_Status_info.Hide();
                    Step5_Label1.Hide();
                    Step5_Label2.Hide();
                    Step5_Label3.Hide();
                    Step5_Label4.Hide();
                    Step5_Label5.Hide();
                    Step5_Label6.Hide();
                    Step5_Label7.Hide();
                    Step5_Label_Item.ForeColor = Color.Black;
                    Step5_PictureBox.Image = Resources.White;
                    break;
                case 6:
                    Step6_Label1.Hide();
                    Step6_Label2.Hide();
                    Step6_Label3.Hide();
                    Step6_Label4.Hide();
                    Step6_Label5.Hide();
                    Step6_Label6.Hide();
                    Step6_Label7.Hide();
                    Step6_Label_Item.ForeColor = Color.Black;
                    Step6_PictureBox.Image = Resources.White;
                    break;
                case 7:
                    NotFound_LinkLabel1.Hide();
                    NotFound_Label1.Hide();
                    NotFound_Label2.Hide();
                    NotFound_Label3.Hide();
                    NotFound_Label4.Hide();
                    NotFound_Label5.Hide();
                    NotFound_Label6.Hide();
                    NotFound_Label7.Hide();
                    NotFound_Label8.Hide();
                    NotFound_Label9.Hide();
                    NotFound_Label10.Hide();
                    break;
                case 8:
                    NoCompatible_Label1.Hide();
                    NoCompatible_Label2.Hide();
                    NoCompatible_Label3.Hide();
                    NoCompatible_Label4.Hide();
                    NoCompatible_Label5.Hide();
                    NoCompatible_Label6.Hide();
                    NoCompatible_Label7.Hide();
                    NoCompatible_Label8.Hide();
                    NoCompatible_Label9.Hide();
                    NoCompatible_Label10.Hide();
                    NoCompatible_Label11.Hide();
                    NoCompatible_Label12.Hide();
                    NoCompatible_Label13.Hide();
                    NoCompatible_LinkLabel.Hide();
                    break;
                case 9:
                    Error_Label.Hide();
                    Error_Label1.Hide();
                    Error_Label2.Hide();
                    Error_Label3.Hide();
                    Error_Label4.Hide();
                    Error_Label5.Hide();
                    Error_Label6.Hide();
                    Error_Label7.Hide();
                    Error_Label8.Hide();
                    Error_Label9.Hide();
                    Error_Label10.Hide();
                    Error_Label11.Hide();
                    Error_LinkLabel.Hide();
                    break;
                // Search screen. Screen 2's controls stay visible underneath it, and
                // Button3_Click_1 hides both screens when moving on to 4.
                case 3:
                    Found_ProgressBar.Hide();
                    Found_Panel2.Hide();
                    Found_Label1.Hide();
                    Found_Label2.Hide();
                    break;
            }
        }

        /// <summary>
        /// Runs three command exchanges in order: 3 (start address from BuffCtr), 6 (flash size
        /// from SetFlashSize) and 4 (erase). Each one is UsbReadWrite(false) after selecting pipe
        /// 2, followed by UsbReadWrite(true) after selecting pipe 1. BuffCtr and SetFlashSize must
        /// be set first, because GetImageInput reads them when it builds those packets. If
        /// SetPipeListView returns false, that call is skipped and the following ones still run.
        /// </summary>
        private void EraseData()
        {
            DeviceTabPage aCurDev = GetActiveTab();

            if (true == aCurDev.SetPipeListView(2))
            {
                // CommandVal must be set before the call, because it decides which packet
                // GetImageInput builds.
                CommandVal = 3;
                UsbReadWrite(false);
            }
            if (true == aCurDev.SetPipeListView(1))
            {
                UsbReadWrite(true);
            }
            if (true == aCurDev.SetPipeListView(2))
            {
                CommandVal = 6;
                UsbReadWrite(false);
            }
            if (true == aCurDev.SetPipeListView(1))
            {
                UsbReadWrite(true);
            }
            if (true == aCurDev.SetPipeListView(2))
            {
                CommandVal = 4;
                UsbReadWrite(false);
            }
            if (true == aCurDev.SetPipeListView(1))
            {
                UsbReadWrite(true);
            }
        }

        /// <summary>
        /// Next button; it does nothing from screen 6 on. Moving from 2 to 3 leaves screen 2
        /// visible and disables all four buttons while the search runs. Any other move hides the
        /// current screen, enables Back and then advances.
        /// </summary>
        private void Button3_Click_1(object sender, EventArgs e)
        {
            if (Load_Step_Status < 6)
            {
                if (Load_Step_Status + 1 != 3)
                {
                    if (Load_Step_Status == 3)
                    {
                        // Example: at 3, DisableItem(2) and DisableItem(3) both run, the value
                        // becomes 4 and EnableItem shows the ready screen.
                        DisableItem(Convert.ToByte(Load_Step_Status - 1));
                    }
                    DisableItem(Load_Step_Status);
                    Button2.Enabled = true;
                }
                else
                {
                    Button1.Enabled = false;
                    Button2.Enabled = false;
                    Button3.Enabled = false;
                    Button4.Enabled = false;
                }
                Load_Step_Status = Convert.ToByte(Load_Step_Status + 1);
                EnableItem();
                // Only the caption of Button4 changes here. Button4_Click behaves the same
                // whatever the caption says.
                if (Load_Step_Status == 6)
                {
                    Button3.Enabled = false;
                    Button2.Enabled = false;
                    Button4.Text = "E&xit";
                }
            }
        }

        /// <summary>
        /// Back button. From an error screen (7 to 9) all three error groups are hidden and the
        /// wizard restarts at screen 1. Otherwise it steps back one screen, jumping from 4 straight
        /// to 2 so the search screen is never revisited. Example: at 4, DisableItem(4) runs, 4 - 1
        /// is 3, so the value becomes 2 and screen 2 is shown again.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            if (Load_Step_Status > 6)
            {
                DisableItem(7);
                DisableItem(8);
                DisableItem(9);
                Button3.Enabled = true;
                Load_Step_Status = 1;
                EnableItem();
                // EnableItem(1) leaves these pictures and colours alone, so the step marks left
                // over from the failed attempt are reset here.
                Step2_PictureBox.Image = Resources.White;
                Step4_PictureBox.Image = Resources.White;
                Step5_PictureBox.Image = Resources.White;
                Step6_PictureBox.Image = Resources.White;
                Button4.Text = "Cancel";
                Step2_Label_Item.ForeColor = Color.Black;
                Step2_Label_Item1.ForeColor = Color.Black;
                Step4_Label_Item.ForeColor = Color.Black;
                Step4_Label_Item1.ForeColor = Color.Black;
                Step5_Label_Item.ForeColor = Color.Black;
                Step6_Label_Item.ForeColor = Color.Black;
            }
            else if (Load_Step_Status > 0)
            {
                DisableItem(Load_Step_Status);
                if (Load_Step_Status - 1 != 3)
                {
                    Load_Step_Status = Convert.ToByte(Load_Step_Status - 1);
                }
                else
                {
                    Load_Step_Status = Convert.ToByte(Load_Step_Status - 2);
                }
                Button3.Enabled = true;
                EnableItem();
                // Screen 0 is the first screen, so Back is disabled there.
                if (Load_Step_Status == 0)
                {
                    Button2.Enabled = false;
                }
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            fmHelpMsg aform = new fmHelpMsg();
            aform.ShowDialog();
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            if (!isDownLoadMode)
            {
                // Shutdown runs only outside download mode. Close is called afterwards on both
                // paths.
                Shutdown();
            }
            else
            {
                this.Dispose();
            }
            Close();
        }

        private void NotFound_LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // All three link labels open the same support page through the shell's default
            // handler.
            Process.Start("http://www.vendor-support.example/support");
        }

        private void NoCompatible_LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.vendor-support.example/support");
        }

        private void Error_LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.vendor-support.example/support");
        }

        /// <summary>
        /// Reads the image from the working directory into Buff and sums its bytes from offset
        /// 131072 on into FileCheckSum. It then fills the screen-1 texts from fixed image offsets:
        /// the model name goes into Step1_Label4 and ModelStr, and two version lines go into
        /// Step1_Label2/FwVerStr and Step1_Label3/APPVerStr. An image of 131072 bytes or less
        /// leaves Buff shorter than these offsets, so an IndexOutOfRangeException is thrown.
        /// </summary>
        public void openFile()
        {
            string sFile = "IN3116.img";
            FileInfo fi = new FileInfo(sFile);
            // checked makes a file longer than int.MaxValue bytes throw OverflowException instead
            // of wrapping.
            int length = checked((int)fi.Length);
            FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            byte[] Img_Buf = br.ReadBytes(length);
            bool bNewFmt = false;
            MaxSize = Img_Buf.Length;
            // Example: for 100000 bytes, (100000 / 65536 + 1) × 65536 is 165536, and subtracting
            // the remainder 34464 gives a FileSize of 131072. A length that is already an exact
            // multiple is kept as it is.
            if (MaxSize % 65536.0 == 0.0)
            {
                FileSize = MaxSize;
            }
            else
            {
                FileSize = (long)Math.Round((MaxSize / 65536.0 + 1.0) * 65536.0 - MaxSize % 65536L);
            }
            // The extra byte and the padding stay zero, which ends the model-name loop below if no
            // zero byte comes earlier.
            Buff = new byte[(int)checked(FileSize + 1L)];
            long lCheckSum = 0L;
            checked
            {
                long lLastIdx = MaxSize - 1L;
                for (long idx = 0L; idx <= lLastIdx; idx += 1L)
                {
                    // Bytes before offset 131072 are copied but do not count toward the checksum.
                    if (idx >= 131072L)
                    {
                        lCheckSum += Img_Buf[(int)idx];
                    }
                    Buff[(int)idx] = Img_Buf[(int)idx];
                }
                prjModelStartAddr = 152364L;
                prjModelStartAddrCtr = 0L;
                ModelStr = "";
                Step1_Label4.Text = "Renlavik ";
                // Steps two bytes at a time from prjModelStartAddr until it reaches a zero byte,
                // appending each byte as a character to both the label and ModelStr.
                for (long idx = prjModelStartAddr; Buff[(int)idx] != 0; idx += 2L)
                {
                    Step1_Label4.Text = Step1_Label4.Text + Strings.Chr(Buff[(int)idx]);
                    ModelStr += Convert.ToString(Strings.Chr(Buff[(int)idx]));
                }
                // When these two bytes are 2 and 22, a fixed release text is appended instead of
                // one built from the bytes at 152426, 152428 and 152430.
                if (Buff[152454] == 2 & Buff[152456] == 22)
                {
                    bNewFmt = true;
                }
            }
            Step1_Label2.Text = "Configuration version : " + Convert.ToString(Buff[152446]) + ".";
            // Values under 10 get a leading zero. Example: bytes 1 and 5 give "Configuration
            // version : 1.05".
            if (Buff[152448] >= 10)
            {
                Step1_Label2.Text = Step1_Label2.Text + Convert.ToString(Buff[152448]);
            }
            else
            {
                Step1_Label2.Text = Step1_Label2.Text + "0" + Convert.ToString(Buff[152448]);
            }
            if (bNewFmt)
            {
                Step1_Label2.Text = Step1_Label2.Text + " - Released : 2010/7/9";
            }
            else
            {
                Step1_Label2.Text = Step1_Label2.Text + " - Released : 20";
                Step1_Label2.Text = Step1_Label2.Text + Convert.ToString(Buff[152426]);
                Step1_Label2.Text = Step1_Label2.Text + "/";
                Step1_Label2.Text = Step1_Label2.Text + Convert.ToString(Buff[152428]);
                Step1_Label2.Text = Step1_Label2.Text + "/";
                Step1_Label2.Text = Step1_Label2.Text + Convert.ToString(Buff[152430]);
            }
            FwVerStr = Step1_Label2.Text;
            // Each part after the first is padded to two digits. Example: bytes 2, 22 and 3 give
            // "Firmware version : 02.22.03".
            Step1_Label3.Text = "Firmware version : 0" + Convert.ToString(Buff[152454]) + ".";
            if (Buff[152456] >= 10)
            {
                Step1_Label3.Text = Step1_Label3.Text + Convert.ToString(Buff[152456]);
            }
            else
            {
                Step1_Label3.Text = Step1_Label3.Text + "0" + Convert.ToString(Buff[152456]);
            }
            Step1_Label3.Text = Step1_Label3.Text + ".";
            if (Buff[152458] >= 10)
            {
                Step1_Label3.Text = Step1_Label3.Text + Convert.ToString(Buff[152458]);
            }
            else
            {
                Step1_Label3.Text = Step1_Label3.Text + "0" + Convert.ToString(Buff[152458]);
            }
            if (bNewFmt)
            {
                Step1_Label3.Text = Step1_Label3.Text + " - Released : 2010/7/9";
            }
            else
            {
                Step1_Label3.Text = Step1_Label3.Text + " - Released : 20";
                Step1_Label3.Text = Step1_Label3.Text + Convert.ToString(Buff[152426]);
                Step1_Label3.Text = Step1_Label3.Text + "/";
                Step1_Label3.Text = Step1_Label3.Text + Convert.ToString(Buff[152428]);
                Step1_Label3.Text = Step1_Label3.Text + "/";
                Step1_Label3.Text = Step1_Label3.Text + Convert.ToString(Buff[152430]);
            }
            checked
            {
                APPVerStr = Step1_Label3.Text;
                FileCheckSum = lCheckSum;
                // Closing the BinaryReader also closes the FileStream under it.
                br.Close();
            }
        }

        /// <summary>
        /// Starts KillDLM.exe from the working directory if it is there, and returns at once
        /// without waiting for it to finish.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            if (File.Exists("KillDLM.exe"))
            {
                Interaction.Shell("KillDLM.exe", AppWinStyle.MinimizedFocus, false, -1);
            }
        }

        /// <summary>
        /// Alt must be the only modifier held, because Alt with Shift or Control does not equal
        /// Keys.Alt. On screen 3 without Alt the flag keeps its previous value; on any other screen
        /// it is cleared.
        /// </summary>
        private void Button3_MouseClick(object sender, MouseEventArgs e)
        {
            if (Load_Step_Status == 3)
            {
                if (Control.ModifierKeys == Keys.Alt)
                {
                    isALTKey = true;
                }
            }
            else
            {
                isALTKey = false;
            }
        }
        private delegate void D_ATTACH_GUI_CALLBACK(RENLAVIK_Device pDev);

        private delegate void D_DETACH_GUI_CALLBACK(RENLAVIK_Device pDev);

        private delegate void MarshalToForm(string action, string textToAdd);

        /// <summary>
        /// The ref parameters let the method behind this delegate hand back the detection flag, the
        /// data read and the success result to its caller.
        /// </summary>
        private delegate void ReadInputReportDelegate(int readHandle, int hidHandle, int writeHandle, ref bool myDeviceDetected, ref byte[] readBuffer, ref bool success);
        public delegate void safeButtonsAccessCallBack();

        public delegate void safeLogTextCallBack(string sMsg);
    }
}
