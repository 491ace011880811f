/*
 * Drives a USB device from a Windows Forms window along two paths that share this form's fields.
 * In the first path, a HID device is found by vendor ID and a command report chosen by HIDStatus
 * is written to it. Each successful write moves HIDStatus on, until one step closes the HID
 * handles and starts the driver-based device manager instead. In the second path, the manager's
 * attach and detach callbacks add and remove one tab per device, and the pipe buttons run
 * transfers on the active tab's pipe. Results of those transfers go to txtLog, and USB_Status
 * records whether a device tab is active for StartDownload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;

using Melratia.renlavik_lib;
using Melratia.wdapi_dotnet;

namespace fennera
{
public partial class renlavik : System.Windows.Forms.Form
{
    private void renlavik_Load(System.Object sender, System.EventArgs e)
	{
        // Runs first in the handler, so the work done by openFile is complete before the timer,
        // the items and the HID helper are set up below.
        openFile();
		

        // The timer stays off until StartDownload switches it on with a usable USB_Status.
        Timer1.Enabled = false;

        EnableItem();

        // Only EnableItem and these DisableItem calls are seen here; the calls run in the order
        // written, item 3 after items 1, 2 and 4 to 7.
        DisableItem(1);
        DisableItem(2);
        DisableItem(4);
        DisableItem(5);
        DisableItem(6);
        DisableItem(7);
        DisableItem(3);
        DisableItem(8);
        DisableItem(9);

        Button2.Enabled = false;

        // MyHID must exist before FindTheHid, InputReports or any report exchange runs, because
        // they read MyHID.Capabilities and MyHID.DeviceAttributes.
        MyHID = new Hid();
        isDownLoadMode = false;

		// With no device tabs yet, UpdateButtons goes through DisableButtons and leaves USB_Status
		// at 0.
		UpdateButtons();
	}

    //*********************************************************************
    //  This function is to open the Melratia windrvr6 .sys device driver 
    //  by the uDev Device Manager
    //  
    //*********************************************************************
    public void openDevice()
    {
        // The following named callbacks are defined in this form...
        D_USER_ATTACH_CALLBACK attachCallBack = new D_USER_ATTACH_CALLBACK(UserDeviceAttach);
        // The manager keeps both delegates and calls them when a device is attached or detached;
        // UserDeviceAttach and UserDeviceDetach then hand the work to the GUI thread.
        D_USER_DETACH_CALLBACK detachCallback = new D_USER_DETACH_CALLBACK(UserDeviceDetach);

        // Each call replaces uDevManager with a new manager; ExchangeInputAndOutputReports guards
        // its call with isOpenDevice so this happens only once on that path.
        uDevManager = new RENLAVIK_DeviceManager(attachCallBack, detachCallback, 0, 0, DEFAULT_DRIVER_NAME, DEFAULT_LICENSE_STRING);
    }

    //*********************************************************************
    //*   SetToDownLoadMode function is to copy the command array of the 
    //*   current HID status into the output buffer and send it.
    //*********************************************************************
    private void SetToDownLoadMode()
    {
        int count;

        // Picks the command array for the current HIDStatus, copies it to the start of OutBuffer
        // and sends it. OutBuffer must be at least as long as each array. Bytes past the copied
        // length keep whatever an earlier command left there. Any status other than 23, 24 and 26
        // to 30 sends nothing.
        switch (HIDStatus)
        {
            case 24:
                for (count = 0; count < SerialNumberArray.Length; count++)
                {
                    OutBuffer[count] = SerialNumberArray[count];
                }
                ReadAndWriteToDevice();
                break;
            case 23:
                for (count = 0; count < HIDDownLoadModeArray.Length; count++)
                {
                    OutBuffer[count] = HIDDownLoadModeArray[count];
                }
                ReadAndWriteToDevice();
                break;
            case 26:
                for (count = 0; count < MonitorOutArray.Length; count++)
                {
                    OutBuffer[count] = MonitorOutArray[count];
                }
                ReadAndWriteToDevice();
                break;
            case 27:
                for (count = 0; count < PowerOffArray.Length; count++)
                {
                    OutBuffer[count] = PowerOffArray[count];
                }
                ReadAndWriteToDevice();
                break;
            case 28:
                for (count = 0; count < PowerOnArray.Length; count++)
                {
                    OutBuffer[count] = PowerOnArray[count];
                }
                // Clearing MyDeviceDetected makes ReadAndWriteToDevice run FindTheHid again before
                // this write, so the device path and handles are looked up afresh.
                MyDeviceDetected = false;
                ReadAndWriteToDevice();
                break;
            case 29:
                for (count = 0; count < PasswordArray.Length; count++)
                {
                    OutBuffer[count] = PasswordArray[count];
                }
                ReadAndWriteToDevice();
                break;
            case 30:
                for (count = 0; count < B151Array.Length; count++)
                {
                    OutBuffer[count] = B151Array[count];
                }
                ReadAndWriteToDevice();
                break;
        }
    }

    //*********************************************************************
    //*   ReadAndWriteToDevice function is to find the HID device if needed
    //*   and exchange the reports with it.
    //*********************************************************************
    private void ReadAndWriteToDevice()
    {
        // The search runs lazily: the first send, or the first send after Shutdown or status 28
        // has cleared the flag, opens the device. Later sends reuse the handles.
        if (!MyDeviceDetected)
        {
            MyDeviceDetected = FindTheHid();
        }

        if (MyDeviceDetected)
        {
            ExchangeInputAndOutputReports();
        }
    }

    //*********************************************************************
    //*   InputReports function is to read an input report and get the 
    //*   serial number from it.
    //*********************************************************************
    private void InputReports()
    {
        // Both handles are set by FindTheHid; -1 means CreateFile failed, and then no read is
        // attempted.
        if ((ReadHandle != -1) && (WriteHandle != -1))
        {
            byte[] inputReportBuffer;
            bool success = false;

            if (MyHID.Capabilities.InputReportByteLength > 0)
            {
                inputReportBuffer = new byte[MyHID.Capabilities.InputReportByteLength];
                int count;

                Hid.InputReport myInputReport = new Hid.InputReport();
                // MyDeviceDetected is passed by reference, so the read can clear it and force a
                // new search on the next send.
                myInputReport.Read(ReadHandle, HIDHandle, WriteHandle, ref MyDeviceDetected, ref inputReportBuffer, ref success);

                SerialNumber = "";
                // A report whose first byte is 3 carries the serial number. Its characters run
                // from byte 4 up to one less than the length held in byte 1. For example, with
                // byte 1 equal to 10, bytes 4 to 9 give a six-character SerialNumber, and
                // HIDStatus becomes 23.
                if (inputReportBuffer[0] == 3)
                {
                    HIDStatus = 23;
                    for (count = 4; count <= inputReportBuffer[1] - 1; count++)
                    {
                        SerialNumber += Microsoft.VisualBasic.Strings.Chr(inputReportBuffer[count]).ToString();
                    }
                }
                else
                {
                    // Any other report counts as a miss. On the tenth miss in a row the counter
                    // resets and HIDStatus becomes 24, so the next send uses SerialNumberArray.
                    ReadCounter++;
                    if (ReadCounter >= 10)
                    {
                        ReadCounter = 0;
                        HIDStatus = 24;
                    }
                }
            }
        }
    }

    //*********************************************************************
    //*   ExchangeInputAndOutputReports function is to write the output 
    //*   buffer to the device and move on to the next HID status.
    //*********************************************************************
    private void ExchangeInputAndOutputReports()
    {
        int count;
        byte[] outputReportBuffer;
        bool success = false;

        if ((ReadHandle != -1) && (WriteHandle != -1) && MyHID.Capabilities.OutputReportByteLength > 0)
        {
            // Exactly OutputReportByteLength bytes are copied, so OutBuffer must be at least that
            // long. Arrays shorter than the report are padded with the bytes that are already in
            // OutBuffer.
            outputReportBuffer = new byte[MyHID.Capabilities.OutputReportByteLength];

            for (count = 0; count < MyHID.Capabilities.OutputReportByteLength; count++)
            {
                outputReportBuffer[count] = OutBuffer[count];
            }

            Hid.OutputReport myOutputReport = new Hid.OutputReport();
            success = myOutputReport.Write(outputReportBuffer, WriteHandle);

            // HIDStatus only advances after a successful write; after a failed write it is
            // unchanged, and the next SetToDownLoadMode sends the same command again.
            if (success)
            {
                // Transitions after a successful write: 24 to 25, 26 to 27, 27 to 31 with the
                // handles closed, 28 back to 24, 29 to 30. Status 30 sets isB151 and status 23
                // hands over to the device manager. Statuses not listed keep their value.
                switch (HIDStatus)
                {
                    case 24:
                        HIDStatus = 25;
                        break;
                    case 23:
                        if (!isOpenDevice)
                        {
                            // The HID handles and notifications are released before openDevice
                            // creates the manager. isOpenDevice keeps later writes in status 23
                            // from creating a second manager.
                            Shutdown();
                            openDevice();
                            isOpenDevice = true;
                        }
                        break;
                    case 26:
                        HIDStatus = 27;
                        break;
                    case 27:
                        HIDStatus = 31;
                        Shutdown();
                        break;
                    case 28:
                        HIDStatus = 24;
                        break;
                    case 29:
                        HIDStatus = 30;
                        break;
                    case 30:
                        isB151 = true;
                        break;
                }
            }
        }
    }

    //*********************************************************************
    //*   GetInputReportData function is the callback of the asynchronous 
    //*   input report read.
    //*********************************************************************
    private void GetInputReportData(IAsyncResult ar)
    {
        string byteValue;
        int count;
        byte[] inputReportBuffer = null;
        bool success = false;

        // The delegate that started the read is passed as the async state; EndInvoke on it
        // collects the buffer, the success flag and the detection flag.
        ReadInputReportDelegate myReadInputReport = (ReadInputReportDelegate)ar.AsyncState;
        myReadInputReport.EndInvoke(ref MyDeviceDetected, ref inputReportBuffer, ref success, ar);

        if (ar.IsCompleted && success)
        {
            // Byte 0 holds the report ID, so only bytes 1 onward are copied into InBuffer, at the
            // same indexes.
            for (count = 1; count <= MyHID.Capabilities.InputReportByteLength - 1; count++)
            {
                InBuffer[count] = inputReportBuffer[count];
            }

            MyMarshalToForm("AddItemToListBox", "An Input report has been read.");
            MyMarshalToForm("AddItemToListBox", " Input Report ID: " + inputReportBuffer[0].ToString());
            MyMarshalToForm("AddItemToListBox", " Input Report Data:");

            for (count = 1; count < inputReportBuffer.Length; count++)
            {
                // Each data byte is formatted as two upper-case hex digits, so 10 becomes "0A".
                byteValue = inputReportBuffer[count].ToString("X2");
                MyMarshalToForm("AddItemToListBox", " " + byteValue);
                MyMarshalToForm("AddItemToTextBox", byteValue);
            }
        }
        else
        {
            MyMarshalToForm("AddItemToListBox", "The attempt to read an Input report has failed.");
        }

        MyMarshalToForm("ScrollToBottomOfListBox", "");
        // Runs whether the read worked or not, so the list is scrolled and the command is
        // re-enabled after every read.
        MyMarshalToForm("EnableCmdOnce", "");
    }

    private void MyMarshalToForm(string action, string textToDisplay)
    {
        object[] args = new object[] { action, textToDisplay };
        MarshalToForm marshalToFormDelegate = new MarshalToForm(AccessForm);
        // Control.Invoke runs AccessForm on the thread that owns the form and waits for it, so
        // this callback may run on a worker thread.
        this.Invoke(marshalToFormDelegate, args);
    }

    private void AccessForm(string action, string formText)
    {
    }

    //*********************************************************************
    //*   FindTheHid function is to search the HID devices for the vendor 
    //*   and open the read and write handles of the one found.
    //*********************************************************************
    private bool FindTheHid()
    {
        bool deviceFound;
        string[] devicePathName = new string[128];
        Guid hidGuid = Guid.Empty;
        int matchCount;
        int memberIndex;
        short myProductID = 0, myVendorID = 0;
        bool result;
        FileIOApiDeclarations.SECURITY_ATTRIBUTES security = new FileIOApiDeclarations.SECURITY_ATTRIBUTES();

        // Both flags are cleared first, so a failed search reports no device and leaves download
        // mode off.
        MyDeviceDetected = false;
        isDownLoadMode = false;

        security.lpSecurityDescriptor = 0;
        // The handle-inheritance flag is set to a non-zero value; nLength must hold the struct
        // size for CreateFile to accept it.
        security.bInheritHandle = -1;
        security.nLength = Marshal.SizeOf(security);

        GetVendorAndProductIDs(ref myVendorID, ref myProductID);

        HidApiDeclarations.HidD_GetHidGuid(ref hidGuid);

        // Fills devicePathName with the paths of present devices in the HID interface class;
        // entries after the last device stay null.
        deviceFound = MyDeviceManagement.FindDeviceFromGuid(hidGuid, ref devicePathName);

        if (deviceFound)
        {
            memberIndex = 0;
            matchCount = 0;
            do
            {
                // Opened with zero access and read/write sharing, which is enough to query
                // attributes without claiming the device. Handles that don't match are closed
                // right away.
                HIDHandle = FileIOApiDeclarations.CreateFile(devicePathName[memberIndex], 0, 3, ref security, 3, 0, 0);

                if (HIDHandle != -1)
                {
                    MyHID.DeviceAttributes.Size = Marshal.SizeOf(MyHID.DeviceAttributes);
                    result = HidApiDeclarations.HidD_GetAttributes(HIDHandle, ref MyHID.DeviceAttributes);

                    if (result)
                    {
                        if (MyHID.DeviceAttributes.VendorID == myVendorID)
                        {
                            // Only the third handle whose vendor ID matches is kept. For example,
                            // if entries 0, 2 and 5 match, the handles from 0 and 2 are closed and
                            // entry 5 becomes MyDevicePathName. The matching product ID is not
                            // compared.
                            if (matchCount == 2)
                            {
                                // isDownLoadMode was cleared at the start, so this is true for the
                                // first kept match and also marks download mode, which
                                // renlavik_Closing reads.
                                if (!isDownLoadMode)
                                {
                                    MyDeviceDetected = true;
                                    MyDevicePathName = devicePathName[memberIndex];
                                    isDownLoadMode = true;
                                }
                            }
                            else
                            {
                                MyDeviceDetected = false;
                                result = FileIOApiDeclarations.CloseHandle(HIDHandle);
                            }
                            matchCount++;
                        }
                        else
                        {
                            MyDeviceDetected = false;
                            result = FileIOApiDeclarations.CloseHandle(HIDHandle);
                        }
                    }
                    else
                    {
                        MyDeviceDetected = false;
                        result = FileIOApiDeclarations.CloseHandle(HIDHandle);
                    }
                }

                // The loop stops at the first kept device or after all 128 slots of
                // devicePathName.
                memberIndex++;
            } while (!(MyDeviceDetected || memberIndex == devicePathName.Length));
        }

        if (MyDeviceDetected)
        {
            // HIDHandle from the match stays open and is used here to read the capabilities that
            // size every later report buffer.
            bool success = MyDeviceManagement.RegisterForDeviceNotifications(MyDevicePathName, this.Handle, hidGuid, ref DeviceNotificationHandle);

            MyHID.Capabilities = MyHID.GetDeviceCapabilities(HIDHandle);

            // Read and write handles are only opened once notification registration has succeeded.
            // If it fails, the method still returns true but the handles keep their earlier
            // values.
            if (success)
            {
                HIDUsage = MyHID.GetHIDUsage(MyHID.Capabilities);

                GetInputReportBufferSize();

                // The read handle asks for generic read access with the overlapped flag. If the
                // open fails, the device is assumed to be held exclusively by another program.
                ReadHandle = FileIOApiDeclarations.CreateFile(MyDevicePathName, unchecked((int)0x80000000), 3, ref security, 3, 0x40000000, 0);

                if (ReadHandle == -1)
                {
                    ExclusiveAccess = true;
                }
                else
                {
                    WriteHandle = FileIOApiDeclarations.CreateFile(MyDevicePathName, 0x40000000, 3, ref security, 3, 0, 0);
                    // Discards input reports already queued by the HID driver, so the first read
                    // returns a new one.
                    MyHID.FlushQueue(ReadHandle);
                }
            }
        }

        return MyDeviceDetected;
    }

    private void GetVendorAndProductIDs(ref short myVendorID, ref short myProductID)
    {
        string vendorIdText = "058C";
        string productIdText = "BA0E";

        // The hex text is turned into a number by Val with an "&h" prefix and then rounded. The
        // checked cast throws OverflowException when the result does not fit in a short.
        myVendorID = checked((short)Math.Round(Microsoft.VisualBasic.Conversion.Val("&h" + vendorIdText)));
        myProductID = checked((short)Math.Round(Microsoft.VisualBasic.Conversion.Val("&h" + productIdText)));
    }

    private void GetInputReportBufferSize()
    {
        int numberOfInputBuffers = 0;

        MyHID.GetNumberOfInputBuffers(HIDHandle, ref numberOfInputBuffers);
    }

    //*********************************************************************
    //*   Shutdown function is to close the HID handles and stop the 
    //*   device notifications.
    //*********************************************************************
    private void Shutdown()
    {
        // Zero is taken as never opened; every non-zero handle, including -1, is passed to
        // CloseHandle.
        if (HIDHandle != 0)
        {
            FileIOApiDeclarations.CloseHandle(HIDHandle);
        }

        if (ReadHandle != 0)
        {
            FileIOApiDeclarations.CloseHandle(ReadHandle);
        }

        if (WriteHandle != 0)
        {
            FileIOApiDeclarations.CloseHandle(WriteHandle);
        }

        // Clearing the flag makes the next ReadAndWriteToDevice search for the device again.
        MyDeviceDetected = false;

        MyDeviceManagement.StopReceivingDeviceNotifications(DeviceNotificationHandle);
    }

    //*********************************************************************
    //*   Melratia's uDev user control functions are with the form "UserDeviceAttach"
    //*   and "UserDeviceDetach"
    //*  
    //*********************************************************************
    private void UserDeviceAttach(RENLAVIK_Device pDev)
    {
        // Invoke is needed because the device's GUI (that shows the attached device's 
        // information) must be created not in this working thread, but in the GUI thread.
        // Invoke calls the given function from the GUI thread.

        D_ATTACH_GUI_CALLBACK gui_cb = new D_ATTACH_GUI_CALLBACK(DeviceAttachGuiCb);
        Invoke(gui_cb, new object[] { pDev });
    }

    private void DeviceAttachGuiCb(RENLAVIK_Device pDev)
    {
        // The count is read from the manager, which already includes the newly attached device.
        lblNumDevices.Text = uDevManager.GetNumOfDevicesAttached().ToString();
        renlavik form = this;
        // The tab page gets a reference to this form and to the device, and keeps the device so
        // DeviceDetachGuiCb can find the tab again by GetUsbDev.
        DeviceTabPage tp = new DeviceTabPage(ref form, ref pDev);
        tabDevices.Controls.Add(tp);
        // A new tab can change which tab is active, so USB_Status and SystemFlag are recomputed.
        UpdateButtons();
    }

    private void UserDeviceDetach(RENLAVIK_Device pDev)
    {
        // Invoke is needed because the device's GUI must be disposed not in this working thread, 
        // but in the GUI thread.
        // Invoke calls the given function from the GUI thread.

        D_DETACH_GUI_CALLBACK gui_cb = new D_DETACH_GUI_CALLBACK(DeviceDetachGuiCb);
        Invoke(gui_cb, new object[] { pDev });
    }

    //*********************************************************************
    //*   DeviceDetachGuiCb function is to search the active Device and  
    //*   close the tabDevice if the Device has been detached
    //*  
    //*********************************************************************
    private void DeviceDetachGuiCb(RENLAVIK_Device pDev)
    {
        DeviceTabPage gui_tp;
		int		index = 0;

        lblNumDevices.Text = uDevManager.GetNumOfDevicesAttached().ToString();

        // Linear search from the first tab for the page whose GetUsbDev is the detached device. A
        // page for pDev must exist, since the loop only stops on a match.
        do
        {
			gui_tp = (DeviceTabPage)tabDevices.TabPages[index++];
        } while (gui_tp.GetUsbDev() != pDev);

		tabDevices.Controls.Remove(gui_tp);
    }


    //*********************************************************************
    //  renlavik_Closing is a function to send the close command when user 
    //  pres the close button
    //  
    //*********************************************************************
    private void renlavik_Closing(System.Object eventSender, System.EventArgs eventArgs)
	{
        // Without download mode or a manager, only the HID handles and notifications need
        // releasing.
        if (!isDownLoadMode || uDevManager == null)
        {
            // Stop receiving WM_DEVICECHANGE messages
            Shutdown();
        }
        else
        {
            // Create a new Label control
            Label dummyLabel = new Label();
            dummyLabel.Text = "Please wait untill .NET USB Sample." + Environment.NewLine + "shuts down...";
            dummyLabel.Size = new Size(400, 200);
            dummyLabel.Font = new Font(dummyLabel.Font.FontFamily, 18, FontStyle.Bold);
            dummyLabel.TextAlign = ContentAlignment.MiddleLeft;
            dummyLabel.BorderStyle = BorderStyle.None;
            dummyLabel.Location = new Point(200, 100);

            // Disable form control
            DisableButtons();
            // DisableButtons sets USB_Status to 0, and the tabs are hidden so nothing can start a
            // transfer while the manager is being disposed.
            tabDevices.Visible = false;

            // Add the Label control to the form
            Controls.Add(dummyLabel);
            // Refresh paints the form right away, so the wait label is visible before the Dispose
            // call below runs on this thread.
            Refresh();

            uDevManager.Dispose();
        }
	}
	
	
	//*********************************************************************
    //*   GetActiveTab function is to get the current Tab page information
    //*  
    //*********************************************************************
    public DeviceTabPage GetActiveTab()
	{
		// With no tabs there is no selected page, so callers must handle null.
		if (tabDevices.TabCount == 0)
		{
			return null;
		}

		// Assumes the control at the selected index is a DeviceTabPage, which holds because only
		// DeviceAttachGuiCb adds tabs.
		return (DeviceTabPage)tabDevices.GetControl(tabDevices.SelectedIndex);
	}


    //*********************************************************************
    //*   tabDevices_SelectedIndexChanged function is to update the buttons status
    //*  
    //*********************************************************************
    private void tabDevices_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		UpdateButtons();
    }

    private void DisableButtons()
    {
        USB_Status = 0;
    }


    //*********************************************************************
    //*   UpdateButtons function is to update the device buttons status 
    //*  
    //*********************************************************************
    public void UpdateButtons()
    {
        // May be called from device or transfer callbacks; then it re-runs itself on the GUI
        // thread through Invoke and does nothing more on the calling thread.
        if (this.tabDevices.InvokeRequired)
        {
            safeButtonsAccessCallBack d = new safeButtonsAccessCallBack(UpdateButtons);
            this.Invoke(d);
        }
        else
        {
            if (tabDevices.TabCount == 0)
            {
                DisableButtons();
                return;
            }
            DeviceTabPage activeTab = GetActiveTab();
            if (activeTab == null)
            {
                return;
            }

            // USB_Status 1 is the value StartDownload needs to start the timer; bit 0x80 of
            // SystemFlag is set and never cleared here.
            USB_Status = 1;
            SystemFlag |= 0x80;
        }
    }
    //*********************************************************************

    //*********************************************************************
    //*   btPipeWrite_Update function is to update the Pipe write status 
    //*  
    //*********************************************************************
    private void btPipeWrite_Update(RENLAVIK_Pipe Pipe)
	{		
		// Writing is offered only on pipes that are not inbound. While such a pipe is busy the
		// same button stops the transfer.
		btPipeWrite.Enabled = !Pipe.IsPipeDirectionIn();
		if (Pipe.IsInUse() && btPipeWrite.Enabled)
		{
			btPipeWrite.Text ="Stop &Writing";
		}
		else
		{
			btPipeWrite.Text ="&Write To Pipe";
		}
	}
    //*********************************************************************

	
    //*********************************************************************
    //*   btPipeRead_Update  function is to update the Pipe read status  
    //*  
    //*********************************************************************	
	private void btPipeRead_Update(RENLAVIK_Pipe Pipe)
	{	
		// Inbound reads are refused on outbound pipes and on pipes in contiguous listening mode,
		// where the Listen button owns the transfer.
		btPipeRead.Enabled = !(Pipe.IsPipeDirectionOut() || Pipe.IsContiguous());

		if (Pipe.IsInUse() && btPipeRead.Enabled)
		{
			btPipeRead.Text ="Stop &Reading";
		}
		else
		{
			btPipeRead.Text ="&Read From Pipe";
		}
	}
    // END btPipeRead_Update
    //*********************************************************************
	
    //*********************************************************************
    //*   btPipeListen_Update function is to update the Pipe listen command   
    //*  
    //*********************************************************************
    private void btPipeListen_Update(RENLAVIK_Pipe Pipe)
	{
		// Listening needs an inbound, non-control pipe. It stays enabled while a contiguous listen
		// runs so it can stop it, but is disabled during a one-shot transfer.
		btPipeListen.Enabled = !(Pipe.IsPipeDirectionOut() || Pipe.IsControlPipe() || (Pipe.IsInUse() && !Pipe.IsContiguous()));
		
		if (Pipe.IsInUse() && btPipeListen.Enabled)
		{
			btPipeListen.Text ="Stop &Listening";
		}
		else
		{
			btPipeListen.Text ="&Listen To Pipe";
		}
	}

    //*********************************************************************
    //*   btPipeReset_Update function is to update the Pipe reset command   
    //*  
    //*********************************************************************	
	private void btPipeReset_Update(RENLAVIK_Pipe Pipe)
	{
		// A reset is not allowed on the control pipe or while a transfer is running.
		btPipeReset.Enabled = !(Pipe.IsControlPipe() || Pipe.IsInUse());
	}

	
	//*********************************************************************
    //*   btActiveAltSetChange_Update function is to change alternate  
    //*  
    //*********************************************************************
	public void btActiveAltSetChange_Update(DeviceTabPage activePage)
	{
		uint numSettings = activePage.GetUsbDev().GetNumOfAlternateSettingsTotal();
		// Changing the setting needs more than one alternate setting and an idle device.
		btActiveAltSetChange.Enabled = (numSettings > 1) && 
			(!activePage.GetUsbDev().IsDeviceTransferring());
	}

	
	//*********************************************************************
    //*   TransferCompletion function is to sign when the data transfer end 
    //*  
    //*********************************************************************
	private void TransferCompletion(RENLAVIK_Pipe pipe)
	{	
		// Called from the async completion or straight after a synchronous control transfer; the
		// buttons are refreshed first because the pipe is no longer in use.
		UpdateButtons();

        string direction = "written";
        if (pipe.GetfRead())
        {
            direction = "read";
        }

        // A transfer status of 0 means success; any other value is shown in hex with the text from
        // utils.Stat2Str.
        if (pipe.GetTransferStatus() == 0) // success
		{
			TraceMsg(String.Format("Transfer completed successfully! Data {0}: {1} ", direction, DisplayHexBuffer(pipe.GetBuffer(), pipe.GetBytesTransferred())));
		}
		else 
		{
			uint status = pipe.GetTransferStatus();
			ErrMsg(String.Format("Transfer Failed! Error {0}: {1} ", status.ToString("X"), utils.Stat2Str(status)));
		}
	}

	
	//*********************************************************************
    //*   ListenCompletion function is to check the listen status 
    //*  
    //*********************************************************************
    private void ListenCompletion(RENLAVIK_Pipe pipe)
	{		
		uint status = pipe.GetTransferStatus();
		// btPipeListen_Click clears the contiguous flag before halting the pipe. The cancel status
		// that follows is then taken as a deliberate stop and not logged as an error.
		bool killed = (status == (uint)WD_ERROR_CODES.WD_IRP_CANCELED) && !pipe.IsContiguous();

		if ((status != 0) && (!killed))
		{
			ErrMsg(String.Format("Transfer Failed! Error {0}: {1} ", status.ToString("X"), utils.Stat2Str(status)));
			UpdateButtons();
		}
		else
		{
			// On success, or on a deliberate stop, the bytes received so far are logged in hex.
			TraceMsg(String.Format("{0}", DisplayHexBuffer(pipe.GetBuffer(), pipe.GetBytesTransferred())));
		}
	}

	//*********************************************************************
    //*   SingleTransfer function is to transfer single command    
    //*  
    //*********************************************************************	
	private void SingleTransfer(bool fRead)		
	{
        RENLAVIK_Pipe pipe;
		DeviceTabPage tp = GetActiveTab();

		if (tp == null) return;

		
		RENLAVIK_Device MyDev = tp.GetUsbDev();
		pipe = tp.GetActivePipe();
		uint numBytesToTransfer, bytesTransferredSync; 
        uint pipeNum = tp.GetActivePipeNum();
        uint timeOut; 
        byte[] buffer;

		bool isControlPipe = pipe.IsControlPipe();

		numBytesToTransfer = 0;
		buffer = null;

		// A USB setup packet is always 8 bytes; the dialog fills it only for control pipes.
		byte[] setupPacket = new byte[8];

		bytesTransferredSync = 0;

        string direction;
        
        // get input
		FormTransfers MyForm = new FormTransfers(fRead, isControlPipe);

		// The dialog fills the length, the data buffer and the setup packet. If it returns false
		// the transfer is cancelled before anything is logged.
		if (!MyForm.GetInput(ref numBytesToTransfer, ref buffer, ref setupPacket))
        {
            return;
		}

        if (fRead)
        {
            direction = "reading from";
        }
        else
        {
            direction = "writing to";
        }

        TraceMsg(String.Format("began {0} {1} pipe number 0x{2:X}", 
            direction, tp.GetUsbDev().DeviceDescription(),
			pipeNum));
		
		D_USER_TRANSFER_COMPLETION TransferCompletionCb = new D_USER_TRANSFER_COMPLETION(TransferCompletion);
        timeOut = TIME_OUT;
		// Control transfers run synchronously and their completion handler is called directly.
		// Other pipes run asynchronously and call TransferCompletion when done, possibly on
		// another thread, which is why the logging and button updates marshal to the GUI thread.
		if (pipe.IsControlPipe())
        {
            // for control pipe , user our control pipe structure
            uint dwLen = 0;
            pipe.UsbPipeTransfer(fRead, bytesTransferredSync, buffer, numBytesToTransfer, ref dwLen, setupPacket, timeOut);
            TransferCompletion(pipe);
        }
        else
        {
            pipe.UsbPipeTransferAsync(fRead, bytesTransferredSync, buffer, numBytesToTransfer, timeOut, TransferCompletionCb);
        }
	}
	
	//*********************************************************************
    //*   DisplayHexBuffer function is to change and display the Hex buffer    
    //*  
    //*********************************************************************	
	private string DisplayHexBuffer(byte[] buff, uint dwBuffSize)
	{
		string myString = "";
		for (int i = 0; i < dwBuffSize; i++)
		{
			// Format "X" has no fixed width, so bytes {0x0A, 0xFF} give "A FF " followed by a
			// newline. dwBuffSize must not exceed buff.Length.
			myString = myString + buff[i].ToString("X") + " ";
		}
		myString += Environment.NewLine;
		return myString;
	}


    private void btPipeRead_Click(System.Object sender, System.EventArgs e)
	{
		DeviceTabPage activeTab = GetActiveTab();
		if (activeTab == null) return;

		RENLAVIK_Pipe pipe = activeTab.GetActivePipe();
		// The button toggles: a busy pipe is halted, an idle one starts a read via the transfer
		// dialog.
		if (pipe.IsInUse())
		{
			pipe.HaltTransferOnPipe();
		}
		else
		{
			SingleTransfer(true);
		}
		UpdateButtons();        // need to disable buttons while transfering
	}

    // this function handles Write button clicking
    private void btPipeWrite_Click(System.Object sender, System.EventArgs e)
	{
		DeviceTabPage activeTab = GetActiveTab();
		if (activeTab == null) return;

		RENLAVIK_Pipe pipe = activeTab.GetActivePipe();
		// Same toggle as reading: a busy pipe is halted, an idle one starts a write.
		if (pipe.IsInUse())
		{
			pipe.HaltTransferOnPipe();
		}
		else
		{
			SingleTransfer(false);
		}
		UpdateButtons();        // need to disable buttons while transfering
	}

	


	private void btPipeListen_Click(System.Object sender, System.EventArgs e)
	{
		DeviceTabPage activeTab = GetActiveTab();
		if (activeTab == null) return;

		RENLAVIK_Pipe pipe = activeTab.GetActivePipe();
		D_USER_TRANSFER_COMPLETION ListenCompletionCb = new D_USER_TRANSFER_COMPLETION(ListenCompletion);        

		if (pipe.IsInUse()) // Halt listen on that pipe
		{
			// The flag must be cleared before the halt so ListenCompletion treats the resulting
			// cancel as a stop and not a failure.
			pipe.SetContiguous(false);
			pipe.HaltTransferOnPipe();
		}
		else
		{
			uint bytesTransferred = 0;
			// Marked contiguous before starting, so the Read button is disabled and the Listen
			// button shows Stop while the listen runs.
			pipe.SetContiguous(true);
			TraceMsg(String.Format("began listening to {0} pipe number 0x{1:X}", 
				activeTab.GetUsbDev().DeviceDescription(), pipe.GetPipeNum()));
			// In listen there is no buffer, rather there is eventDetection
			pipe.UsbPipeTransferAsync(true, bytesTransferred, TIME_OUT, ListenCompletionCb);
		}

		UpdateButtons();
	}

	private void btPipeReset_Click(System.Object sender, System.EventArgs e)
	{
		DeviceTabPage activeTab = GetActiveTab();
		if (activeTab == null) return;

		RENLAVIK_Pipe pipe = activeTab.GetActivePipe();
		
		TraceMsg(String.Format("reseting {0} pipe number 0x{1:X}", 
			activeTab.GetUsbDev().DeviceDescription(), pipe.GetPipeNum()));

		// The pipe is reset with no check on whether it is busy; the Reset button's enabled state,
		// set by btPipeReset_Update, is the only guard here.
		pipe.ResetPipe();
	}

	private void btActiveAltSetChange_Click(System.Object sender, System.EventArgs e)
	{
		DeviceTabPage activeTab = GetActiveTab();
		if (activeTab == null) return;

		RENLAVIK_Device activeDev = activeTab.GetUsbDev();
		FormChangeSettings MyForm = new FormChangeSettings(ref activeDev);
		DialogResult res = MyForm.ShowDialog();

		if (res == DialogResult.OK)
		{
			uint status;
			uint ifNum = MyForm.GetChosenInterface();
			uint setNum = MyForm.GetChosenSetting();
			// A non-zero status means the change failed. The error is logged and the tab's
			// settings display is left as it was.
			status = activeDev.ChangeAlternateSetting(ifNum, setNum);
			if (status != 0)
			{
				ErrMsg(String.Format("Failed to change the device's setting to the one chosen: {0}", 
					utils.Stat2Str(status)));
				return;
			}
			
			// The tab is refreshed only after a successful change, so it shows the device's new
			// alternate setting.
			activeTab.UpdateAlternateSettings();
		}
	}

	private void btLogClear_Click(System.Object sender, System.EventArgs e)
	{
		txtLog.Clear();
	}

	private void btExit_Click(System.Object sender, System.EventArgs e)
	{
		// Close raises the form's closing handling before Dispose releases the form.
		Close();
		Dispose();
    }

    //*********************************************************************
    //*   SafeLogText function is to get the information about the text. 
    //*
    //*********************************************************************
    private void SafeLogText(string sMsg)
	{
        // Calls from worker threads are re-run on the GUI thread through Invoke, because txtLog
        // may only be changed on the thread that created it.
        if (this.txtLog.InvokeRequired)
        {
            safeLogTextCallBack d = new safeLogTextCallBack(SafeLogText);
            this.Invoke(d, new object[] { sMsg });
        }
        else
        {
            txtLog.AppendText(sMsg);
        }
    }

    //*********************************************************************
    //*   TraceMsg function is to get the information about the Message. 
    //*
    //*********************************************************************
    public void TraceMsg(string sMsg)
	{
		// The message and the newline are two separate appends, so text from another thread can
		// land between them.
		SafeLogText(sMsg);
		SafeLogText(Environment.NewLine);
	}

    //*********************************************************************
    //*   ErrMsg function is to get the information about the Error Message 
    //*   in order to debug.
    //*********************************************************************
    public void ErrMsg(string sMsg)
	{
		SafeLogText(sMsg);
		SafeLogText(Environment.NewLine);
	}
	


    //*********************************************************************
    //*   Button3_Click function is to close and dispose the form.
    //*********************************************************************
    private void Button3_Click(System.Object sender, System.EventArgs e)
	{
		Close();
		Dispose();
	}

    //*********************************************************************
    //*   llInfo_LinkClicked function is to show how to use the windows 
    //*   when user click Help button.
    //*********************************************************************
    private void llInfo_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		fmHelpMsg frmMsg = new fmHelpMsg();

		frmMsg.ShowDialog();
	}

    //*********************************************************************
    //*   StartDownload function is to check the downloading status.
    //*   if status is not finished, then downloading the Total Test item. 
    //*********************************************************************
    public void StartDownload()
	{
        // Without an active device tab, the download is not started. The two item groups are
        // cleared, Load_Step_Status goes back to 7, the buttons and labels are reset, and Button4
        // becomes Exit.
        if (USB_Status != 1)
        {
            // to Clear all the test item
            DisableItem((byte)(Load_Step_Status - 1));
            DisableItem(Load_Step_Status);

            //** Return USB back to Normal
            Load_Step_Status = 0x7;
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

            // set the Button4 from Abort to exit
            Button4.Text = "E&xit";
            return;
        }

        // The timer is enabled before its 1 ms interval is set; the counters below are set right
        // after, in the same GUI-thread call, before any tick can run.
        Timer1.Enabled = true;
        Timer1.Interval = 1;
        // calculate the total length of the test item
        ItemLength = TestItem.Length;
        ItemCounter = 0;
        // TestItem must hold at least one entry, since element 0 is read at once; ItemLength and
        // ItemCounter track the walk through the rest of the list.
        DownLoadStatus = TestItem[ItemCounter];
    }

}
}
