/*
 * Defines the numeric codes passed to WinDriver. The interrupt, item, event-action and
 * event-option values are each a single bit, so they can be combined with bitwise OR. The scan and
 * transfer codes are plain values.
 */
namespace Melratia.wdapi_dotnet {
	// WinDriver interrupt attributes

	public enum WD_INTERRUPT_OPTIONS {
		INTERRUPT_LEVEL_SENSITIVE = 0x1,
		INTERRUPT_CMD_COPY = 0x2,
		INTERRUPT_CE_INT_ID = 0x4
	}

	// Options for an address range (I/O, memory)

	public enum WD_ITEM_OPTIONS {
		WD_ITEM_DO_NOT_MAP_KERNEL = 0x1,
		WD_ITEM_ALLOW_CACHE = 0x2,
	}

	// Options for the PCI scanning method

	public enum WD_PCI_SCAN_OPTIONS {
		WD_PCI_SCAN_DEFAULT = 0,
		WD_PCI_SCAN_BY_TOPOLOGY = 1
	}

	// WinDriver operations

	public enum WD_TRANSFER_CMD {
		CMD_NONE = 0,
		CMD_END = 1,
		CMD_MASK = 2,
		RP_BYTE = 10,
		RP_WORD = 11,
		RP_DWORD = 12,
		/// <summary>
		/// QWORD codes come after the other sizes, so RP_QWORD is 16, not 13, because 13 is
		/// WP_BYTE. The same holds at 26, 36 and 46, so a size's code cannot be found by adding an
		/// offset.
		/// </summary>
		RP_QWORD = 16,
		WP_BYTE = 13,
		WP_WORD = 14,
		WP_DWORD = 15,
		WP_QWORD = 17,
		RP_SBYTE = 20,
		RP_SWORD = 21,
		RP_SDWORD = 22,
		RP_SQWORD = 26,
		WP_SBYTE = 23,
		WP_SWORD = 24,
		WP_SDWORD = 25,
		WP_SQWORD = 27,
		RM_BYTE = 30,
		RM_WORD = 31,
		RM_DWORD = 32,
		RM_QWORD = 36,
		WM_BYTE = 33,
		WM_WORD = 34,
		WM_DWORD = 35,
		WM_QWORD = 37,
		RM_SBYTE = 40,
		RM_SWORD = 41,
		RM_SDWORD = 42,
		RM_SQWORD = 46,
		WM_SBYTE = 43,
		WM_SWORD = 44,
		WM_SDWORD = 45,
		WM_SQWORD = 47,
	}

	// WinDriver plug-and-play and power management events

	public enum WD_EVENT_ACTION {
		WD_INSERT = 0x00000001,
		WD_REMOVE = 0x00000002,
		WD_CPCI_REENUM = 0x00000008,
		WD_POWER_CHANGED_D1 = 0x00000020,
		WD_POWER_CHANGED_D2 = 0x00000040,
		WD_POWER_CHANGED_D3 = 0x00000080,
		/// <summary>
		/// D0 is listed last but has the lowest device-power bit, 0x10, below D1 to D3 at 0x20,
		/// 0x40 and 0x80.
		/// </summary>
		WD_POWER_CHANGED_D0 = 0x00000010,
		WD_POWER_SYSTEM_WORKING = 0x00000100,
		WD_POWER_SYSTEM_SLEEPING1 = 0x00000200,
		WD_POWER_SYSTEM_SLEEPING2 = 0x00000400,
		WD_POWER_SYSTEM_SLEEPING3 = 0x00000800,
		WD_POWER_SYSTEM_HIBERNATE = 0x00001000,
		WD_POWER_SYSTEM_SHUTDOWN = 0x00002000
	}

	// WinDriver event handling options

	public enum WD_EVENT_OPTION {
		WD_ACKNOWLEDGE = 0x00000001,
		WD_ACCEPT_CONTROL = 0x00000002
	}
}
