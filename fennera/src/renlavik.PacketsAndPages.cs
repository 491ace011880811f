/*
 * Builds the outgoing command packets and shows the wizard screens. GetImageInput turns CommandVal
 * into a framed packet in m_buffer. It stamps the next DownLoadsCtr value into byte 1, fills in an
 * address, a size or image data from BuffCtr, SetFlashSize, DownLoadSize and Buff, and ends the
 * packet with a one-byte sum, returning it through its ref parameters. EnableItem is the
 * counterpart of DisableItem: for the current Load_Step_Status it shows one screen's controls and
 * marks finished steps with the _True picture and green text. It then starts that screen's work,
 * such as Timer1 on screen 3, StartDownload on 5 or the Restart dialog on 6 to 9.
 */
using Microsoft.VisualBasic;

namespace fennera
{
    public partial class renlavik : System.Windows.Forms.Form
    {

        /// <summary>
        /// Always returns true. For a CommandVal of 39 or more nothing is built, and both ref
        /// arguments are left as they were passed in. For the command arrays, the packet handed
        /// back is the field array itself, so the caller must finish with it before the next call
        /// rewrites its bytes.
        /// </summary>
        public bool GetImageInput(ref uint dwBuffSize, ref byte[] buffer)
        {
            long i;
            long j;
            long l;
            // k collects the sum of bytes 1 to dwSize - 2, leaving out the leading 0x02 and the
            // checksum slot. It is a long, so no carry is lost before the low byte is taken.
            long k = 0;
            if (CommandVal < 39)
            {
                // Convert.ToByte would throw on 256, so 255 is reset to 0 before the increment.
                // The counter therefore runs 1, 2, …, 255 and then back to 1.
                if (DownLoadsCtr == 0xff)
                {
                    DownLoadsCtr = 0x0;
                }

                DownLoadsCtr = System.Convert.ToByte(DownLoadsCtr + 0x1);
                //First Command ==============================================================================
                switch (CommandVal)
                {
                    case 23:
                        dwSize = HIDDownLoadModeArray.Length;

                        // Build the buffer =============
                        m_buffer = HIDDownLoadModeArray;
                        // m_buffer refers to HIDDownLoadModeArray itself, so the new sequence byte
                        // and checksum are written into the field. With sequence 1 the sum is 1 +
                        // 2 + 0x31 + 0x17 = 0x4B.
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 14:
                        dwSize = EnterProgrammingModeArray.Length;

                        // Build the buffer =============
                        m_buffer = EnterProgrammingModeArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 15:
                        dwSize = ReadingDeviceStatusArray.Length;

                        // Build the buffer =============
                        m_buffer = ReadingDeviceStatusArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 16:
                        dwSize = SettingSkipSoftwareDeviceArray.Length;

                        // Build the buffer =============
                        m_buffer = SettingSkipSoftwareDeviceArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 17:
                        dwSize = SettingLongIDOnDeviceArray.Length;

                        // Build the buffer =============
                        m_buffer = SettingLongIDOnDeviceArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 18:
                        dwSize = SpecialModeCommandArray.Length;

                        // Build the buffer =============
                        m_buffer = SpecialModeCommandArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 19:
                        dwSize = SpecialModeCommandCompleteArray.Length;

                        // Build the buffer =============
                        m_buffer = SpecialModeCommandCompleteArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================

                        break;
                    case 20:
                        dwSize = SettingSkipSoftwarePcArray.Length;

                        // Build the buffer =============
                        m_buffer = SettingSkipSoftwarePcArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 21:
                        dwSize = SettingLongIDOnPcArray.Length;

                        // Build the buffer =============
                        m_buffer = SettingLongIDOnPcArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 0:
                        dwSize = ReadStatusArray.Length;

                        // Build the buffer =============
                        m_buffer = ReadStatusArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 1:
                        dwSize = UnlockFirstArray.Length;

                        // Build the buffer =============
                        m_buffer = UnlockFirstArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 2:
                        dwSize = UnlockSecondArray.Length;

                        // Build the buffer =============
                        m_buffer = UnlockSecondArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 3:
                        dwSize = StartAddrArray.Length;

                        // Build the buffer =============
                        m_buffer = StartAddrArray;
                        m_buffer[1] = DownLoadsCtr;
                        {
                            // BuffCtr is written as a 24-bit value with its lowest byte first, in
                            // bytes 7 to 9. Example: 0x12345 gives the hex text 12345, which is
                            // padded to 012345. Pairs are taken from the left, so 01 goes to byte
                            // 9, 23 to byte 8 and 45 to byte 7.
                            string pos = Conversion.Hex(BuffCtr);
                            long l1 = Strings.Len(pos);
                            // Padding to six digits keeps the pair positions fixed. A value above
                            // FFFFFF has more digits, and only its first six are read.
                            if (l1 < 6L)
                            {
                                for (i = l1; i <= 5L; i++)
                                    pos = "0" + pos;
                            }

                            j = 0L;
                            for (i = 9L; i >= 7L; i--)
                            {
                                m_buffer[(int)i] = System.Convert.ToByte(GetHexChar(Strings.Mid(pos, (int)(j + 1L), 2)));
                                j = j + 2L;
                            }
                        }

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 4:
                        dwSize = FlashEraseArray.Length;

                        // Build the buffer =============
                        m_buffer = FlashEraseArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 22:
                        dwSize = ProgramModeArray.Length;
                        // A copy is made here because byte 7 becomes 2. Writing into
                        // ProgramModeArray directly would change the packet that case 5 sends with
                        // byte 7 at 1.
                        m_buffer = new byte[dwSize];

                        // Build the buffer =============
                        ProgramModeArray.CopyTo(m_buffer, 0);
                        m_buffer[1] = DownLoadsCtr;
                        m_buffer[7] = 0x2;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 5:
                        dwSize = ProgramModeArray.Length;

                        // Build the buffer =============
                        m_buffer = ProgramModeArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 6:
                        dwSize = FlashSizeArray.Length;

                        // Build the buffer =============
                        m_buffer = FlashSizeArray;
                        m_buffer[1] = DownLoadsCtr;
                        {
                            // Same encoding as for command 3, with SetFlashSize in place of
                            // BuffCtr. For example, a size of 0x020000 puts 02 in byte 9 and zeros
                            // in bytes 8 and 7.
                            string pos = Conversion.Hex(SetFlashSize);
                            long l1 = Strings.Len(pos);
                            if (l1 < 6L)
                            {
                                for (i = l1; i <= 5L; i++)
                                    pos = "0" + pos;
                            }

                            j = 0L;
                            for (i = 9L; i >= 7L; i--)
                            {
                                m_buffer[(int)i] = System.Convert.ToByte(GetHexChar(Strings.Mid(pos, (int)(j + 1L), 2)));
                                j = j + 2L;
                            }
                        }

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 12:
                        dwSize = FlashIDArray.Length;

                        // Build the buffer =============
                        m_buffer = FlashIDArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 10:
                        dwSize = FlashManufacturerArray.Length;

                        // Build the buffer =============
                        m_buffer = FlashManufacturerArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 7:
                        // Data packet: 7 header bytes, then DownLoadSize bytes of Buff starting at
                        // BuffCtr, then one checksum byte. Example: a DownLoadSize of 64 gives a
                        // dwSize of 72 and a length byte of 66 (the 0x34 and 0x25 bytes plus 64
                        // data bytes). The data sits at 7 to 70 and the checksum at 71.
                        dwSize = DownLoadSize + 8;
                        m_buffer = new byte[dwSize];

                        // Build the buffer =============
                        m_buffer[0] = 0x2;
                        m_buffer[1] = DownLoadsCtr;
                        m_buffer[2] = 0x0;
                        // The byte cast keeps only the low 8 bits of DownLoadSize + 2.
                        m_buffer[3] = (byte)(DownLoadSize + 2);
                        m_buffer[4] = 0x0;
                        m_buffer[5] = 0x34;
                        m_buffer[6] = 0x25;
                        // i is reused here as the running sum of bytes 1 to 6 plus the data. For
                        // this reason the general checksum step after the switch is skipped for
                        // command 7.
                        i = 0L;
                        for (j = 1L; j <= 6L; j++)
                            i = i + m_buffer[(int)j];

                        l = 7L;
                        // Buff must hold at least BuffCtr + DownLoadSize bytes. The zero padding
                        // from openFile makes FileSize + 1 bytes available, so a final block that
                        // runs past the image is filled with zeros.
                        for (j = BuffCtr; j <= BuffCtr + DownLoadSize - 1; j++)
                        {
                            m_buffer[(int)l] = Buff[(int)j];
                            i = i + m_buffer[(int)l];
                            l = l + 1L;
                        }

                        {
                            // After the loop, l equals 7 + DownLoadSize, which is the packet's
                            // last index. The two low hex digits of the sum go there.
                            string pos = Conversion.Hex(i);
                            m_buffer[(int)l] = System.Convert.ToByte(GetHexChar(Strings.Right(pos, 2)));
                        }

                        break;
                    case 9:
                        dwSize = FlashTypeArray.Length;

                        // Build the buffer =============
                        m_buffer = FlashTypeArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 8:
                        dwSize = FlashCheckSumArray.Length;

                        // Build the buffer =============
                        m_buffer = FlashCheckSumArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                    case 11:
                        dwSize = ReturnCheckSumArray.Length;

                        // Build the buffer =============
                        m_buffer = ReturnCheckSumArray;
                        m_buffer[1] = DownLoadsCtr;

                        for (i = 1L; i <= dwSize - 2; i++)
                            k = k + m_buffer[(int)i];

                        // ===================================================================================
                        break;
                }

                // The last byte gets the two low hex digits of k. Example: FlashEraseArray with
                // sequence 1 sums 1 + 2 + 0x30 + 4 = 0x37. A sum under 16 has only one hex digit,
                // and Right returns that digit alone.
                if (CommandVal != 7)
                {
                    string pos = Conversion.Hex(k);
                    m_buffer[dwSize - 1] = System.Convert.ToByte(GetHexChar(Strings.Right(pos, 2)));
                }

                // The caller receives the same array object held in m_buffer, not a copy of it.
                dwBuffSize = System.Convert.ToUInt32(dwSize);
                buffer = m_buffer;
            }

            return true;
        }

