using System;

namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// String fields marshal to native text pointers. Field order must match the native layout.
	/// </summary>
	public struct WD_KERNEL_PLUGIN {

		// Kernel plugin driver handle
		public uint hKernelPlugIn;

		// Kernel plugin driver name
		public string pcDriverName;

		// Kernel plugin driver path
		public string pcDriverPath;

		// Kernel plugin driver open data
		public IntPtr pOpenData;
	}
}
