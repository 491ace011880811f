/*
 * Tests the structure marshalers by building native blocks at fixed byte offsets, running a
 * marshaler in one direction and checking the managed fields or raw bytes on the other side. In
 * the scan and card-info tests the marshaler allocates the block and CleanUpNativeData frees it.
 * The DMA, device and plugin tests allocate with AllocHGlobal themselves and free the block after
 * reading. Handle and pointer fields sit in 4-byte slots throughout these layouts.
 */
using System;
using System.Runtime.InteropServices;
using Melratia.wdapi_dotnet;
using Xunit;

namespace Tests
{
    // The marshalers of Melratia.wdapi_dotnet over native blocks laid out as WinDriver fills them
    public unsafe class LibraryTests
    {
        [Fact]
        public void ScanResultReadsIdsAndSlotsPastTheWholeIdArray()
        {
            // Managed-to-native is used here only to get a block of the right size, and its
            // contents are overwritten below.
            MarshalScanResult marshaler = new MarshalScanResult();
            IntPtr p = marshaler.MarshalManagedToNative(new WDC_PCI_SCAN_RESULT());
            // The expected 2004 bytes are a 4-byte count, then 100 vendor and device id pairs of 8
            // bytes each, then 100 slots of bus, slot and function of 12 bytes each.
            Assert.Equal(4 + 100 * 8 + 100 * 12, marshaler.GetNativeDataSize());
            uint* n = (uint*)p;
            // Every word gets the 0xEEEEEEEE pattern first, so an entry read beyond the device
            // count would show that pattern instead of zero.
            for (int i = 0; i < marshaler.GetNativeDataSize() / 4; i++) n[i] = 0xEEEEEEEE;
            n[0] = 2;
            n[1] = 0x10B5; n[2] = 0x9054; n[3] = 0x1234; n[4] = 0x5678;
            // Slots begin after all 100 id pairs (1 + 200 words), not after the two filled ones,
            // and this is the offset the test name refers to.
            uint* slots = n + 1 + 200;
            // Words 3 to 5 are device 1's bus 2, slot 7 and function 1.
            slots[0] = 1; slots[1] = 4; slots[2] = 0; slots[3] = 2; slots[4] = 7; slots[5] = 1;
            WDC_PCI_SCAN_RESULT result = (WDC_PCI_SCAN_RESULT)marshaler.MarshalNativeToManaged(p);
            marshaler.CleanUpNativeData(p);
            Assert.Equal(2u, result.dwNumDevices);
            Assert.Equal(0x1234u, result.deviceId[1].dwVendorId);
            Assert.Equal(0x5678u, result.deviceId[1].dwDeviceId);
            Assert.Equal(2u, result.deviceSlot[1].dwBus);
            Assert.Equal(7u, result.deviceSlot[1].dwSlot);
            Assert.Equal(1u, result.deviceSlot[1].dwFunction);
            // Entry 2 is past the count of 2, so it stays zero even though its native words hold
            // the fill pattern.
            Assert.Equal(0u, result.deviceId[2].dwVendorId);
        }

        [Fact]
        public void CardInfoWritesSlotCountAndItemsAtTheirOffsets()
        {
            WD_PCI_CARD_INFO info = new WD_PCI_CARD_INFO();
            info.pciSlot.dwBus = 3; info.pciSlot.dwSlot = 5; info.pciSlot.dwFunction = 1;
            // The count the marshaler writes at offset 12 is dwItems, set here to match the length
            // of the Item array.
            info.Card.dwItems = 2;
            info.Card.Item = new WD_ITEMS[2];
            info.Card.Item[0].item = (uint)ITEM_TYPE.ITEM_MEMORY;
            info.Card.Item[0].I.Mem.dwPhysicalAddr = 0xFE000000;
            info.Card.Item[1].item = (uint)ITEM_TYPE.ITEM_IO;
            info.Card.Item[1].I.IO.dwAddr = 0xD000;
            MarshalDeviceInfo marshaler = new MarshalDeviceInfo();
            IntPtr p = marshaler.MarshalManagedToNative(info);
            // Bus, slot and function sit at offsets 0, 4 and 8, the item count at 12, and items
            // start at 16.
            Assert.Equal(3, Marshal.ReadInt32(p, 0));
            Assert.Equal(5, Marshal.ReadInt32(p, 4));
            Assert.Equal(1, Marshal.ReadInt32(p, 8));
            Assert.Equal(2, Marshal.ReadInt32(p, 12));
            Assert.Equal((int)ITEM_TYPE.ITEM_MEMORY, Marshal.ReadInt32(p, 16));
            // Each item is 40 bytes, with its type at +0 and its address at +16 for both the
            // memory and the I/O case, so item 1 starts at 56 and its I/O address is at 72.
            Assert.Equal(unchecked((int)0xFE000000), Marshal.ReadInt32(p, 16 + 16));
            Assert.Equal((int)ITEM_TYPE.ITEM_IO, Marshal.ReadInt32(p, 16 + 40));
            Assert.Equal(0xD000, Marshal.ReadInt32(p, 16 + 40 + 16));
            marshaler.CleanUpNativeData(p);
        }

