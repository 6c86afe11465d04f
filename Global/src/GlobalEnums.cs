/*
 * Plain enums with fixed values: BitValue maps Bit1 through Bit8 onto the single-bit masks 1 to
 * 128, with All as 255; the others name data format, file, installation, language, security and
 * user kinds.
 */
namespace Global
{
    internal enum BitValue
    {
        Zero = 0,
        Bit1 = 1,
        Bit2 = 2,
        Bit3 = 4,
        Bit4 = 8,
        Bit5 = 16,
        Bit6 = 32,
        Bit7 = 64,
        Bit8 = 128,
        All = 255,
    }

    public enum Dataformation
    {
        Dataformation_EKF = 2,
    }

    public enum FileType
    {
        FileType_MKF = 0,
        FileType_DKF = 1,
        FileType_EKF = 2,
        FileType_Unknown = 0xFF,
    }

    /// <summary>
    /// InstallationType, LanguageCode and UserType are backed by short rather than int.
    /// </summary>
    public enum InstallationType : short
    {
        Installation_Free = 0,
        Installation_Formal = 1,
    }

    public enum LanguageCode : short
    {
        none = 0,
        en = 1,
        en_US = 2,
        zh_TW = 3,
    }

    public enum Security
    {
        Security_true = 1,
        Security_false = 0,
    }

    public enum UserType : short
    {
        Engineer = 0,
        Manufacture = 1,
        Business = 2,
        Customer = 3,
        Repair = 4,
    }
}
