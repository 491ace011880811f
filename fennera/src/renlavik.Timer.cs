/*
 * Runs a USB firmware update as a timer-driven state machine on the form. Each Timer1 tick runs
 * one of two steps. While Load_Step_Status is 3 it detects the device, then reads values back with
 * command 11 and compares them with Buff before patching Buff and FileCheckSum. Otherwise it
 * programs: DownLoadStatus is taken from TestItem[ItemCounter], and each case sends its command
 * through UsbReadWrite. Every command is a write on pipe 2 followed by a read on pipe 1 into
 * m_buffer, whose bytes the tick then checks. GetHexChar turns two hex characters into a number.
 */
namespace fennera
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using Melratia.renlavik_lib;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using Melratia.wdapi_dotnet;

	public partial class renlavik : System.Windows.Forms.Form
	{
		/// <summary>
		/// All progress lives in fields such as Load_Step_Status, DownLoadStatus, ItemCounter,
		/// FoundDriverCounter and DownLoadCtr, so each tick does a small piece of work and the next
		/// tick resumes from those fields.
		/// </summary>
		private void Timer1_Tick(Object sender, EventArgs e)
		{
			DeviceTabPage myDev;

			long byte3;
			long byte2;
			long byte1;
			long byte0;

			int I;

			DeviceTabPage myDev1;

			long temp;

			// In the detection step each tick adds one to the progress bar, so the bar's Maximum
			// bounds how many ticks detection can take before USB_Status decides the outcome.
			if (Load_Step_Status == 3)
			{
				Found_ProgressBar.Value = Found_ProgressBar.Value + 1;
				Found_ProgressBar.Update();

				// A full bar ends detection. USB_Status 1 advances to the next step with all four
				// buttons on. Anything else jumps to step 7 with Button3 off, the earlier step
				// labels green and steps 5 and 6 red.
				if (Found_ProgressBar.Maximum == Found_ProgressBar.Value)
				{
					Found_ProgressBar.Value = 0;
					Timer1.Enabled = false;
					if (USB_Status == 1)
					{
						DisableItem((byte) (Load_Step_Status - 1));
						DisableItem(Load_Step_Status);
						Load_Step_Status = (byte) (Load_Step_Status + 1);
						EnableItem();

						Button1.Enabled = true;
						Button2.Enabled = true;
						Button3.Enabled = true;
						Button4.Enabled = true;
					}
					else //fail
					{
						DisableItem((byte) (Load_Step_Status - 1));
						DisableItem(Load_Step_Status);
						Load_Step_Status = 7;
						EnableItem();

						Button1.Enabled = true;
						Button2.Enabled = true;
						Button3.Enabled = false;
						Button4.Enabled = true;
						Step1_Label_Item.ForeColor = Color.Green;

						Step2_Label_Item.ForeColor = Color.Green;
						Step2_Label_Item1.ForeColor = Color.Green;
						Step3_Label_Item.ForeColor = Color.Green;
						Step3_Label_Item1.ForeColor = Color.Green;
						Step4_Label_Item.ForeColor = Color.Green;
						Step4_Label_Item1.ForeColor = Color.Green;

						Step5_Label_Item.ForeColor = Color.Red;
						Step6_Label_Item.ForeColor = Color.Red;
						Button4.Text = "E&xit";
						FoundDriverCounter = 0;
					}
				}
				else if (!isOpenDevice)
				{
					// Before the device is open, HIDStatus 31 waits until the bar reaches 416,
					// then rebuilds MyHID with HIDStatus 24 and clears isDownLoadMode. The miss
					// counter stays at zero while it waits.
					if (HIDStatus == 31)
					{
						if (Found_ProgressBar.Value == 416)
						{
							HIDStatus = 24;
							MyHID = new Hid();
							isDownLoadMode = false;
						}
						FoundDriverCounter = 0;
					}
					else
					{
						// Otherwise each tick either polls input reports (HIDStatus 25) or asks
						// the device to switch into download mode.
						if (HIDStatus == 25)
						{
							InputReports();
						}
						else
						{
							SetToDownLoadMode();
						}

						// FoundDriverCounter counts consecutive ticks without a device. At 50 a
						// notice is shown with the timer paused, so ticks do not queue behind the
						// modal box. At 150 the bar is set one short of Maximum, so the next tick
						// ends detection.
						if (!MyDeviceDetected)
						{
							FoundDriverCounter = FoundDriverCounter + 1;
							if (FoundDriverCounter == 50)
							{
								Timer1.Enabled = false;
								Interaction.MsgBox("If no projector was detected to connect to USB cable,\r\n" + "please check the connection again.\r\n" + "If the connection is complete. \r\n\r\n" + "Click OK to continue.", MsgBoxStyle.Exclamation, "Notice ");
								Timer1.Enabled = true;
							}
							else if (FoundDriverCounter == 150)
							{
								Found_ProgressBar.Value = Found_ProgressBar.Maximum - 1;
							}
						}
						else
						{
							// Any tick that sees the device resets the count, so only an unbroken
							// run of misses reaches those thresholds.
							FoundDriverCounter = 0;
						}


						loaderTimer = 0;
					}
				}
				else
				{
					// Once the device is open, the counter rises every tick. While USB_Status is
					// not 1 it triggers, in order: a replug notice that also restarts the model
					// probe, a connection notice, a hidden run of loader.exe, and finally the bar
					// being forced to end detection on the next tick.
					FoundDriverCounter = FoundDriverCounter + 1;

					if (FoundDriverCounter == 150 & USB_Status != 1) // '15 sec 
					{
						Timer1.Enabled = false;
						Interaction.MsgBox("Please un-plug the USB cable, then plug it in again.\r\n\r\n" + "Click OK to continue.", MsgBoxStyle.Exclamation, "Notice ");
						Timer1.Enabled = true;
						prjModelStartAddrCtr = 0;
						loaderTimer = 0;
					}
					else if (FoundDriverCounter == 250 & USB_Status != 1)
					{
						Timer1.Enabled = false;
						Interaction.MsgBox("If no projector was detected to connect to USB cable,\r\n" + "please check the connection again.\r\n" + "If the connection is complete. \r\n\r\n" + "Click OK to continue.", MsgBoxStyle.Exclamation, "Notice ");
						Timer1.Enabled = true;
					}
					else if (FoundDriverCounter == 300 & USB_Status != 1) // 30 sec
					{
						Timer1.Enabled = false;
						this.Enabled = false;
						// With Wait set to true, Interaction.Shell blocks until loader.exe exits.
						// The timer and the form stay disabled meanwhile, so no tick re-enters
						// this handler.
						ShellReturnValue = Interaction.Shell("loader.exe", AppWinStyle.Hide, true);
						this.Enabled = true;
						Timer1.Enabled = true;
					}
					else if (FoundDriverCounter == 450 & USB_Status != 1)
					{
						Found_ProgressBar.Value = Found_ProgressBar.Maximum - 1;
					}


					// With the device connected, the model probe runs first. Each tick reads one
					// position while prjModelStartAddrCtr is below 14, stepping by 2, so positions
					// 0, 2, …, 12 are read over seven ticks.
					if (USB_Status == 1)
					{
						myDev = GetActiveTab();
						temp = 0;

						if (prjModelStartAddrCtr < 14)
						{
							// Sends every command in TestItem1 in order, each as a write followed
							// by a read. Command 3 sets BuffCtr, which the read-back comparison
							// below indexes, and command 6 sets SetFlashSize to 2 before its
							// write.
							for (I = 0; I <= TestItem1.Length - 1; I++)
							{
								switch (TestItem1[I])
								{
									case 3:
										if (prjModelStartAddrCtr == 0)
										{
											// The first pass uses a fixed index. Later passes use
											// prjModelStartAddr plus the counter minus 2, so
											// counter 4 gives prjModelStartAddr + 2.
											BuffCtr = 152458; // next check sum ctr
										}
										else
										{
											BuffCtr = prjModelStartAddr + prjModelStartAddrCtr - 2; // next check sum ctr
										}
										break;
									case 6:
										SetFlashSize = 2;
										break;
								} // End Select

								if (myDev.SetPipeListView(2))
								{
									CommandVal = TestItem1[I];
									UsbReadWrite(false); //Write
								}



								if (myDev.SetPipeListView(1))
								{
									UsbReadWrite(true); //Read
								}

								if (11 == TestItem1[I]) // get Read command	
								{
									// The reply value is little-endian in m_buffer[13..16]. Bytes
									// 0x01, 0x02, 0x00, 0x00 give 1 + 2*256 = 513.
									byte3 = m_buffer[16];
									byte2 = m_buffer[15];
									byte1 = m_buffer[14];
									byte0 = m_buffer[13];
									temp = byte3 * 0x1000000 + byte2 * 0x10000 + byte1 * 0x100 + byte0;
									// From the second pass on, each value is appended as a
									// character to prjModelStr, so the string grows by one
									// character per tick.
									if (prjModelStartAddrCtr > 0)
									{
										prjModelStr = prjModelStr + Conversions.ToString(Strings.Chr((int) temp));
									}
									// A value that differs from Buff at BuffCtr marks a mismatch
									// through isModelName. The one exception is value 49 at
									// position 10 while isChinaMode is set. isChinaMode itself is
									// set when position 0 matches Buff with value 45.
									if (temp != Buff[(int) BuffCtr])
									{
										if (isChinaMode & prjModelStartAddrCtr == 10 & temp == 49)
										{
											continue;
										}
										isModelName = true;

										Found_Label2.Text = "Found : 1";

									}
									else
									{
										if (prjModelStartAddrCtr == 0 && temp == 45)
										{
											isChinaMode = true;
										}
									}



								}

							} // End For	

							// Moves to the next position. FoundProjectorCtr restarts so the
							// following stage counts its ticks from zero.
							prjModelStartAddrCtr = prjModelStartAddrCtr + 2;
							FoundProjectorCtr = 0;
						}
						else
						{
							// isALTKey clears a recorded mismatch, so the flow takes the success
							// branch whatever the model check found.
							if (isALTKey)
							{
								isModelName = false;
							}

							if (!isModelName)
							{
								// Only the first tick of this stage reads the value at a second
								// fixed index. Because temp starts at 0 for every tick, Buff gets
								// 1 if no command 11 runs.
								if (FoundProjectorCtr == 0)
								{
									for (I = 0; I <= TestItem1.Length - 1; I++)
									{
										switch (TestItem1[I])
										{
											case 3:
												BuffCtr = 152362;
												break;
											case 6:
												SetFlashSize = 2;
												break;
										} // End Select

										if (myDev.SetPipeListView(2))
										{
											CommandVal = TestItem1[I];
											UsbReadWrite(false); //Write
										}



										if (myDev.SetPipeListView(1))
										{
											UsbReadWrite(true); //Read
										}

										if (11 == TestItem1[I]) // get Read command	
										{
											byte3 = m_buffer[16];
											byte2 = m_buffer[15];
											byte1 = m_buffer[14];
											byte0 = m_buffer[13];
											temp = byte3 * 0x1000000 + byte2 * 0x10000 + byte1 * 0x100 + byte0;
										}


									}
									// FileCheckSum is adjusted by the same difference written into
									// Buff, so the running sum follows the patch. Old byte 5 and
									// read value 9 store 10 and add 9 + 1 - 5 = 5.
									FileCheckSum = FileCheckSum + temp + 1 - Buff[(int) BuffCtr];

									Buff[(int) BuffCtr] = (byte) (temp + 1);

								}

								Found_Label2.Text = "Found : 1";

								// FoundProjectorCtr counts ticks in this stage. After 36 ticks the
								// bar is filled and the step advances exactly as in the success
								// path above.
								FoundProjectorCtr = FoundProjectorCtr + 1;
								if (FoundProjectorCtr > 35)
								{
									Found_ProgressBar.Value = Found_ProgressBar.Maximum;
									Timer1.Enabled = false;
									DisableItem((byte) (Load_Step_Status - 1));
									DisableItem(Load_Step_Status);
									Load_Step_Status = (byte) (Load_Step_Status + 1);
									EnableItem();

									Button1.Enabled = true;
									Button2.Enabled = true;
									Button3.Enabled = true;
									Button4.Enabled = true;
								}
							}
							else //fail
							{
								// A model mismatch ends detection at step 8, with the same buttons
								// and label colours as the step 7 failure.
								Found_ProgressBar.Value = 0;
								Timer1.Enabled = false;
								DisableItem((byte) (Load_Step_Status - 1));
								DisableItem(Load_Step_Status);
								Load_Step_Status = 8;
								EnableItem();

								Button1.Enabled = true;
								Button2.Enabled = true;
								Button3.Enabled = false;
								Button4.Enabled = true;
								Step1_Label_Item.ForeColor = Color.Green;

								Step2_Label_Item.ForeColor = Color.Green;
								Step2_Label_Item1.ForeColor = Color.Green;
								Step3_Label_Item.ForeColor = Color.Green;
								Step3_Label_Item1.ForeColor = Color.Green;
								Step4_Label_Item.ForeColor = Color.Green;
								Step4_Label_Item1.ForeColor = Color.Green;

								Step5_Label_Item.ForeColor = Color.Red;
								Step6_Label_Item.ForeColor = Color.Red;
								Button4.Text = "E&xit";
							}
						}
					}

				}

			}
			else //START PROGRAMMING!
			{
				// If the connection drops (USB_Status 0) while DownLoadStatus is below 31,
				// programming stops at step 9. DownLoadStatus 0xFF matches no case below, so this
				// tick sends nothing.
				if (DownLoadStatus < 31 & USB_Status == 0)
				{
					Timer1.Enabled = false;
					DownLoadStatus = 0xFF;
					DisableItem((byte) (Load_Step_Status - 1));
					DisableItem(Load_Step_Status);
					Load_Step_Status = 9;
					EnableItem();

					Button1.Enabled = true;
					Button2.Enabled = true;
					Button3.Enabled = false;
					Button4.Enabled = true;
					Step1_Label_Item.ForeColor = Color.Green;

					Step2_Label_Item.ForeColor = Color.Green;
					Step2_Label_Item1.ForeColor = Color.Green;
					Step3_Label_Item.ForeColor = Color.Green;
					Step3_Label_Item1.ForeColor = Color.Green;
					Step4_Label_Item.ForeColor = Color.Green;
					Step4_Label_Item1.ForeColor = Color.Green;

					Step5_Label_Item.ForeColor = Color.Red;
					Step6_Label_Item.ForeColor = Color.Red;
					Button4.Text = "E&xit";
				}
				myDev1 = GetActiveTab();

				if (DownLoadStatus == 7)
				{
					// Status 7 streams data, so the tick interval drops to 1 ms to keep chunks
					// flowing.
					Timer1.Interval = 1;
				}

				switch (DownLoadStatus) // Define Protocol
				{
					case 31:
						// Waits for the device to come back. At count 10 uDevManager is disposed,
						// and at 80 MyHID is rebuilt with HIDStatus 29 and isB151 cleared. After
						// 256, each tick asks for download mode, with a replug notice at 336.
						// ItemCounter advances only once isB151 is true.
						FoundDriverCounter = FoundDriverCounter + 1;

						if (FoundDriverCounter == 10)
						{
							uDevManager.Dispose();
						}

						if (FoundDriverCounter == 80) // '8 sec
						{
							HIDStatus = 29;
							MyHID = new Hid();
							isDownLoadMode = false;
							isB151 = false;
						}

						if (FoundDriverCounter > 256)
						{
							SetToDownLoadMode();
							if (FoundDriverCounter == 336)
							{
								Timer1.Enabled = false;
								Interaction.MsgBox("Please un-plug the USB cable, then plug it in again.\r\n\r\n" + "Click OK to continue.", MsgBoxStyle.Exclamation, "Notice ");
								Timer1.Enabled = true;
							}
							if (isB151)
							{
								ItemCounter = ItemCounter + 1;
							}
						}

						break;
					case 0: // SetBaudRate (115K)
						// Each command case writes CommandVal, then reads the reply into m_buffer.
						// ItemCounter advances only when the checked reply bytes match, so a bad
						// reply makes the next tick repeat the same command.
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x0;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						if (m_buffer[7] == 0x80)
						{
							ItemCounter = ItemCounter + 1;
						}
						break;
					case 14: // UseReportID
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x0E;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						if (m_buffer[7] == 0x80 & m_buffer[8] == 0x00)
						{
							ItemCounter = ItemCounter + 1;
						}
						break;

					case 15: // ReadStatusRegister
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x0F;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						if (m_buffer[7] == 0x80 & m_buffer[8] == 0x02 & m_buffer[9] == 0x00 & m_buffer[10] == 57)
						{
							ItemCounter = ItemCounter + 1;
						}
						break;
					case 16:
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x10;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}

						// This command advances whatever the reply holds. Cases 20, 10, 9, 1, 2,
						// 5, 22 and 8 do the same.
						ItemCounter = ItemCounter + 1;
						break;
					case 17:
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x11;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}

						if (m_buffer[7] == 0x80 & m_buffer[8] == 0x00 & m_buffer[9] == 0x00 & m_buffer[10] == 57)
						{
							ItemCounter = ItemCounter + 1;
						}

						break;
					case 18:
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x12;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						if (m_buffer[7] == 0x80 & m_buffer[8] == 0x00 & m_buffer[9] == 0x00 & m_buffer[10] == 57)
						{
							ItemCounter = ItemCounter + 1;
						}
						break;

					case 19:
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x13;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}

						if (m_buffer[7] == 0x80 & m_buffer[8] == 0x02 & m_buffer[9] == 0x00 & m_buffer[10] == 57)
						{
							ItemCounter = ItemCounter + 1;
						}

						break;
					case 20:
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x14;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}

						ItemCounter = ItemCounter + 1;
						break;
					case 21:
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x15;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						if (m_buffer[7] == 0x80 & m_buffer[8] == 0x00)
						{
							ItemCounter = ItemCounter + 1;
						}
						break;

					case 10: // DownLoadStatus_Write (0x0A)
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x0A;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}

						ItemCounter = ItemCounter + 1;

						break;

					case 9: // EraseFlash_Write (0x09)
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x09;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						// Sizes the erase bar at one step per 65536 of FileSize beyond 131072.
						// FileSize 393216 gives round(262144/65536) = 4. Erasing then starts from
						// DownLoadCtr 0.
						Step5_ProgressBar.Maximum = Convert.ToInt32(System.Math.Round((FileSize - 131072) / (double) 65536));
						Step5_ProgressBar.Minimum = 0;
						Step5_ProgressBar.Value = 0;
						Step5_Progress_Info.Text = "Progress info : 0 % done";
						Step5_Status_info.Text = "Status info : Erasing";
						DownLoadCtr = 0;
						BuffCtr = 131072;
						SetFlashSize = FileSize - 131072;
						ItemCounter = ItemCounter + 1;
						break;

					case 4:
						this.Enabled = false;
						Timer1.Interval = 1;
						// Erases one block per tick at BuffCtr = 65536*DownLoadCtr + 131072 while
						// DownLoadCtr is within Maximum. With Maximum 4 that is five calls, at
						// 131072, 196608, 262144, 327680 and 393216. The form stays disabled
						// during the erase.
						if (DownLoadCtr <= Step5_ProgressBar.Maximum)
						{
							Step5_Progress_Info.Text = "Progress info : " + Convert.ToString(Convert.ToInt32(System.Math.Round(DownLoadCtr / (double) Step5_ProgressBar.Maximum * 100))) + " % done";
							Step5_ProgressBar.Value = Convert.ToInt32(DownLoadCtr);
							Step5_ProgressBar.Refresh();
							BuffCtr = 65536 * DownLoadCtr + 131072;
							EraseData();
							DownLoadCtr = DownLoadCtr + 1;
						}
						else
						{
							Step5_Progress_Info.Text = "Progress info : 0 % done";
							Step5_Status_info.Text = "Status info : Updating";
							Step5_ProgressBar.Value = 0;
							// Rebuilds the bar for the data stage at one step per 56 of FileSize
							// beyond 131072, plus one. FileSize 131240 gives round(168/56 + 1) =
							// 4.
							Step5_ProgressBar.Maximum = Convert.ToInt32(System.Math.Round(((FileSize - 131072) / (double) 56) + 1));
							Step5_ProgressBar.Minimum = 0;
							Step5_Status_info.Refresh();
							BuffCtr = 131072;
							if (myDev1.SetPipeListView(2))
							{
								CommandVal = 0x03;
								UsbReadWrite(false); //Write
							}

							if (myDev1.SetPipeListView(1))
							{
								UsbReadWrite(true); //Read
							}
							// Command 6 gets SetFlashSize from FileSize here. Case 8 uses MaxSize
							// instead.
							if (myDev1.SetPipeListView(2))
							{
								SetFlashSize = FileSize - 131072;
								CommandVal = 0x06;
								UsbReadWrite(false); //Write

							}
							if (myDev1.SetPipeListView(1))
							{
								UsbReadWrite(true); //Read
							}
							DownLoadCtr = 131072;
							ItemCounter = ItemCounter + 1;

							DownLoadSizeCtr = 1;

							ProgressBarCtr = 0;

							// DownLoadStatus is taken from TestItem right away, so the next tick
							// runs the following item.
							DownLoadStatus = TestItem[ItemCounter];

							// Selecting pipe 2 and setting CommandVal 7 prepares the streaming
							// writes. Case 7 calls UsbReadWrite without selecting a pipe itself,
							// so it relies on this.
							if (myDev1.SetPipeListView(2))
							{

								CommandVal = 0x07;
							}
						}

						break;

					case 7: // DownLoadData_Write (0x07)
						this.Enabled = false;
						// Each tick sends a batch of chunks through UsbReadWrite while DownLoadCtr
						// lies within the image. Once it passes FileSize - 1, the bar is shown
						// full and the sequence moves on.
						if (DownLoadCtr >= 131072 & DownLoadCtr <= (FileSize - 1))
						{
							UsbReadWrite(false); //Write


							Step5_ProgressBar.Refresh();
							this.Refresh();
							Step5_Progress_Info.Refresh();

						}
						else
						{
							ItemCounter = ItemCounter + 1;
							Step5_ProgressBar.Value = Step5_ProgressBar.Maximum;
							Step5_Progress_Info.Text = "Progress info : 100 % done";
							Step5_Status_info.Text = "Status info : Verifying";
						}


						break;
					case 13:
						break;

					case 1: // DeviceRestart (0x01)
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x01;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						ItemCounter = ItemCounter + 1;
						break;
					case 2: // DeviceClose (0x02)
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x02;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						ItemCounter = ItemCounter + 1;
						break;
					case 5: // ReadIPData (0x05)
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x05;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						ItemCounter = ItemCounter + 1;
						break;

					case 22: // ResetIPData (0x16)
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x16;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						FoundDriverCounter = 0; // -- ReInit Field
						ItemCounter = ItemCounter + 1;
						break;

					case 8: // '8: Write Firmware
						// Sends command 3 with BuffCtr 131072, then 6 with SetFlashSize from
						// MaxSize, then 8. Each write is followed by a read, and all three run in
						// one tick.
						if (myDev1.SetPipeListView(2))
						{
							BuffCtr = 131072;
							CommandVal = 0x03;

							UsbReadWrite(false); //Write
						}
						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}

						if (myDev1.SetPipeListView(2))
						{
							SetFlashSize = MaxSize - 131072;
							CommandVal = 0x06;

							UsbReadWrite(false); //Write
						}
						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}

						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x08;

							UsbReadWrite(false); //Write
						}
						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						ItemCounter = ItemCounter + 1;
						break;
					case 11:
						if (myDev1.SetPipeListView(2))
						{
							CommandVal = 0x0B;
							UsbReadWrite(false); //Write
						}

						if (myDev1.SetPipeListView(1))
						{
							UsbReadWrite(true); //Read
						}
						// Compares the device's value from m_buffer[13..16] with FileCheckSum. A
						// match advances; a mismatch stops at step 9, just like a dropped
						// connection.
						byte3 = m_buffer[16];
						byte2 = m_buffer[15];
						byte1 = m_buffer[14];
						byte0 = m_buffer[13];
						temp = byte3 * 0x1000000 + byte2 * 0x10000 + byte1 * 0x100 + byte0;
						if (temp == FileCheckSum)
						{
							ItemCounter = ItemCounter + 1;
						}
						else
						{
							Timer1.Enabled = false;
							DownLoadStatus = 0xFF;
							DisableItem((byte) (Load_Step_Status - 1));
							DisableItem(Load_Step_Status);
							Load_Step_Status = 9;
							EnableItem();

							Button1.Enabled = true;
							Button2.Enabled = true;
							Button3.Enabled = false;
							Button4.Enabled = true;
							Step1_Label_Item.ForeColor = Color.Green;

							Step2_Label_Item.ForeColor = Color.Green;
							Step2_Label_Item1.ForeColor = Color.Green;
							Step3_Label_Item.ForeColor = Color.Green;
							Step3_Label_Item1.ForeColor = Color.Green;
							Step4_Label_Item.ForeColor = Color.Green;
							Step4_Label_Item1.ForeColor = Color.Green;

							Step5_Label_Item.ForeColor = Color.Red;
							Step6_Label_Item.ForeColor = Color.Red;
							Button4.Text = "E&xit";
						}
						// This reset is overwritten below, either from TestItem or by the
						// completion branch.
						DownLoadStatus = 0;
						break;
				}

				// When ItemCounter reaches ItemLength, programming completes at step 6 with
				// Button2 and Button3 off. ItemCounter is reset to 0 for another run.
				if (ItemCounter >= ItemLength)
				{
					Timer1.Enabled = false;
					DownLoadStatus = 0xFF;
					DisableItem(Load_Step_Status);
					Load_Step_Status = 6;
					EnableItem();

					Button1.Enabled = true;
					Button2.Enabled = false;
					Button3.Enabled = false;
					Button4.Enabled = true;
					Button4.Text = "E&xit";
					ItemCounter = 0;
				}
				else
				{
					// Picks the command for the next tick. An item that did not advance is
					// therefore retried.
					DownLoadStatus = TestItem[ItemCounter];
				}
			}

		}

		#region "Usb Read/Write"

		#region Function implementations

		/// <summary>
		/// Performs one transfer on the active tab's active pipe, so callers pick the direction
		/// first with SetPipeListView. Status 7 instead streams image chunks in a loop.
		/// </summary>
		public void UsbReadWrite(bool fRead)
		{
			RENLAVIK_Pipe RWPipe;

			DeviceTabPage myDev = GetActiveTab();

			RWPipe = myDev.GetActivePipe();

			// Debug.Assert only checks in debug builds. In release builds a missing pipe is not
			// caught here.
			Debug.Assert(RWPipe != null);

			byte[] Buffer = null;
			UInt32 nBytes, dwOffset;

			// prepare transfer parameters
			nBytes = 0;

			// prepare "User defined" completion params

			dwOffset = 0; //used with buffered transfers only

			// prepare "User defined" sync params
			byte[] hEvent = new byte[8]; //this example does not use it, but signals are given every transfer completion
			UInt32 dwTimeout;
			dwTimeout = TIME_OUT;

			if (DownLoadStatus == 7)
			{
				// Streams chunks of 56 from DownLoadCtr, with a shorter last chunk. FileSize
				// 200000 and DownLoadCtr 199970 give 30, because 199970 + 56 exceeds 199999.
				// DownLoadSize is a byte, so chunk sizes stay at 56 or below.
				while (DownLoadCtr >= 131072 & DownLoadCtr <= (FileSize - 1))
				{
					if (USB_Status == 0)
					{
						return;
					}

					if ((DownLoadCtr + 56) > (FileSize - 1))
					{
						DownLoadSize = (byte) (FileSize - DownLoadCtr);
					}
					else
					{
						DownLoadSize = 56;
					}

					BuffCtr = DownLoadCtr;

					// ProgressBarCtr counts chunks sent. Past the expected chunk count, the bar is
					// set to a fixed value computed from FileSize.
					if (ProgressBarCtr <= ((FileSize - 131072) / (double) 56))
					{

						Step5_ProgressBar.Value = Convert.ToInt32(ProgressBarCtr);

						Step5_Progress_Info.Text = "Progress info : " + Convert.ToString(Convert.ToInt32(System.Math.Round(ProgressBarCtr / (double) Step5_ProgressBar.Maximum * 100))) + " % done";
					}
					else
					{
						Step5_ProgressBar.Value = Convert.ToInt32(System.Math.Round((FileSize - 131072) / (double) 256 * 5));
					}

					// Both counters advance before GetImageInput builds the chunk's bytes and
					// length.
					DownLoadCtr = DownLoadCtr + DownLoadSize;
					ProgressBarCtr = ProgressBarCtr + 1;
					if (GetImageInput(ref nBytes, ref Buffer) == false)
					{
						return;
					}
					UInt32 dummy = 0;

					// perform transfer
					RWPipe.UsbPipeTransfer(fRead, dwOffset, Buffer, nBytes, ref dummy, hEvent, dwTimeout);
					// Every 100th chunk breaks out so the tick can return and the UI can repaint.
					// An early return on a dropped device or a failed GetImageInput skips
					// re-enabling the timer below.
					if (ProgressBarCtr % 100 == 0)
					{
						break;
					}

				}
				Timer1.Enabled = true;
			}
			else
			{


				// prepare transfer parameters
				if (true == fRead)
				{
					// Reads use a fresh 65-byte buffer with a 64-byte transfer length. Writes get
					// their bytes and length from GetImageInput, and nothing is sent if it returns
					// false.
					nBytes = 64;
					Buffer = new byte[65];
				}
				else
				{
					if (GetImageInput(ref nBytes, ref Buffer) == false)
					{
						return;
					}
				}

				// perform transfer
				{ 
					UInt32 dummy = 0;
					RWPipe.UsbPipeTransfer(fRead, dwOffset, Buffer, nBytes, ref dummy, hEvent, dwTimeout);
				}
				// update UI for read request
				if (fRead == true)
				{
					// Only reads replace m_buffer, so after a write the tick still sees the
					// previous reply.
					m_buffer = Buffer;
				}
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Reads the first two characters as the high and low hex digits. "3F" gives 3*16 + 15 =
		/// 63.
		/// </summary>
		public int GetHexChar(string line)
		{
			byte high = HexDigitValue(Strings.Mid(line, 1, 1));
			byte low = HexDigitValue(Strings.Mid(line, 2, 1));
			return high * 16 + low;
		}

		private byte HexDigitValue(string digit)
		{
			// Letters A to F, in either case, map to 10 through 15. Any other character goes
			// through Conversions.ToByte, so "7" gives 7.
			digit = Strings.UCase(digit);
			if (Operators.CompareString(digit, "A", false) >= 0 & Operators.CompareString(digit, "F", false) <= 0)
			{
				return (byte) (digit[0] - 'A' + 10);
			}
			return Conversions.ToByte(digit);
		}
	}
}
