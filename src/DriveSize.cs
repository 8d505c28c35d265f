/*
 * Target unit for Common.GetChangeBiteForKB_MB_GB; Byte has no case there.
 */
namespace VDUpgrade
{
    public enum DriveSize
    {
        Byte = 1,
        KB = 2,
        MB = 3,
        GB = 4,
        TB = 5,
    }
}
