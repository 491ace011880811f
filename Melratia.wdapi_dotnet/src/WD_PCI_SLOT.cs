namespace Melratia.wdapi_dotnet {
	// A location on the PCI bus
	public struct WD_PCI_SLOT {

		// Native size in bytes
		public const int Size = 12;

		// PCI bus
		public uint dwBus;

		// Physical slot number on the PCI bus
		public uint dwSlot;

		// Logical function number of the PCI device
		public uint dwFunction;
	}
}
