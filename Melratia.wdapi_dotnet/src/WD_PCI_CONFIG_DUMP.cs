using System;

namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// dwBytes bytes starting at dwOffset are read or written through pBuffer. pBuffer must hold at
	/// least dwBytes bytes.
	/// </summary>
	public struct WD_PCI_CONFIG_DUMP {

		// Input: The PCI slot the card resides on
		public WD_PCI_SLOT pciSlot;

		// Input for write; Output for read.
		// The buffer for read/write, needs to be of the number of
		// bytes to write (dwBytes)
		public IntPtr pBuffer;

		// The offset in the PCI configuration space to start at for read/write
		public uint dwOffset;

		// The number of bytes to read/write from/to pBuffer
		public uint dwBytes;

		// Is this PCI read operation? (TRUE for read, FALSE for write)
		public uint fIsRead;

		// Result code. WD_PCI_CONFIG_WRITTEN_SUCCESSFULLY, or
		// WD_PCI_CONFIG_READ_SUCCESSFULLY indicates success
		public uint dwResult;
	};
}
