using System;

namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// dwResult is filled in on return. pData is passed through as a raw pointer.
	/// </summary>
	public struct WD_KERNEL_PLUGIN_CALL {

		// Kernel plugin driver handle
		public uint hKernelPlugIn;

		// Kernel plugin called function indication
		public uint dwMessage;

		// Pointer to the kernel plugin called function sent data
		public IntPtr pData;

		// Number returned from the kernel plugin called function
		public uint dwResult;
	}
}
