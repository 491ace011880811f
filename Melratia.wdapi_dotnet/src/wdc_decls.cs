using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    // Sizes and limits of the native WDC structures
    public class WDC_LIB_DECLS
    {
        public const int MAX_NUM_PCI_SCAN_RESULTS = 100;
        public const int WD_CARD_ITEMS = 20;
        public const int SIZE_OF_DWORD = 4;
        public const int SIZE_OF_WD_PCI_ID = 8;
        public const int SIZE_OF_WD_PCI_SLOT = 12;
        public const int SIZE_OF_WD_CARD_ITEMS = 40;
    }

    //base class of the WDC marshalers; each one overrides what it marshals
    public class WDC_CustomMarshaler : ICustomMarshaler
    {
        public virtual Object MarshalNativeToManaged(IntPtr pNativeData)
        {
            return null;
        }

        public virtual IntPtr MarshalManagedToNative(Object ManagedObj)
        {
            return IntPtr.Zero;
        }

        public virtual void CleanUpNativeData(IntPtr pNativeData)
        {
        }

        public virtual void CleanUpManagedData(Object ManagedObj)
        {
        }

        public virtual int GetNativeDataSize()
        {
            return 0;
        }
    }

    // Result of a PCI scan
    public class WDC_PCI_SCAN_RESULT
    {
        public uint dwNumDevices;
        public WD_PCI_ID[] deviceId = new WD_PCI_ID[WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS];
        public WD_PCI_SLOT[] deviceSlot = new WD_PCI_SLOT[WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS];
    }

    // Card resources
    public struct WD_CARD
    {
        public uint dwItems;
        public WD_ITEMS[] Item;
    }

    // Locked DMA buffer
    public struct WD_DMA
    {
        public uint hDma;
        public IntPtr pUserAddr;
        public uint pKernelAddr;
        public uint dwBytes;
        public uint dwOptions;
        public uint dwPages;
        public uint hCard;
        public WD_DMA_PAGE[] Page;
    }

    // Plug-and-play or power event
    public struct WD_EVENT
    {
    }

    #region Native layouts (read and written through pointers only)

    // count DWORD, then the whole ID array, then the whole slot array
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct WDC_PCI_SCAN_RESULT_N
    {
        public uint dwNumDevices;
        public fixed uint deviceId[WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS * WDC_LIB_DECLS.SIZE_OF_WD_PCI_ID / WDC_LIB_DECLS.SIZE_OF_DWORD];
        public fixed uint deviceSlot[WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS * WDC_LIB_DECLS.SIZE_OF_WD_PCI_SLOT / WDC_LIB_DECLS.SIZE_OF_DWORD];
    }

    // slot, then the item count DWORD, then the items back to back
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct WD_PCI_CARD_INFO_N
    {
        public WD_PCI_SLOT pciSlot;
        public uint dwItems;
        public fixed byte Item[WDC_LIB_DECLS.WD_CARD_ITEMS * WDC_LIB_DECLS.SIZE_OF_WD_CARD_ITEMS];
    }

    // seven DWORDs, one reserved DWORD, then the page table
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct WD_DMA_N
    {
        public uint hDma;
        public uint pUserAddr;
        public uint pKernelAddr;
        public uint dwBytes;
        public uint dwOptions;
        public uint dwPages;
        public uint hCard;
        public uint dwReserved;
        public fixed byte Page[256 * 16];
    }

    // handle, driver name, driver path and open data, 32-bit each
    [StructLayout(LayoutKind.Sequential)]
    internal struct WD_KERNEL_PLUGIN_N
    {
        public uint hKernelPlugIn;
        public uint pcDriverName;
        public uint pcDriverPath;
        public uint pOpenData;
    }

    // only the fields read at fixed offsets are named
    [StructLayout(LayoutKind.Explicit, Size = 1116)]
    internal struct WDC_DEVICE_N
    {
        [FieldOffset(992)]
        public uint Int;
        [FieldOffset(1040)]
        public uint hIntThread;
        [FieldOffset(1044)]
        public uint Event;
        [FieldOffset(1112)]
        public uint hEvent;
    }

    #endregion
}
