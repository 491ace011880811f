using System;

namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// Two 16-bit fields, 4 bytes in total.
	/// </summary>
	public struct WD_PCMCIA_ID {

		// PCMCIA manufacturer ID
		public UInt16 wManufacturerId;
		// PCMCIA card ID
		public UInt16 wCardId;
	}
}
