/*
 * Lays out one resource item for native calls: four uint fields in sequence, followed by the union
 * I.
 */
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet {
	[StructLayout(LayoutKind.Sequential)]
	public struct WD_ITEMS {

		public uint item;
		public uint fNotSharable;
		public uint dwContext;
		public uint dwOptions;

		public _I I;


		/// <summary>
		/// Every member starts at offset 0, so writing one member overwrites the others.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Pack = 8)]
		public struct _I {
			[FieldOffset(0)]
			public MEM Mem;

			[FieldOffset(0)]
			public I_O IO;

			[FieldOffset(0)]
			public INT Int;

			[FieldOffset(0)]
			public WD_BUS Bus;

			[FieldOffset(0)]
			public VAL Val;
		}
	}
}
