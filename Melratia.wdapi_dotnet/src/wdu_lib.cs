using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    // USB general pipe handle
    using WDU_HANDLE = IntPtr;

    #region Enumerators

    // The definition of IN/OUT transfer direction
    public enum WDU_DIR
    {
        WDU_DIR_IN = 1,
        WDU_DIR_OUT = 2,
        WDU_DIR_IN_OUT = 3 // Both IN & OUT
    };

    public enum WDU_WAKEUP_OPTIONS
    {
        WDU_WAKEUP_ENABLE = 1, // Enable wakeup.
        WDU_WAKEUP_DISABLE = 2 // Disable wakeup.
    }

    // WDU functions' options
    public enum WDU_SELECTIVE_SUSPEND_OPTIONS
    {
        WDU_SELECTIVE_SUSPEND_SUBMIT = 0x1, //Trigger selective suspend
        WDU_SELECTIVE_SUSPEND_CANCEL = 0x2 //Cancel selective suspend request
    }
    #endregion Enumerators

    #region Structs
    /* USB functions */

    // Driver callbacks
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool D_WDU_ATTACH_CALLBACK(WDU_HANDLE hDevice, ref WDU_DEVICE pDeviceInfo, IntPtr pUserData);

    /// <summary>
    /// Called when a matching device is removed; receives the same handle that was given on attach.
    /// </summary>
    public delegate void D_WDU_DETACH_CALLBACK(WDU_HANDLE hDevice, IntPtr pUserData);

    /// <summary>
    /// Same one-byte return marshaling as the attach callback.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool D_WDU_POWER_CHANGE_CALLBACK(WDU_HANDLE hDevice, int dwPowerState, IntPtr pUserData);

    /// <summary>
    /// Sequential layout with default packing, so the 16-bit fields may be padded to even offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_DEVICE_DESCRIPTOR
    {
        public byte bLength;
        public byte bDescriptorType;
        public UInt16 bcdUSB;
        public byte bDeviceCls;
        public byte bDeviceSubCls;
        public byte bDeviceProtocol;
        public byte bMaxPacketSize0;
        public UInt16 idVendor;
        public UInt16 idProduct;
        public UInt16 bcdDevice;
        public byte iManufacturer;
        public byte iProduct;
        public byte iSerialNumber;
        public byte bNumConfigurations;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_PIPE_INFO
    {
        public uint dwNumber;
        public uint dwMaximumPacketSize;
        public uint type;
        public uint direction;
        public uint dwInterval;
    };

    // Pipe management and Properties:
    //The USB controller used DMA per pipe and may have (will have in future W2K versions) hardware limitations on its usage.
    //To allow as much sharing (two ways) of the URB resource and its hardware limitations
    //the WDU_OpenPipe service transfers a pipe number which is the descriptor index of this pipe
    //it also transfers the maximum transfer size (the maximum packet size of this pipe),  the pipe type
    //(Control IN/OUT, Bulk IN/OUT, Isochronous IN/OUT, Interrupt IN/Out) and its exact direction.
    //The control pipe (Endpoint 0) transfer size is taken from the device descriptor.
    // 3.2.7. WDU_PIPE_INFO
    // struct WDU_PIPE_INFO data structure definition.
    // This is an output structure (and not a pointer) used by the WDU_PipeOpen()
    // to transfer pipe information, including pipe number, maximum packet size and/or
    // maximum transfer size, type, direction and pooling interval.

    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_ENDPOINT_DESCRIPTOR
    {
        public byte bLength;
        public byte bDescriptorType;
        public byte bEndpointAddress;
        public byte bmAttributes;
        public UInt16 wMaxPacketSize;
        public byte bInterval;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_INTERFACE_DESCRIPTOR
    {
        public byte bLength;
        public byte bDescriptorType;
        public byte bInterfaceNumber;
        public byte bAlternateSetting;
        public byte bNumEndpoints;
        public byte bInterfaceCls;
        public byte bInterfaceSubCls;
        public byte bInterfaceProtocol;
        public byte iInterface;
    };

    // Structs to use with the WdDeviceGetDescriptor function
    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_CONFIGURATION_DESCRIPTOR
    {
        public byte bLength;
        public byte bDescriptorType;
        public UInt16 wTotalLength;
        public byte bNumInterfaces;
        public byte bConfigurationValue;
        public byte iConfiguration;
        public byte bmAttributes;
        public byte MaxPower;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_ALTERNATE_SETTING
    {
        public WDU_INTERFACE_DESCRIPTOR Descriptor;
        /// <summary>
        /// Points to Descriptor.bNumEndpoints native endpoint descriptors; the memory is not owned
        /// here.
        /// </summary>
        public IntPtr pEndpointDescriptors; // WDU_ENDPOINT_DESCRIPTOR*
        public IntPtr pPipes; // WDU_PIPE_INFO*
    }

    //WDU_INTERFACE
    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_INTERFACE
    {
        /// <summary>
        /// Points to dwNumAltSettings entries; pActiveAltSetting points to one of them.
        /// </summary>
        public IntPtr pAlternateSettings; // WDU_ALTERNATE_SETTING*
        public uint dwNumAltSettings;
        public IntPtr pActiveAltSetting; // WDU_ALTERNATE_SETTING*
    };

    //WDU_CONFIGURATION
    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_CONFIGURATION
    {
        public WDU_CONFIGURATION_DESCRIPTOR Descriptor;
        public uint dwNumInterfaces;
        /// <summary>
        /// Points to dwNumInterfaces native interface entries.
        /// </summary>
        public IntPtr pInterfaces; // WDU_INTERFACE*
    };

    //WDU_DEVICE
    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_DEVICE
    {
        public WDU_DEVICE_DESCRIPTOR Descriptor;
        /// <summary>
        /// Pipe 0 is the control pipe, and its packet size comes from the device descriptor.
        /// </summary>
        public WDU_PIPE_INFO Pipe0; // Pipe #0, used for enumeration commands and resets
        /// <summary>
        /// Points to an array of Descriptor.bNumConfigurations entries.
        /// </summary>
        public IntPtr pConfigs; // WDU_CONFIGURATION*
        public IntPtr pActiveConfig; //selected configuration
    };

    // Devices to match (0 matches any)
    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_MATCH_TABLE
    {
        public UInt16 wVendorId;
        public UInt16 wProductId;
    };

    // Callbacks of the driver and their user data
    [StructLayout(LayoutKind.Sequential)]
    public struct WDU_EVENT_TABLE
    {
        public D_WDU_ATTACH_CALLBACK pfDeviceAttach;
        public D_WDU_DETACH_CALLBACK pfDeviceDetach;
        public D_WDU_POWER_CHANGE_CALLBACK pfPowerChange;
        public IntPtr pUserData;
    };
    #endregion

    #region Functions
    // PInvoke for the USB functions of wdapi900.dll
    public class wdu_lib
    {
        [DllImport("wdapi900.dll", EntryPoint = "WDU_Init")]
        public static extern uint WDU_Init(out WDU_HANDLE phDriver, WDU_MATCH_TABLE[] pMatchTables, uint dwNumMatchTables, ref WDU_EVENT_TABLE pEventTable, string sDriverName, string sLicense);

        [DllImport("wdapi900.dll", EntryPoint = "WDU_Uninit")]
        public static extern void WDU_Uninit(WDU_HANDLE hDriver);

        [DllImport("wdapi900.dll", EntryPoint = "WDU_Transfer")]
        public static extern uint WDU_Transfer(WDU_HANDLE hDevice, uint dwPipeNum, uint fRead, uint dwOptions, byte[] pBuffer, uint dwBufferSize, out uint pdwBytesTransferred, byte[] pSetupPacket, uint dwTimeout);

        [DllImport("wdapi900.dll", EntryPoint = "WDU_HaltTransfer")]
        public static extern uint WDU_HaltTransfer(WDU_HANDLE hDevice, uint dwPipeNum);

        [DllImport("wdapi900.dll", EntryPoint = "WDU_ResetPipe")]
        public static extern uint WDU_ResetPipe(WDU_HANDLE hDevice, uint dwPipeNum);

        [DllImport("wdapi900.dll", EntryPoint = "WDU_SetInterface")]
        public static extern uint WDU_SetInterface(WDU_HANDLE hDevice, uint dwInterfaceNum, uint dwAlternateSetting);
    }
    #endregion
}
