using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet {
	[StructLayout(LayoutKind.Sequential)]
	public struct WD_TRANSFER {

		// Port for operation
		public uint dwPort;

		// Type of operation
		public uint cmdTrans;

		// Total number of bytes requested for operation
		public uint dwBytes;

		// Is auto-incrementation of the port(relevant for string transfers only)
		public uint fAutoinc;

		// Options for the transfer. Use combinations of the flags described above.
		// Valid only for write/read according to the WD_TRANSFER_CMD command.
		public uint dwOptions;

		/// <summary>
		/// Which member of Data is valid depends on cmdTrans.
		/// </summary>
		public DATA Data;

		/// <summary>
		/// All members overlap at offset 0. A BYTE, WORD, DWORD or QWORD command uses the member of
		/// matching width. String commands use pBuffer with dwBytes.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Pack = 8)]
		public struct DATA {

			// Byte read/write
			[FieldOffset(0)]
			public byte Byte;

			// Word read/write
			[FieldOffset(0)]
			public UInt16 Word;

			// Double word read/write
			[FieldOffset(0)]
			public uint Dword;

			// Quad word read/write
			[FieldOffset(0)]
			public UInt64 Qword;

			// A buffer for a string read/write
			[FieldOffset(0)]
			public IntPtr pBuffer;
		}
	}
}
