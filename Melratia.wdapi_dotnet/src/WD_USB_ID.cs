namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// dwProductId is the USB product ID.
	/// </summary>
	public struct WD_USB_ID {

		// USB vendor ID
		public uint dwVendorId;

		// USB device product ID
		public uint dwProductId;
	}
}
