// Example of Melratia.wdapi_dotnet: native blocks as WinDriver fills them, marshaled to managed
// structures and back.
using System;
using System.Runtime.InteropServices;
using Melratia.wdapi_dotnet;

/// <summary>
/// Builds three native blocks by hand, each laid out the way one of the library's marshalers reads
/// it, converts them to managed structures and prints them. The card-info part runs the other way:
/// it marshals a managed structure to native memory and reads fields back by byte offset. Each
/// block is released by whichever side allocated it.
/// </summary>
class MarshalExample
{
    static unsafe void Main()
    {
        // a PCI scan result: two devices
        MarshalScanResult scanMarshaler = new MarshalScanResult();
        // Marshaling an empty scan result yields a native block that CleanUpNativeData can release
        // later; its contents are then overwritten through raw pointers.
        IntPtr pScan = scanMarshaler.MarshalManagedToNative(new WDC_PCI_SCAN_RESULT());
        uint* p = (uint*)pScan;
        p[0] = 2;
        p[1] = 0x10B5; p[2] = 0x9054; p[3] = 0x1234; p[4] = 0x5678;
        // Slot entries start after the count DWORD and the whole ID array of
        // MAX_NUM_PCI_SCAN_RESULTS entries, not right after the two IDs written. Each slot here is
        // three DWORDs, printed as bus, slot and function.
        uint* slots = (uint*)((byte*)pScan + WDC_LIB_DECLS.SIZE_OF_DWORD + WDC_LIB_DECLS.MAX_NUM_PCI_SCAN_RESULTS * WDC_LIB_DECLS.SIZE_OF_WD_PCI_ID);
        slots[0] = 1; slots[1] = 4; slots[2] = 0; slots[3] = 2; slots[4] = 7; slots[5] = 1;
        WDC_PCI_SCAN_RESULT scan = (WDC_PCI_SCAN_RESULT)scanMarshaler.MarshalNativeToManaged(pScan);
        for (int i = 0; i < scan.dwNumDevices; i++)
        {
            Console.WriteLine("device {0}: {1:X4}:{2:X4} at bus {3} slot {4} function {5}", i, scan.deviceId[i].dwVendorId, scan.deviceId[i].dwDeviceId, scan.deviceSlot[i].dwBus, scan.deviceSlot[i].dwSlot, scan.deviceSlot[i].dwFunction);
        }
        scanMarshaler.CleanUpNativeData(pScan);

        // a card info: one memory item
        WD_PCI_CARD_INFO info = new WD_PCI_CARD_INFO();
        info.pciSlot.dwBus = 1; info.pciSlot.dwSlot = 4;
        info.Card.dwItems = 1;
        info.Card.Item = new WD_ITEMS[1];
        info.Card.Item[0].item = (uint)ITEM_TYPE.ITEM_MEMORY;
        info.Card.Item[0].I.Mem.dwPhysicalAddr = 0xFE000000; info.Card.Item[0].I.Mem.dwBytes = 0x1000;
        MarshalDeviceInfo infoMarshaler = new MarshalDeviceInfo();
        IntPtr pInfo = infoMarshaler.MarshalManagedToNative(info);
        // The item array follows the slot and the dwItems DWORD, so the first item is read at
        // WD_PCI_SLOT.Size plus one DWORD.
        WD_ITEMS item = (WD_ITEMS)Marshal.PtrToStructure(new IntPtr((byte*)pInfo + WD_PCI_SLOT.Size + WDC_LIB_DECLS.SIZE_OF_DWORD), typeof(WD_ITEMS));
        Console.WriteLine("card info: bus {0} slot {1}, {2} item(s), memory at {3:X8}, {4:X} bytes", Marshal.ReadInt32(pInfo), Marshal.ReadInt32(pInfo, 4), Marshal.ReadInt32(pInfo, WD_PCI_SLOT.Size), item.I.Mem.dwPhysicalAddr, item.I.Mem.dwBytes);
        infoMarshaler.CleanUpNativeData(pInfo);

        // a locked DMA buffer of two pages
        IntPtr pDma = Marshal.AllocHGlobal(32 + 256 * 16);
        uint* d = (uint*)pDma;
        d[0] = 9; d[1] = 0x4000; d[2] = 0x8000; d[3] = 0x2000; d[4] = (uint)WD_DMA_OPTIONS.DMA_LARGE_BUFFER; d[5] = 2; d[6] = 3;
        ((WD_DMA_PAGE*)(d + 8))[0].pPhysicalAddr = 0x10000; ((WD_DMA_PAGE*)(d + 8))[0].dwBytes = 0x1000;
        ((WD_DMA_PAGE*)(d + 8))[1].pPhysicalAddr = 0x30000; ((WD_DMA_PAGE*)(d + 8))[1].dwBytes = 0x1000;
        WD_DMA dma = (WD_DMA)new MarshalWdDma().MarshalNativeToManaged(pDma);
        Console.WriteLine("DMA {0}: {1:X} bytes in {2} pages", dma.hDma, dma.dwBytes, dma.dwPages);
        foreach (WD_DMA_PAGE page in dma.Page)
        {
            Console.WriteLine("  page at {0:X}, {1:X} bytes", page.pPhysicalAddr, page.dwBytes);
        }
        // Freed with FreeHGlobal rather than a marshaler's cleanup, because AllocHGlobal created
        // this block.
        Marshal.FreeHGlobal(pDma);
    }
}
