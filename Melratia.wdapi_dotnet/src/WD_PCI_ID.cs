namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// Both IDs are held in 32-bit fields.
	/// </summary>
	public struct WD_PCI_ID {

		// PCI vendor ID
		public uint dwVendorId;

		// PCI device ID
		public uint dwDeviceId;
	}
}
