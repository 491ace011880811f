namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// uPadding keeps the struct at 4 bytes. Leave it unused.
	/// </summary>
	public struct WD_PCMCIA_SLOT {

		// Bus number
		public byte uBus;
		// Socket number
		public byte uSocket;
		// Function number
		public byte uFunction;
		// Reserved
		public byte uPadding;
	};
}
