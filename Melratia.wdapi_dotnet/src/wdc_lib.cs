using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Melratia.wdapi_dotnet
{
#region Marshal Classes

    //marshaling structure WDC_PCI_SCAN_RESULT
    public class MarshalScanResult : WDC_CustomMarshaler
    {
        private WDC_PCI_SCAN_RESULT scanResult;

        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalScanResult();
        }

        //converts from native to managed object.
        //requires access to unmanaged memory
        public override unsafe Object MarshalNativeToManaged(IntPtr pScanResult)
        {
            WDC_PCI_SCAN_RESULT_N* pResult = (WDC_PCI_SCAN_RESULT_N*)pScanResult.ToPointer();
            // The first DWORD of the native block is the device count; it is read as a signed int
            // and cast, so the bit pattern is kept unchanged.
            scanResult.dwNumDevices = (uint)(*(int*)(pResult));
            
            //copy 'WD_PCI_ID' items into scanResult structure
            for (uint i = 0; i < scanResult.dwNumDevices && i < WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS; ++i)
            {
                // Layout is the count DWORD followed by the full ID array, so ID i sits at
                // SIZE_OF_DWORD + i * sizeof(WD_PCI_ID).
                scanResult.deviceId[i] = *(WD_PCI_ID*)((byte*)pResult + WDC_LIB_DECLS.SIZE_OF_DWORD + ((int)i * sizeof(WD_PCI_ID)));
                // Slots start after the whole ID array, not after the filled IDs only, so the
                // offset always skips MAX_NUM_PCI_SCAN_RESULTS IDs.
                scanResult.deviceSlot[i] = *(WD_PCI_SLOT*)((byte*)pResult + WDC_LIB_DECLS.SIZE_OF_DWORD + WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS * WDC_LIB_DECLS.SIZE_OF_WD_PCI_ID + ((int)i * sizeof(WD_PCI_SLOT)));
            }

            return scanResult;
        }


        /// <summary>
        /// Only allocates a buffer of the native size for the native side to fill; no managed field
        /// is copied into it.
        /// </summary>
        public override IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            IntPtr pUnmanagedData;
            int iDataSize = GetNativeDataSize();
            // The buffer from AllocHGlobal is released in CleanUpNativeData with FreeHGlobal, and
            // the two calls must stay paired.
            pUnmanagedData = Marshal.AllocHGlobal(iDataSize);
            scanResult = ManagedObj as WDC_PCI_SCAN_RESULT;

            //WD_PCI_SCAN_RESULT is usually returned by WD_PCI_ScanDevices which fill all its fields

            return pUnmanagedData;
        }


        public override int GetNativeDataSize()
        {
            // Must match the offsets used when reading: one count DWORD, then
            // MAX_NUM_PCI_SCAN_RESULTS IDs, then the same number of slots.
            int iSize = WDC_LIB_DECLS.SIZE_OF_DWORD +
                (WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS * WDC_LIB_DECLS.SIZE_OF_WD_PCI_ID) +
                WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS * WDC_LIB_DECLS.SIZE_OF_WD_PCI_SLOT;
            return iSize;
        }

        //perform cleanup on native data
        public override void CleanUpNativeData(IntPtr pScanResult)
        {
            Marshal.FreeHGlobal(pScanResult);
        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {
            ManagedObj = this.scanResult;
        }
    }

    //marshaling structure WD_CARD
    public class MarshalWdCard : WDC_CustomMarshaler
    {
        private WD_CARD wdCard;

        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdCard();
        }
     
        public override IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            return IntPtr.Zero;
        }

        //Data size in bytes
        public override int GetNativeDataSize()
        {
            return 0;
        }

        //not in use
        public override void CleanUpNativeData(IntPtr pNativeData)
        {

        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {

        }
    }

    //marshaling structure WD_PCI_CARD_INFO
    public class MarshalDeviceInfo : WDC_CustomMarshaler
    {
        private WD_PCI_CARD_INFO wdCardInfo;

        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalDeviceInfo();
        }

        /// <summary>
        /// Builds the native card info by hand: the slot first, then the item count DWORD, then the
        /// items packed back to back.
        /// </summary>
        public override unsafe IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            uint i;
            IntPtr pWdCardInfo;

            IntPtr pUnmanagedCardReg;
            int iDataSize;
          
            //get the size and allocate memory for CardReg
            iDataSize = GetNativeDataSize();
            // Allocated with AllocHGlobal and released by CleanUpNativeData through FreeHGlobal.
            pUnmanagedCardReg = Marshal.AllocHGlobal(iDataSize);
            WD_PCI_CARD_INFO_N* wdCardInfoN  = (WD_PCI_CARD_INFO_N*)pUnmanagedCardReg.ToPointer();

            wdCardInfo = ManagedObj as WD_PCI_CARD_INFO;

            //copy PCI_SLOT of wdCardInfo() to wdCardInfoN
            *(WD_PCI_SLOT*)wdCardInfoN = wdCardInfo.pciSlot;

            // With no items, the count DWORD and the item area are left as AllocHGlobal returned
            // them, which is not zeroed.
            if (wdCardInfo.Card.dwItems > 0)
            {
            
             *((int*)((byte*)wdCardInfoN + WD_PCI_SLOT.Size)) = (int)wdCardInfo.Card.dwItems;
                // marshal the data in the Item  fields: 
                
                for (i = 0; i < wdCardInfo.Card.dwItems; i++)
                {
                    // Item i starts at WD_PCI_SLOT.Size + SIZE_OF_DWORD + i *
                    // SIZE_OF_WD_CARD_ITEMS, counted from the start of the block.
                    pWdCardInfo = new IntPtr((void*)((byte*)wdCardInfoN + WD_PCI_SLOT.Size + WDC_LIB_DECLS.SIZE_OF_DWORD +
                      (i * WDC_LIB_DECLS.SIZE_OF_WD_CARD_ITEMS)));

                    // fDeleteOld is false because the target is fresh unmanaged memory and holds
                    // no earlier structure to free.
                    Marshal.StructureToPtr(wdCardInfo.Card.Item[i], pWdCardInfo, false);
                }
            }
          
            return pUnmanagedCardReg;
        }

        //Data size in bytes
        public override int GetNativeDataSize()
        {
            // Fixed byte size of the native card info block; every item offset written above must
            // fall inside it.
            return 2808;
        }

        //perform cleanup on native data
        public override void CleanUpNativeData(IntPtr pNativeData)
        {
            Marshal.FreeHGlobal(pNativeData);
        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {
            ManagedObj = this.wdCardInfo;
        }
    }

    //marshaling structure WD_DMA
    public class MarshalWdDma : WDC_CustomMarshaler
    {
        private WD_DMA wdDma;

        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdDma();
        }

        //WdcDmaBufContigLock fills WD_DMA structure so this function will marshal native structure to managed structure
        public override unsafe Object MarshalNativeToManaged(IntPtr pNativeData)
        {
            WD_DMA_N* pUnmanagedDma = (WD_DMA_N*)pNativeData.ToPointer();
            // Fields are read as consecutive 4-byte values, so this layout assumes 32-bit pointers
            // and handles.
            wdDma.hDma = (uint)(*((int*)pUnmanagedDma));
            wdDma.pUserAddr = new IntPtr(*(int*)((byte*)pUnmanagedDma + WDC_LIB_DECLS.SIZE_OF_DWORD));
            wdDma.pKernelAddr = (uint)(*(int*)((byte*)pUnmanagedDma + (2 * WDC_LIB_DECLS.SIZE_OF_DWORD)));
            wdDma.dwBytes = (uint)(*(int*)((byte*)pUnmanagedDma + (3 * WDC_LIB_DECLS.SIZE_OF_DWORD)));
            wdDma.dwOptions = (uint)(*(int*)((byte*)pUnmanagedDma + (4 * WDC_LIB_DECLS.SIZE_OF_DWORD)));
            wdDma.dwPages = (uint)(*(int*)((byte*)pUnmanagedDma + (5 * WDC_LIB_DECLS.SIZE_OF_DWORD)));
            wdDma.hCard = (uint)(*(int*)((byte*)pUnmanagedDma + (6 * WDC_LIB_DECLS.SIZE_OF_DWORD)));

            uint UserPageTableSize; 
            // Only a large-buffer lock carries dwPages page entries; otherwise a fixed table of
            // 256 pages is read.
            if ((wdDma.dwOptions & (uint)WD_DMA_OPTIONS.DMA_LARGE_BUFFER) != 0)
                UserPageTableSize = wdDma.dwPages;
            else
                UserPageTableSize = 256;

            int size = (int)UserPageTableSize;
            // A new array is made unless Page already holds the 256 entries of the fixed table.
            if (size != 256 || wdDma.Page == null || wdDma.Page.Length != 256)
            {
                wdDma.Page = new WD_DMA_PAGE[size];
                wdDma.Page.Initialize(); 
            }

            // Page entries start eight DWORDs into the native struct, one DWORD past hCard.
            for (uint j = 0; j < UserPageTableSize; j++)
                wdDma.Page[j] = *(WD_DMA_PAGE*)((byte*)pUnmanagedDma + (8 * WDC_LIB_DECLS.SIZE_OF_DWORD) + ((int)j * sizeof(WD_DMA_PAGE)));

            return wdDma;
        }

        public override IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            return IntPtr.Zero;
        }

        //Data size in bytes
        public override int GetNativeDataSize()
        {
            return 0;
        }

        //not in use
        public override void CleanUpNativeData(IntPtr pNativeData)
        {

        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {

        }
    }

    //marshaling structure WD_CARD_REGISTER
    public class MarshalWdCardRegister : WDC_CustomMarshaler
    {
        private WD_CARD_REGISTER wdCardRegister;
 
        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdCardRegister();
        }

        public override IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            return IntPtr.Zero;
        }

        //Data size in bytes
        public override int GetNativeDataSize()
        {
            return 948;
        }

        //not in use
        public override void CleanUpNativeData(IntPtr pNativeData)
        {

        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {

        }
    }

    //marshaling structure WD_KERNEL_PLUGIN
    public class MarshalWdKernelPlugin : WDC_CustomMarshaler
    {
        private WD_KERNEL_PLUGIN wdKernelPlugin;
 
        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdKernelPlugin();
        }

        //one of the functions has WD_KERNEL_PLUGIN_ struct which we have to marshal to managed
        public override unsafe Object MarshalNativeToManaged(IntPtr pNativeData)
        {
            WD_KERNEL_PLUGIN_N* pUnmanagedKerPlugin = (WD_KERNEL_PLUGIN_N*)pNativeData.ToPointer();
            wdKernelPlugin.hKernelPlugIn = (uint)(*((int*)pUnmanagedKerPlugin));
            // The driver name and path are native pointers to ANSI strings, copied into managed
            // strings here.
            IntPtr pcDriverTmp = new IntPtr(*(int*)((byte*)pUnmanagedKerPlugin + WDC_LIB_DECLS.SIZE_OF_DWORD));
            wdKernelPlugin.pcDriverName = Marshal.PtrToStringAnsi(pcDriverTmp);
            IntPtr pcDriverPath = new IntPtr(*(int*)((byte*)pUnmanagedKerPlugin + 2 * WDC_LIB_DECLS.SIZE_OF_DWORD));
            wdKernelPlugin.pcDriverPath = Marshal.PtrToStringAnsi(pcDriverPath);
            IntPtr pOpen = new IntPtr(*(int*)((byte*)pUnmanagedKerPlugin + 3 * WDC_LIB_DECLS.SIZE_OF_DWORD));
            // pOpenData is kept as a raw pointer; nothing here reads or copies the data it points
            // to.
            wdKernelPlugin.pOpenData = pOpen;
            return wdKernelPlugin;
        }

        public override IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            return IntPtr.Zero;
        }

        //Data size in bytes
        public override int GetNativeDataSize()
        {
            return 0;
        }

        //not in use
        public override void CleanUpNativeData(IntPtr pNativeData)
        {

        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {

        }
    }

    //marshaling structure WD_EVENT
    public class MarshalWdEvent : WDC_CustomMarshaler
    {
        private WD_EVENT wdEvent;

        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdEvent();
        }

        public override IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            return IntPtr.Zero;
        }

        //Data size in bytes
        public override int GetNativeDataSize()
        {
            return 0;
        }

        //not in use
        public override void CleanUpNativeData(IntPtr pNativeData)
        {

        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {

        }
    }

    //marshal structure WDC_DEVICE - only the IntPtr for the device handle
    public class MarshalWdcDevice : WDC_CustomMarshaler 
    {
        private WDC_DEVICE wdcDevice;
        private MarshalWdCardRegister wdCardRegMarshaler;
        private MarshalWdKernelPlugin wdKerPlugMarshaler;
        private MarshalWdEvent wdEventMarshaler;

        public MarshalWdcDevice()
        {
            wdcDevice = new WDC_DEVICE();
            wdEventMarshaler = new MarshalWdEvent();
            wdCardRegMarshaler = new MarshalWdCardRegister();
            wdKerPlugMarshaler = new MarshalWdKernelPlugin();
        }

        //called by runtime
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdcDevice();
        }

        /// <summary>
        /// Only the native device handle is passed, so native code gets hDev and none of the
        /// managed fields.
        /// </summary>
        public override IntPtr MarshalManagedToNative(Object ManagedObj)
        { 
            wdcDevice = ManagedObj as WDC_DEVICE;
            return wdcDevice.hDev;
        }

        //Data size in bytes
        public override int GetNativeDataSize()
        {
            return 0;
        }

        //not in use
        public override void CleanUpNativeData(IntPtr pNativeData)
        {

        }

        //not in use
        public override void CleanUpManagedData(Object ManagedObj)
        {
            ManagedObj = this.wdcDevice;
        }

        #region get WdDevice fields directly

        //wrapper to marshal WD_EVENT from the WdDevice 
        public unsafe Object MarshalDevWdEvent(IntPtr pDev)
        {
            Object obj;
            IntPtr pWdEvent;
            WDC_DEVICE_N* pWdcDevice = (WDC_DEVICE_N*)pDev.ToPointer();
            // Fixed byte offset of the event field inside the native device struct; it must change
            // if that layout changes.
            pWdEvent = new IntPtr((void*)((byte*)pWdcDevice + 1044));
            obj = wdEventMarshaler.MarshalNativeToManaged(pWdEvent);
            return obj;
        }
        
        //wrapper to marshal WD_INTERRUPT from the WdDevice
        public unsafe Object MarshalDevWdInterrupt(IntPtr pDev)
        {
            Object obj;
            IntPtr pWd_Interrupt;
            WDC_DEVICE_N* pWdcDevice = (WDC_DEVICE_N*)pDev.ToPointer();
            // Fixed byte offset of the interrupt struct inside the native device struct.
            pWd_Interrupt = new IntPtr((void*)((byte*)pWdcDevice + 992));
            obj = Marshal.PtrToStructure(pWd_Interrupt, typeof(WD_INTERRUPT));
            return obj;
        }

        //wrapper to marshal Int field from the WdDevice
        public unsafe Object MarshalDevhInt(IntPtr pDev)
        {
            Object obj;
            IntPtr pIntPtr;
            WDC_DEVICE_N* pWdcDevice = (WDC_DEVICE_N*)pDev.ToPointer();
            // Reads the 4-byte value at this offset and wraps it as a pointer, so it assumes a
            // 32-bit layout.
            pIntPtr = new IntPtr(*(int*)((byte*)pWdcDevice + 1040));
            obj = pIntPtr;
            return obj;
        }
        
        //wrapper to marshal hEvent field from the WdDevice
        public unsafe Object MarshalDevhEvent(IntPtr pDev)
        {
            Object obj;
            IntPtr pEvent;
            WDC_DEVICE_N* pWdcDevice = (WDC_DEVICE_N*)pDev.ToPointer();
            // Reads the event handle stored at this fixed offset in the native device struct.
            pEvent = new IntPtr(*(int*)((byte*)pWdcDevice + 1112));
            obj = pEvent;
            return obj;
        }
        #endregion
    }

