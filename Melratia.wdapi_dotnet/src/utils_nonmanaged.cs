/*
 * Imports Stat2Str from wdapi900.dll, which maps a uint status to a native sbyte pointer that can
 * only be read in unsafe code.
 */
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet {
	// PInvoke for wdapi900.dll
	internal struct utils_nonmanaged {
		[DllImport("wdapi900.dll", EntryPoint = "Stat2Str")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.ForwardRef)]
		public static unsafe extern sbyte* Stat2Str(uint dwStatus);
	}
}
