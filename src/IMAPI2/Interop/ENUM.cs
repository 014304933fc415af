/*
 * Holds the IMAPI2 enumerations used by the interop interfaces, such as the type of
 * IFileSystemImage.FileSystemsToCreate.
 */
namespace IMAPI2.Interop
{
  #region Enumerations


    /// <summary>
    /// The members have no explicit values, so they count up from 0: EmulationNone is 0 and
    /// EmulationHardDisk is 4.
    /// </summary>
    public enum EmulationType
    {
        EmulationNone,
        Emulation12MFloppy,
        Emulation144MFloppy,
        Emulation288MFloppy,
        EmulationHardDisk
    }

    /// <summary>
    /// Each member is a single bit, so any combination fits in one int; ISO9660 | Joliet | UDF
    /// gives 7.
    /// </summary>
    public enum FsiFileSystems
    {
        FsiFileSystemNone = 0x00000000,
        FsiFileSystemISO9660 = 0x00000001,
        FsiFileSystemJoliet = 0x00000002,
        FsiFileSystemUDF = 0x00000004,
        FsiFileSystemUnknown = 0x40000000
    }

    public enum FsiItemType
    {
        FsiItemNotFound,
        FsiItemDirectory,
        FsiItemFile
    }
  #endregion
}
