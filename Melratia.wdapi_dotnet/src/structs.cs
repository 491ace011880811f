/*
 * Holds a PCI card's slot and resources, a delegate paired with a data pointer, the native
 * interrupt block, and the codes for interrupt wait results.
 */
using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet {
	public class WD_PCI_CARD_INFO {

		public WD_PCI_SLOT pciSlot;
		public WD_CARD Card;
	}

	/// <summary>
	/// Pack = 0 selects the platform's default packing.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0)]
	internal struct dotnet_ctx_t {

		internal EVENT_HANDLER_DOTNET func;
		internal IntPtr pData;
	}

	// this is the same structure as defined in windriver.h
	[StructLayout(LayoutKind.Sequential)]
	public struct WD_INTERRUPT {
		
		public uint hInterrupt;
		public uint dwOptions;
		public IntPtr Cmd;
		public uint dwCmds;
		public WD_KERNEL_PLUGIN_CALL kpCall;
		public uint fEnableOk;
		public uint dwCounter;
		public uint dwLost;
		public uint fStopped;
	}

	public enum WD_INTERRUPT_WAIT_RESULT {

		INTERRUPT_RECEIVED = 0,
		INTERRUPT_STOPPED = 1,
		INTERRUPT_INTERRUPTED = 2
	}
}