#endregion

    #region Enumerators

        // Address spaces command options (used in WDC_AddrSpaceIsActive)
        public enum WDC_ADDR_RW_OPTIONS
        {
            WDC_ADDR_RW_DEFAULT = 0x0, //Default options
            WDC_ADDR_RW_NO_AUTOINC = 0x4 //Disable auto-increment of the address with each read/write operation
        }

    // File status
    public enum EVENT_STATUS
    {
        EVENT_STATUS_OK = 0
    }

    // sleep options
    public enum WDC_SLEEP_OPTIONS
    {
        WDC_SLEEP_BUSY = 0x0, //Busy-wait (Microsecond resolution)
        WDC_SLEEP_NON_BUSY = 0x1 //Non-busy sleep (Millisecond resolution)
    }

    // direction
    public enum WDC_DIRECTION
    {
        WDC_WRITE = 0,
        WDC_READ = 0x1,
        WDC_READ_WRITE = 0x2
    }

    public enum ITEM_TYPE
    {
        ITEM_NONE = 0,
        ITEM_INTERRUPT = 1,
        ITEM_MEMORY = 2,
        ITEM_IO = 3,
        ITEM_BUS = 5
    }

    public enum USB_PIPE_TYPE
    {
        PIPE_TYPE_CONTROL,
        PIPE_TYPE_ISOCHRONOUS,
        PIPE_TYPE_BULK,
        PIPE_TYPE_INTERRUPT
    }

    public enum TRANSFER_OPTIONS
    {
        USB_ISOCH_FULL_PACKETS_ONLY = 0x20,
        USB_ABORT_PIPE = 0x40,
        USB_ISOCH_NOASAP = 0x80,
        USB_BULK_INT_URB_SIZE_OVERRIDE_128K = 0x100
    }

    public enum DEBUG_COMMAND
    {
        DEBUG_STATUS = 1,
        DEBUG_SET_FILTER = 2,
        DEBUG_SET_BUFFER = 3,
        DEBUG_CLEAR_BUFFER = 4,
        DEBUG_DUMP_SEC_ON = 5,
        DEBUG_DUMP_SEC_OFF = 6,
        KERNEL_DEBUGGER_ON = 7,
        KERNEL_DEBUGGER_OFF = 8
    }

    //debug level
    public enum DEBUG_LEVEL
    {
        D_OFF = 0,
        D_ERROR = 1,
        D_WARN = 2,
        D_INFO = 3,
        D_TRACE = 4
    }

    //debug section
    public enum DEBUG_SECTION
    {
        S_IO = 0x00000008,
        S_MEM = 0x00000010,
        S_INT = 0x00000020,
        S_PCI = 0x00000040,
        S_DMA = 0x00000080,
        S_MISC = 0x00000100,
        S_LICENSE = 0x00000200,
        S_ISAPNP = 0x00000400,
        S_PCMCIA = 0x00000800,
        S_PNP = 0x00001000,
        S_CARD_REG = 0x00002000,
        S_KER_DRV = 0x00004000,
        S_USB = 0x00008000,
        S_KER_PLUG = 0x00010000,
        S_EVENT = 0x00020000,
        /// <summary>
        /// -1 sets every bit, so it enables all sections, including ones not listed here.
        /// </summary>
        S_ALL = -1
    }

    // DMA options for the WDC_DMAContigBufLock() function
    public enum WD_DMA_OPTIONS
    {
        DMA_ALLOW_64BIT_ADDRESS = 0x00000080,
        /// <summary>
        /// Equals DMA_TO_DEVICE | DMA_FROM_DEVICE, which is 0x40 | 0x20.
        /// </summary>
        DMA_TO_FROM_DEVICE = 0x00000060,
        DMA_TO_DEVICE = 0x00000040,
        DMA_FROM_DEVICE = 0x00000020,
        DMA_KERNEL_ONLY_MAP = 0x00000010,
        DMA_ALLOW_CACHE = 0x00000008,
        DMA_LARGE_BUFFER = 0x00000004,
        DMA_KBUF_BELOW_16M = 0x00000002,
        DMA_KERNEL_BUFFER_ALLOC = 0x00000001,
        DMA_READ_FROM_DEVICE = DMA_FROM_DEVICE,
        DMA_WRITE_TO_DEVICE = DMA_TO_DEVICE,
        DMA_DIRECTION_MASK = DMA_TO_FROM_DEVICE /* Bitmask of all of the direction options above */
    };

    public enum WDC_ADDR_MODE
    {
        WDC_MODE_8 = 0x1,
        WDC_MODE_16 = 0x2,
        WDC_MODE_32 = 0x4,
        WDC_MODE_64 = 0x8
    }

    #endregion Enumerators

    // Interrupt handler callback
    public delegate void INT_HANDLER(IntPtr pData);

    // Event handler callback
    public delegate void EVENT_HANDLER_DOTNET(IntPtr pEvent, IntPtr pData);

    #region Structs

    // Device information struct
    public struct WD_BUS
    {
        public WD_BUS_TYPE dwBusType;
        public uint dwBusNum;
        public uint dwSlotFunc;
    };

    // WD_BUS_TYPE - Defines bus types
    public enum WD_BUS_TYPE
    {
        WD_BUS_UNKNOWN = 0,
        WD_BUS_ISA = 1,
        WD_BUS_EISA = 2,
        WD_BUS_PCI = 5,
        WD_BUS_PCMCIA = 8,
        /// <summary>
        /// A negative value, unlike the other bus types; keep the enum signed.
        /// </summary>
        WD_BUS_USB = -2
    }

    // Kernel mode debug message struct
    public struct WD_DEBUG
    {
        public uint dwCmd; // command (one of the WD_DEBUG DEBUG_COMMAND commands)
        public uint dwLevel; // debug level
        public uint dwSection; // debug section
        public uint dwLevelMessageBox; // debug level message box
        public uint dwBufferSize; // debug buffer size
    }

    public struct WD_DEBUG_DUMP
    {
        public string pcBuffer;
        public uint dwSize;
    }

    // WD_DMA_PAGE - Used to describe user space contiguous pages
    public struct WD_DMA_PAGE
    {
        public ulong pPhysicalAddr; // physical address of the page
        public uint dwBytes; // size of the page
    }

    public struct VAL
    {
        public uint dw1;
        public uint dw2;
        public uint dw3;
        public uint dw4;
        public uint dw5;
    };

    public struct MEM
    {
        public uint dwPhysicalAddr;
        public uint dwBytes;
        public uint dwTransAddr; // translated address handle or &user direct addr
        public uint dwUserDirectAddr;
        public uint dwCpuPhysicalAddr;
        public uint dwBar;
    };

    public struct I_O
    {
        public uint dwAddr;
        public uint dwBytes;
        public uint dwBar;
    };

    public struct INT
    {
        public uint dwInterrupt;
        public uint dwOptions;
        public uint hInterrupt;
    };

    public struct PCI
    {
        public WD_PCI_ID cardId;
        public WD_PCI_SLOT pciSlot;
    }

    public struct WDC_ADDR_DESC
    {
        /* Address space number.
         * Memory space: 0-WD_PCI_BARS (use WDC_BAR_NUMBER enumerator).
         * I/O space: 0-WD_PCI_CONFIG_SPACE (use WDC_BAR_NUMBER enumerator).*/
        public uint dwAddrSpace;
        public bool fIsMemory; // TRUE (1) - memory space; FALSE (0) - I/O space.
        public uint dwItemIndex;
        public uint dwBytes; // Space size in Bytes
        public uint kptAddr; // Base KPTR value (as returned from WDC_AddrSpaceSetup())
        public uint dwUserDirectMemAddr;
    };

    /// <summary>
    /// Both members share offset 0, so only the one that matches the device's bus is meaningful.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 8)]
    public unsafe struct WDC_ID_U
    {
        [FieldOffset(0)]
        public WD_PCI_ID pciId;
        [FieldOffset(0)]
        public WD_PCMCIA_ID pcmciaId;
    }

    /// <summary>
    /// Overlay of the PCI and PCMCIA slot layouts at offset 0; read the member for the actual bus.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 8)]
    public struct WDC_SLOT_U
    {
        [FieldOffset(0)]
        public WD_PCI_SLOT pciSlot;
        [FieldOffset(0)]
        public WD_PCMCIA_SLOT pcmciaSlot;
    }

    // Device information struct
    public class WDC_DEVICE
    {
        public WDC_ID_U id;
        public WDC_SLOT_U slot;

        public uint dwNumAddrSpaces;

        /// <summary>
        /// Holds dwNumAddrSpaces entries.
        /// </summary>
        public WDC_ADDR_DESC[] pAddrDesc; //Array containing the address spaces descriptions;

        public WD_CARD_REGISTER cardReg;
        public WD_KERNEL_PLUGIN kerPlug;
        public WD_INTERRUPT Int;
        public IntPtr hIntThread;

        public WD_EVENT Event;
        public IntPtr hEvent;

        /* Device kernel handle (equal to NULL for an unopened device). Use WDC_Open()
        * to open a device and retrieve the device's handle. Pass NULL to WDC_Close()
        * to close the device. Use WDC_Err() to verify device handle (for example, in
        * library macros). */
        public IntPtr hDev;

        /* Pointer to additional data allocated internally by the library functions,
        * such as WDC_Open() and WDC_Close() that may be used by the library functions.
        * Description header created and Destructor Routine*/
        protected internal IntPtr pWrapData;
    };

    // Card cleanup struct
    public struct WD_CARD_CLEANUP
    {
        public uint hCard;
        // IntPtr to WD_TRANSFER generic struct that specifies the transfer command(s)
        // to execute.  The structure may point to an array of 
        // WD_TRANSFER structures in order to execute multiple commands in one call.
        public IntPtr Cmd;
        public uint dwCmds;
        public uint dwOptions;
    };

    // WD_CARD_REGISTER - Used to register hardware - specification struct
    public struct WD_CARD_REGISTER
    {
        public WD_CARD Card;
        public uint fCheckLockOnly;
        public uint hCard;
        public uint dwOptions;
        public String cName;
        public String cDescription;
    }
    #endregion

}
