/*
 * Declares constants and small records for hardware access: single-bit masks, result codes for PCI
 * configuration and PCMCIA attribute-space access, PCI base address register indices, byte offsets
 * of the standard PCI configuration header, PCMCIA size limits, and pairs that tie a device ID to
 * its slot or to a number.
 */
namespace Melratia.wdapi_dotnet
{
    // Bit masks
    public enum BITS : uint
    {
        /// <summary>
        /// Each BITn is 1 shifted left by n, so masks combine with OR, e.g. BIT3 | BIT5 = 0x28.
        /// </summary>
        BIT0 = 0x00000001,
        BIT1 = 0x00000002,
        BIT2 = 0x00000004,
        BIT3 = 0x00000008,
        BIT4 = 0x00000010,
        BIT5 = 0x00000020,
        BIT6 = 0x00000040,
        BIT7 = 0x00000080,
        BIT8 = 0x00000100,
        BIT9 = 0x00000200,
        BIT10 = 0x00000400,
        BIT11 = 0x00000800,
        BIT12 = 0x00001000,
        BIT13 = 0x00002000,
        BIT14 = 0x00004000,
        BIT15 = 0x00008000,
        BIT16 = 0x00010000,
        BIT17 = 0x00020000,
        BIT18 = 0x00040000,
        BIT19 = 0x00080000,
        BIT20 = 0x00100000,
        BIT21 = 0x00200000,
        BIT22 = 0x00400000,
        BIT23 = 0x00800000,
        BIT24 = 0x01000000,
        BIT25 = 0x02000000,
        BIT26 = 0x04000000,
        BIT27 = 0x08000000,
        BIT28 = 0x10000000,
        BIT29 = 0x20000000,
        BIT30 = 0x40000000,
        BIT31 = 0x80000000
    }

    // PCI configuration space access results
    public enum PCI_ACCESS_RESULT
    {
        /// <summary>
        /// Zero is success; the other codes tell a general error apart from a bad bus or a bad
        /// slot.
        /// </summary>
        PCI_ACCESS_OK = 0,
        PCI_ACCESS_ERROR = 1,
        PCI_BAD_BUS = 2,
        PCI_BAD_SLOT = 3
    }

    // PCI base address registers
    public enum PCI_BARS
    {
        AD_PCI_BAR0 = 0,
        AD_PCI_BAR1 = 1,
        AD_PCI_BAR2 = 2,
        AD_PCI_BAR3 = 3,
        AD_PCI_BAR4 = 4,
        AD_PCI_BAR5 = 5,
        /// <summary>
        /// AD_PCI_BARS is the count of BARs, not a BAR, so loops over BAR0 to BAR5 stop below it.
        /// </summary>
        AD_PCI_BARS = 6
    }

    // PCI configuration registers offsets
    public enum PCI_CFG_REG
    {
        /// <summary>
        /// Byte offsets into the PCI configuration header; BARs are 4 bytes apart, so BARn is at
        /// 0x10 + 4n, e.g. BAR5 at 0x24.
        /// </summary>
        PCI_VID = 0x00,
        PCI_DID = 0x02,
        PCI_CR = 0x04,
        PCI_SR = 0x06,
        PCI_REV = 0x08,
        PCI_CCR = 0x09,
        PCI_CCSC = 0x0A,
        PCI_CCBC = 0x0B,
        PCI_CLSR = 0x0C,
        PCI_LTR = 0x0D,
        PCI_HDR = 0x0E,
        PCI_BISTR = 0x0F,
        PCI_BAR0 = 0x10,
        PCI_BAR1 = 0x14,
        PCI_BAR2 = 0x18,
        PCI_BAR3 = 0x1C,
        PCI_BAR4 = 0x20,
        PCI_BAR5 = 0x24,
        PCI_CIS = 0x28,
        PCI_SVID = 0x2C,
        PCI_SDID = 0x2E,
        PCI_EROM = 0x30,
        PCI_CAP = 0x34,
        PCI_ILR = 0x3C,
        PCI_IPR = 0x3D,
        PCI_MGR = 0x3E,
        PCI_MLR = 0x3F
    }

    /// <summary>
    /// Pairs a PCMCIA card's identity with the slot it was found in.
    /// </summary>
    public struct PCMCIA
    {
        public WD_PCMCIA_ID deviceId;
        public WD_PCMCIA_SLOT slot;
    }

    // PCMCIA attribute space access results
    public enum PCMCIA_ACCESS_RESULT
    {
        PCMCIA_ACCESS_OK = 0,
        PCMCIA_BAD_SOCKET = 1,
        PCMCIA_BAD_OFFSET = 2,
        PCMCIA_ACCESS_ERROR = 3
    }

    /// <summary>
    /// These are counts and lengths, not flags, so they are not meant to be combined.
    /// </summary>
    public enum PCMCIA_OPTIONS
    {
        WD_PCMCIA_CARDS = 8,
        WD_PCMCIA_VERSION_LEN = 4,
        WD_PCMCIA_MANUFACTURER_LEN = 48,
        WD_PCMCIA_PRODUCTNAME_LEN = 48,
        WD_PCMCIA_MAX_SOCKET = 2,
        WD_PCMCIA_MAX_FUNCTION = 2
    }

    /// <summary>
    /// Pairs a USB device ID with a separate unique number.
    /// </summary>
    public struct USB
    {
        public WD_USB_ID deviceId;
        public uint dwUniqueID;
    }

}