        /// <summary>
        /// Shows the screen for Load_Step_Status and runs its entry actions. The button handlers
        /// hide the previous screen with DisableItem before calling this. Earlier steps get the
        /// _True picture and green item text, and the current step gets greenGotArrow. Screens 7 to
        /// 9 instead mark step 5 with _Error and step 6 with redGotArrow. Values outside 0 to 9 do
        /// nothing.
        /// </summary>
        public void EnableItem()
        {
            switch (Load_Step_Status)
            {
                case 0: // Welcome
                    {
                        Step1_Label1.Visible = true;
                        Step1_Label2.Visible = true;
                        Step1_Label3.Visible = true;
                        Step1_Label4.Visible = true;
                        Step1_Label5.Visible = true;
                        Step1_Label6.Visible = true;
                        Step1_Label7.Visible = true;
                        Step1_Label8.Visible = true;

                        Step1_Label_Item.ForeColor = System.Drawing.Color.Green;
                        // On screen 0 only the first step is marked; nothing is sent or started.
                        Step1_PictureBox.Image = My.Resources.Resources.greenGotArrow;
                        break;
                    }

                case 1:
                    {
                        // Connect to power
                        Step3_Label1.Visible = true;
                        Step3_Label2.Visible = true;
                        Step3_Label3.Visible = true;
                        Step3_Label4.Visible = true;
                        Step3_Label5.Visible = true;
                        Step2_3_PictureBox.Visible = true;

                        Step1_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources.greenGotArrow;
                        // Screens 1 and 2 share Step2_3_PictureBox and only swap the picture it
                        // shows.
                        Step2_3_PictureBox.Image = My.Resources.Resources.ConnectToPower1;
                        break;
                    }

                case 2:
                    {
                        // Connect to USB
                        prjModelStr = "";
                        Step2_Label1.Visible = true;
                        Step2_Label2.Visible = true;
                        Step2_Label3.Visible = true;
                        Step2_Label4.Visible = true;
                        Step2_Label5.Visible = true;
                        Step2_3_PictureBox.Visible = true;

                        Step1_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources._True;
                        Step2_PictureBox.Image = My.Resources.Resources.greenGotArrow;
                        Step2_3_PictureBox.Image = My.Resources.Resources.ConnectToUSB;
                        // These run on every entry, including a return from screen 4 by Back, so
                        // values left by an earlier attempt do not carry over.
                        HIDStatus = 26;
                        ReadCounter = 0;
                        isChinaMode = false;
                        break;
                    }

                case 4: // Ready to update
                    {
                        Step4_Label1.Visible = true;
                        Step4_Label2.Visible = true;
                        Step4_Label3.Visible = true;
                        Step4_Label4.Visible = true;
                        Step4_Label5.Visible = true;
                        Step4_Label6.Visible = true;
                        Step4_Label7.Visible = true;
                        Step4_Label8.Visible = true;
                        Step4_Label9.Visible = true;
                        // The label is cleared before the text is built, so a repeated visit does
                        // not append the summary a second time.
                        Step4_Label9.Text = "";
                        Step4_Label9.Text = Step4_Label9.Text + prjModelStr + " - Serial number : " + SerialNumber + " On USB";
                        // Button3 was disabled when the search screen was entered, and is enabled
                        // again here.
                        Button3.Enabled = true;
                        Step1_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step4_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step4_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step2_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources._True;
                        Step4_PictureBox.Image = My.Resources.Resources.greenGotArrow;
                        break;
                    }

                case 5: // Download firmware, program
                    {
                        Step5_Progress_Info.Visible = true;
                        Step5_ProgressBar.Visible = true;
                        Step5_Status_info.Visible = true;
                        Step5_Label1.Visible = true;
                        Step5_Label2.Visible = true;
                        Step5_Label3.Visible = true;
                        Step5_Label4.Visible = true;
                        Step5_Label5.Visible = true;
                        Step5_Label6.Visible = true;
                        Step5_Label7.Visible = true;
                        // The screen-5 text uses ModelStr read from the image file, while screen 4
                        // uses prjModelStr.
                        Step5_Label2.Text = "Installing firmware to projector " + ModelStr + " - Serial number : " + SerialNumber + " On USB";
                        Step1_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step4_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step4_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step5_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step2_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources._True;
                        Step4_PictureBox.Image = My.Resources.Resources._True;
                        Step5_PictureBox.Image = My.Resources.Resources.greenGotArrow;
                        Button1.Enabled = false;
                        Button2.Enabled = false;
                        Button3.Enabled = false;
                        Button4.Enabled = false;
                        // The whole form is disabled before StartDownload runs, so no user input
                        // reaches it while the download is going on. Screens 6, 8 and 9 enable the
                        // form again.
                        Enabled = false;
                        StartDownload();
                        break;
                    }

                case 6: // PASS
                    {
                        Step6_Label1.Visible = true;
                        Step6_Label2.Visible = true;
                        Step6_Label3.Visible = true;
                        Step6_Label4.Visible = true;
                        Step6_Label5.Visible = true;
                        Step6_Label6.Visible = true;
                        Step6_Label7.Visible = true;
                        // APPVerStr holds the firmware-version line and FwVerStr the
                        // configuration-version line, as openFile built them.
                        Step6_Label3.Text = APPVerStr;
                        Step6_Label4.Text = FwVerStr;
                        Step1_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step2_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step3_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step4_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step4_Label_Item1.ForeColor = System.Drawing.Color.Green;
                        Step5_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step6_Label_Item.ForeColor = System.Drawing.Color.Green;
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step2_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources._True;
                        Step4_PictureBox.Image = My.Resources.Resources._True;
                        Step5_PictureBox.Image = My.Resources.Resources._True;
                        Step6_PictureBox.Image = My.Resources.Resources.greenGotArrow;
                        Button1.Enabled = true;
                        Button2.Enabled = false;
                        Button3.Enabled = false;
                        Button4.Enabled = true;
                        Enabled = true;
                        // ShowDialog blocks until the Restart dialog closes. Dispose is needed
                        // because a form shown with ShowDialog is not disposed when it closes.
                        var restartForm1 = new Restart();
                        restartForm1.ShowDialog();
                        restartForm1.Dispose();
                        break;
                    }

                case 7: // Not Found
                    {
                        NotFound_LinkLabel1.Visible = true;
                        NotFound_Label1.Visible = true;
                        NotFound_Label2.Visible = true;
                        NotFound_Label3.Visible = true;
                        NotFound_Label4.Visible = true;
                        NotFound_Label5.Visible = true;
                        NotFound_Label6.Visible = true;
                        NotFound_Label7.Visible = true;
                        NotFound_Label8.Visible = true;
                        NotFound_Label9.Visible = true;
                        NotFound_Label10.Visible = true;
                        // The failure screens keep steps 1 to 4 marked with _True even if a step
                        // was never finished in this run.
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step2_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources._True;
                        Step4_PictureBox.Image = My.Resources.Resources._True;
                        Step5_PictureBox.Image = My.Resources.Resources._Error;
                        Step6_PictureBox.Image = My.Resources.Resources.redGotArrow;
                        var restartForm2 = new Restart();
                        restartForm2.ShowDialog();
                        restartForm2.Dispose();
                        break;
                    }

                case 3: // Searching
                    {
                        // KillDLM.exe is started and left running; this method does not wait for
                        // it to finish.
                        Interaction.Shell("KillDLM.exe", AppWinStyle.MinimizedFocus, false, -1);


                        Found_ProgressBar.Visible = true;
                        Found_Panel2.Visible = true;
                        Found_Label1.Visible = true;
                        Found_Label2.Visible = true;
                        // Timer1 starts here with a 100 ms interval. All four buttons stay
                        // disabled, so leaving this screen depends on code other than the button
                        // handlers.
                        Timer1.Interval = 100;
                        Timer1.Enabled = true;
                        // EnterProgrammingModeFlag, DownLoadStatus 8 and the cleared model fields
                        // are set again on every entry, so a second search does not start from the
                        // state the first one left behind.
                        EnterProgrammingModeFlag = true;
                        DownLoadStatus = 8;
                        prjModelStr = "";
                        prjModelStartAddrCtr = 0L;
                        Button1.Enabled = false;
                        Button2.Enabled = false;
                        Button3.Enabled = false;
                        Button4.Enabled = false;
                        // The progress bar starts empty on each visit, with a maximum of 2000.
                        Found_ProgressBar.Value = 0;
                        Found_ProgressBar.Maximum = 2000;
                        break;
                    }

                case 8: // Not Compatible
                    {
                        NoCompatible_Label1.Visible = true;
                        NoCompatible_Label2.Visible = true;
                        NoCompatible_Label3.Visible = true;
                        NoCompatible_Label4.Visible = true;
                        NoCompatible_Label5.Visible = true;
                        NoCompatible_Label6.Visible = true;
                        NoCompatible_Label7.Visible = true;
                        NoCompatible_Label8.Visible = true;
                        NoCompatible_Label9.Visible = true;
                        NoCompatible_Label10.Visible = true;
                        NoCompatible_Label11.Visible = true;
                        NoCompatible_Label12.Visible = true;
                        NoCompatible_Label13.Visible = true;
                        NoCompatible_LinkLabel.Visible = true;
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step2_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources._True;
                        Step4_PictureBox.Image = My.Resources.Resources._True;
                        Step5_PictureBox.Image = My.Resources.Resources._Error;
                        Step6_PictureBox.Image = My.Resources.Resources.redGotArrow;
                        // Screens 8 and 9 enable the form that screen 5 disabled, before the modal
                        // Restart dialog blocks.
                        this.Enabled = true;
                        var restartForm = new Restart();
                        restartForm.ShowDialog();
                        restartForm.Dispose();
                        break;
                    }

                case 9: // Error
                    {
                        Error_Label.Visible = true;
                        Error_Label1.Visible = true;
                        Error_Label2.Visible = true;
                        Error_Label3.Visible = true;
                        Error_Label4.Visible = true;
                        Error_Label5.Visible = true;
                        Error_Label6.Visible = true;
                        Error_Label7.Visible = true;
                        Error_Label8.Visible = true;
                        Error_Label9.Visible = true;
                        Error_Label10.Visible = true;
                        Error_Label11.Visible = true;
                        Error_LinkLabel.Visible = true;
                        Step1_PictureBox.Image = My.Resources.Resources._True;
                        Step2_PictureBox.Image = My.Resources.Resources._True;
                        Step3_PictureBox.Image = My.Resources.Resources._True;
                        Step4_PictureBox.Image = My.Resources.Resources._True;
                        Step5_PictureBox.Image = My.Resources.Resources._Error;
                        Step6_PictureBox.Image = My.Resources.Resources.redGotArrow;
                        this.Enabled = true;
                        var restartForm = new Restart();
                        restartForm.ShowDialog();
                        restartForm.Dispose();
                        break;
                    }
            }
        }
    }
}