        /// <summary>
        /// Both cases fill the same 256-entry page table with dwPages 3. Only DMA_LARGE_BUFFER
        /// limits the managed Page array to dwPages; otherwise all 256 entries come back.
        /// </summary>
        [Theory]
        [InlineData((uint)WD_DMA_OPTIONS.DMA_LARGE_BUFFER, 3)]
        [InlineData((uint)WD_DMA_OPTIONS.DMA_FROM_DEVICE, 256)]
        public void DmaReadsItsPageTable(uint options, int pages)
        {
            // The block is a 32-byte header of eight words, then 256 pages of 16 bytes each.
            IntPtr p = Marshal.AllocHGlobal(32 + 256 * 16);
            uint* d = (uint*)p;
            // Header words in order: DMA handle, user address, kernel address, byte count,
            // options, page count, card handle.
            d[0] = 9; d[1] = 0x4000; d[2] = 0x8000; d[3] = 0x3000; d[4] = options; d[5] = 3; d[6] = 11;
            WD_DMA_PAGE* page = (WD_DMA_PAGE*)(d + 8);
            for (int i = 0; i < 256; i++)
            {
                // Page i gets address 0x100000 × (i + 1) and byte count i. For 3 pages the last
                // entry (index 2) is 0x300000 with 2 bytes; for 256 pages it is 0x10000000 with
                // 255.
                page[i].pPhysicalAddr = 0x100000UL * (ulong)(i + 1);
                page[i].dwBytes = (uint)i;
            }
            WD_DMA dma = (WD_DMA)new MarshalWdDma().MarshalNativeToManaged(p);
            Marshal.FreeHGlobal(p);
            Assert.Equal(9u, dma.hDma);
            Assert.Equal(new IntPtr(0x4000), dma.pUserAddr);
            Assert.Equal(0x8000u, dma.pKernelAddr);
            Assert.Equal(0x3000u, dma.dwBytes);
            Assert.Equal(3u, dma.dwPages);
            Assert.Equal(11u, dma.hCard);
            Assert.Equal(pages, dma.Page.Length);
            Assert.Equal(0x100000UL * (ulong)pages, dma.Page[pages - 1].pPhysicalAddr);
            Assert.Equal((uint)(pages - 1), dma.Page[pages - 1].dwBytes);
        }

        [Fact]
        public void WdcDevicePassesTheHandleAndReadsFieldsAtTheirOffsets()
        {
            MarshalWdcDevice marshaler = new MarshalWdcDevice();
            WDC_DEVICE device = new WDC_DEVICE();
            device.hDev = new IntPtr(0x1234);
            // Managed-to-native returns the device's hDev as the pointer itself, with no block
            // allocated.
            Assert.Equal(new IntPtr(0x1234), marshaler.MarshalManagedToNative(device));
            // The block is zeroed so every field the readers touch is defined, apart from the four
            // values set below.
            IntPtr p = Marshal.AllocHGlobal(1116 + 128);
            for (int i = 0; i < 1116 + 128; i++) Marshal.WriteByte(p, i, 0);
            // The interrupt handle is at 992 and its options at 996; the hInt and hEvent pointers
            // are at 1040 and 1112.
            Marshal.WriteInt32(p, 992, 77);
            Marshal.WriteInt32(p, 996, (int)WD_INTERRUPT_OPTIONS.INTERRUPT_LEVEL_SENSITIVE);
            Marshal.WriteInt32(p, 1040, 0x5000);
            Marshal.WriteInt32(p, 1112, 0x6000);
            // MarshalDevWdInterrupt, MarshalDevhInt and MarshalDevhEvent each take the base
            // address of the device block, not the address of the field.
            WD_INTERRUPT interrupt = (WD_INTERRUPT)marshaler.MarshalDevWdInterrupt(p);
            Assert.Equal(77u, interrupt.hInterrupt);
            Assert.Equal((uint)WD_INTERRUPT_OPTIONS.INTERRUPT_LEVEL_SENSITIVE, interrupt.dwOptions);
            Assert.Equal(new IntPtr(0x5000), marshaler.MarshalDevhInt(p));
            Assert.Equal(new IntPtr(0x6000), marshaler.MarshalDevhEvent(p));
            Marshal.FreeHGlobal(p);
        }

        [Fact]
        public void KernelPluginReadsHandleAndNullNames()
        {
            // The four words are the plugin handle, the driver name pointer, the driver path
            // pointer and the open data pointer.
            IntPtr p = Marshal.AllocHGlobal(16);
            Marshal.WriteInt32(p, 0, 42);
            Marshal.WriteInt32(p, 4, 0);
            Marshal.WriteInt32(p, 8, 0);
            Marshal.WriteInt32(p, 12, 0x700);
            WD_KERNEL_PLUGIN plugin = (WD_KERNEL_PLUGIN)new MarshalWdKernelPlugin().MarshalNativeToManaged(p);
            Marshal.FreeHGlobal(p);
            Assert.Equal(42u, plugin.hKernelPlugIn);
            // Zero name pointers come back as null strings, not empty ones.
            Assert.Null(plugin.pcDriverName);
            Assert.Null(plugin.pcDriverPath);
            Assert.Equal(new IntPtr(0x700), plugin.pOpenData);
        }
    }
}
