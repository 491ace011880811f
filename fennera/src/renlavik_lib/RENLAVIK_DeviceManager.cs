/*
 * Wraps the wdu_lib USB calls in three classes. The manager registers one vendor and product match
 * and keeps the list of attached devices. A device reads its pipes from native configuration
 * structures. A pipe runs transfers, either synchronously or on background threads. Control enters
 * through the library's attach and detach callbacks, which create or drop device objects and pass
 * them on to the user callbacks given to the manager. A device rebuilds its pipe array whenever
 * its alternate setting changes, so pipe objects held from before the change describe the old
 * setting. Pipe state is written by transfer threads and read by callers without locks.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

using Melratia.wdapi_dotnet;

namespace Melratia.renlavik_lib
{
    public delegate void D_USER_ATTACH_CALLBACK(RENLAVIK_Device pDev);

    public delegate void D_USER_DETACH_CALLBACK(RENLAVIK_Device pDev);

    /// <summary>
    /// A completion runs on the transfer's own background thread. It runs once per finished
    /// transfer, or once per packet while listening.
    /// </summary>
    public delegate void D_USER_TRANSFER_COMPLETION(RENLAVIK_Pipe pipe);

    //*********************************************************************
    //*   RENLAVIK_DeviceManager opens the WinDriver USB driver and keeps
    //*   the devices that it attaches.
    //*********************************************************************
    public class RENLAVIK_DeviceManager
    {
        /// <summary>
        /// Zero when WDU_Init failed or after Dispose.
        /// </summary>
        private IntPtr hDriver;
        /// <summary>
        /// Keeping the event table in a field keeps its two delegates reachable for as long as the
        /// manager lives, and the native library calls back into them.
        /// </summary>
        private WDU_EVENT_TABLE eventTable;
        private D_USER_ATTACH_CALLBACK userAttach;
        private D_USER_DETACH_CALLBACK userDetach;
        /// <summary>
        /// The synchronized wrapper locks each single Add, Remove, Count and ToArray call, but not
        /// enumeration. That is why DeviceDetach walks a ToArray copy.
        /// </summary>
        private ArrayList devices = ArrayList.Synchronized(new ArrayList());

        public RENLAVIK_DeviceManager(D_USER_ATTACH_CALLBACK attachCb, D_USER_DETACH_CALLBACK detachCb, ushort vendorId, ushort productId, string driverName, string licenseString)
        {
            WDU_MATCH_TABLE[] matchTables = new WDU_MATCH_TABLE[1];

            userAttach = attachCb;
            userDetach = detachCb;
            // A single match table entry, so only devices with exactly this vendor and product
            // pair are attached.
            matchTables[0].wVendorId = vendorId;
            matchTables[0].wProductId = productId;
            eventTable.pfDeviceAttach = new D_WDU_ATTACH_CALLBACK(DeviceAttach);
            eventTable.pfDeviceDetach = new D_WDU_DETACH_CALLBACK(DeviceDetach);

            // a failed init leaves the manager with no device
            if (wdu_lib.WDU_Init(out hDriver, matchTables, 1, ref eventTable, driverName, licenseString) != 0)
            {
                // A nonzero status is a failure. Zeroing the handle makes Dispose skip WDU_Uninit,
                // and no device is ever attached.
                hDriver = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns true for every device the match table lets through, so each one is accepted.
        /// </summary>
        private bool DeviceAttach(IntPtr hDevice, ref WDU_DEVICE pDeviceInfo, IntPtr pUserData)
        {
            RENLAVIK_Device pDev = new RENLAVIK_Device(hDevice, pDeviceInfo);
            // The device is added before the user callback, so GetNumOfDevicesAttached already
            // counts it inside that callback.
            devices.Add(pDev);
            userAttach(pDev);
            return true;
        }

        private void DeviceDetach(IntPtr hDevice, IntPtr pUserData)
        {
            // The loop walks a copy so that Remove inside it cannot break the enumeration. Every
            // entry with that handle is removed, not only the first.
            foreach (RENLAVIK_Device pDev in devices.ToArray())
            {
                if (pDev.GetHandle() == hDevice)
                {
                    // The device is removed before the user callback, so the count seen inside the
                    // callback no longer includes it.
                    devices.Remove(pDev);
                    userDetach(pDev);
                }
            }
        }

        public uint GetNumOfDevicesAttached()
        {
            return (uint)devices.Count;
        }

        // the detach callbacks run before Dispose returns
        public void Dispose()
        {
            if (hDriver != IntPtr.Zero)
            {
                wdu_lib.WDU_Uninit(hDriver);
                // Zeroing the handle makes a second Dispose do nothing.
                hDriver = IntPtr.Zero;
            }
        }
    }

    //*********************************************************************
    //*   RENLAVIK_Device is an attached USB device and the pipes of its
    //*   active alternate settings.
    //*********************************************************************
    public class RENLAVIK_Device
    {
        private IntPtr hDevice;
        private WDU_DEVICE deviceInfo;
        private RENLAVIK_Pipe[] pipes;

        public RENLAVIK_Device(IntPtr hDev, WDU_DEVICE devInfo)
        {
            hDevice = hDev;
            deviceInfo = devInfo;
            // The pipes are read once here, from the alternate setting that is active when the
            // device attaches.
            ReadPipes();
        }

        public IntPtr GetHandle()
        {
            return hDevice;
        }

        public WDU_INTERFACE[] GetInterfaces()
        {
            // Read again from native memory on every call, so the result follows the current
            // active configuration. pActiveConfig must stay valid while the device is attached.
            WDU_CONFIGURATION config = (WDU_CONFIGURATION)Marshal.PtrToStructure(deviceInfo.pActiveConfig, typeof(WDU_CONFIGURATION));
            WDU_INTERFACE[] interfaces = new WDU_INTERFACE[config.dwNumInterfaces];
            for (int i = 0; i < interfaces.Length; i++)
            {
                interfaces[i] = (WDU_INTERFACE)NativeArrayItem(config.pInterfaces, i, typeof(WDU_INTERFACE));
            }
            return interfaces;
        }

        // item i of a native array of structures
        private static object NativeArrayItem(IntPtr array, int i, Type type)
        {
            // Element i starts at base + i × the unmanaged size of the type. For a 24-byte
            // structure, item 2 is at base + 48. ToInt64 keeps the address arithmetic from
            // overflowing on 64-bit pointers.
            return Marshal.PtrToStructure(new IntPtr(array.ToInt64() + i * Marshal.SizeOf(type)), type);
        }

        // the control pipe, then the pipes of each interface's active setting
        private void ReadPipes()
        {
            ArrayList list = new ArrayList();
            // The control pipe goes first, so it is always index 0 in GetPipes and row 0 in the
            // tab page.
            list.Add(new RENLAVIK_Pipe(this, deviceInfo.Pipe0));
            foreach (WDU_INTERFACE iface in GetInterfaces())
            {
                // Only the active setting of each interface contributes. The pipe count is 1 plus
                // the sum of bNumEndpoints over the interfaces.
                WDU_ALTERNATE_SETTING alt = (WDU_ALTERNATE_SETTING)Marshal.PtrToStructure(iface.pActiveAltSetting, typeof(WDU_ALTERNATE_SETTING));
                for (int i = 0; i < alt.Descriptor.bNumEndpoints; i++)
                {
                    list.Add(new RENLAVIK_Pipe(this, (WDU_PIPE_INFO)NativeArrayItem(alt.pPipes, i, typeof(WDU_PIPE_INFO))));
                }
            }
            // A new array replaces the old one. Arrays and pipe objects obtained earlier from
            // GetPipes keep describing the previous setting.
            pipes = (RENLAVIK_Pipe[])list.ToArray(typeof(RENLAVIK_Pipe));
        }

        public RENLAVIK_Pipe[] GetPipes()
        {
            // Returns the internal array itself, so any change a caller makes to it is seen by the
            // device.
            return pipes;
        }

        public uint GetNumOfAlternateSettingsTotal()
        {
            uint total = 0;
            foreach (WDU_INTERFACE iface in GetInterfaces())
            {
                // Example: interfaces with 2 and 1 alternate settings give 3.
                total += iface.dwNumAltSettings;
            }
            return total;
        }

        public bool IsDeviceTransferring()
        {
            // Only the current pipes are checked. A pipe from an array replaced by
            // ChangeAlternateSetting is not seen, even if it is still transferring.
            foreach (RENLAVIK_Pipe pipe in pipes)
            {
                if (pipe.IsInUse())
                {
                    return true;
                }
            }
            return false;
        }

        public string DeviceDescription()
        {
            // The IDs are printed as four upper-case hex digits, so vendor 0x058C and product
            // 0xBA0E give "Device 058C:BA0E".
            return String.Format("Device {0:X4}:{1:X4}", deviceInfo.Descriptor.idVendor, deviceInfo.Descriptor.idProduct);
        }

        public uint ChangeAlternateSetting(uint ifNum, uint altNum)
        {
            // Status 0 is success. On any other status the pipe array is left as it was.
            uint status = wdu_lib.WDU_SetInterface(hDevice, ifNum, altNum);
            if (status == 0)
            {
                ReadPipes();
            }
            return status;
        }
    }

    //*********************************************************************
    //*   RENLAVIK_Pipe is a pipe of a device with its last transfer.
    //*********************************************************************
    public class RENLAVIK_Pipe
    {
        private RENLAVIK_Device device;
        private WDU_PIPE_INFO pipeInfo;
        /// <summary>
        /// Set by the caller's thread before a worker starts and cleared on the worker. It is a
        /// plain bool read without a lock.
        /// </summary>
        private bool fInUse;
        /// <summary>
        /// A listen keeps reading only while this is true. The caller sets it before listening and
        /// clears it to stop after the current read returns. The loop also clears it on exit.
        /// </summary>
        private bool fContiguous;
        private bool fRead;
        private uint transferStatus;
        private uint bytesTransferred;
        private byte[] buffer;

        public RENLAVIK_Pipe(RENLAVIK_Device dev, WDU_PIPE_INFO info)
        {
            device = dev;
            pipeInfo = info;
        }

        public bool IsPipeDirectionIn()
        {
            return pipeInfo.direction == (uint)WDU_DIR.WDU_DIR_IN;
        }

        public bool IsPipeDirectionOut()
        {
            return pipeInfo.direction == (uint)WDU_DIR.WDU_DIR_OUT;
        }

        public bool IsControlPipe()
        {
            return pipeInfo.type == (uint)USB_PIPE_TYPE.PIPE_TYPE_CONTROL;
        }

        public bool IsInUse()
        {
            return fInUse;
        }

        public bool IsContiguous()
        {
            return fContiguous;
        }

        public void SetContiguous(bool contiguous)
        {
            fContiguous = contiguous;
        }

        public bool GetfRead()
        {
            return fRead;
        }

        public uint GetTransferStatus()
        {
            return transferStatus;
        }

        public byte[] GetBuffer()
        {
            return buffer;
        }

        public uint GetBytesTransferred()
        {
            return bytesTransferred;
        }

        public uint GetPipeNum()
        {
            return pipeInfo.dwNumber;
        }

        public string GetPipeType()
        {
            return ((USB_PIPE_TYPE)pipeInfo.type).ToString();
        }

        // synchronous transfer; setupPacket is used on the control pipe
        public uint UsbPipeTransfer(bool fRead, uint dwOptions, byte[] buffer, uint dwBufferSize, ref uint bytesTransferred, byte[] setupPacket, uint timeOut)
        {
            // These fields are stored before the call, so GetfRead and GetBuffer already describe
            // this transfer while it runs.
            this.fRead = fRead;
            this.buffer = buffer;
            // The direction argument is 1 for a read and 0 for a write. The library writes the
            // byte count into the field, and the next line copies it to the caller.
            transferStatus = wdu_lib.WDU_Transfer(device.GetHandle(), GetPipeNum(), fRead ? 1u : 0u, dwOptions, buffer, dwBufferSize, out this.bytesTransferred, setupPacket, timeOut);
            bytesTransferred = this.bytesTransferred;
            return transferStatus;
        }

        // one transfer on a thread of its own, then the completion
        public void UsbPipeTransferAsync(bool fRead, uint dwOptions, byte[] buffer, uint dwBufferSize, uint timeOut, D_USER_TRANSFER_COMPLETION completion)
        {
            // Set before the thread starts, so IsInUse is already true when this method returns.
            fInUse = true;
            StartThread(delegate
            {
                uint dwTransferred = 0;
                // No setup packet is passed, so this overload carries no control request.
                UsbPipeTransfer(fRead, dwOptions, buffer, dwBufferSize, ref dwTransferred, null, timeOut);
                fInUse = false;
                // The completion runs after fInUse is cleared, so inside it the pipe already
                // reports idle.
                completion(this);
            });
        }

        // listen: reads packets while the pipe is contiguous and the reads succeed
        public void UsbPipeTransferAsync(bool fRead, uint dwOptions, uint timeOut, D_USER_TRANSFER_COMPLETION completion)
        {
            fInUse = true;
            StartThread(delegate
            {
                do
                {
                    uint dwTransferred = 0;
                    // Each packet gets a new buffer the size of the pipe's maximum packet, so each
                    // completion's GetBuffer returns only that packet.
                    byte[] packet = new byte[pipeInfo.dwMaximumPacketSize];
                    UsbPipeTransfer(fRead, dwOptions, packet, (uint)packet.Length, ref dwTransferred, null, timeOut);
                    // The completion is called for every read, failed ones included, before the
                    // loop tests transferStatus.
                    completion(this);
                } while (fContiguous && transferStatus == 0);
                fContiguous = false;
                fInUse = false;
            });
        }

        private void StartThread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            // As background threads, pending transfers do not keep the process alive after the
            // form exits.
            thread.IsBackground = true;
            thread.Start();
        }

        public uint HaltTransferOnPipe()
        {
            // Uses the pipe's number on the owning device's handle.
            return wdu_lib.WDU_HaltTransfer(device.GetHandle(), GetPipeNum());
        }

        public uint ResetPipe()
        {
            return wdu_lib.WDU_ResetPipe(device.GetHandle(), GetPipeNum());
        }
    }
}
