/*
 * Names for function groups, held as static strings; because these are static fields rather than
 * constants, they can be reassigned at run time.
 */
namespace WpfBlePerTesterApp.CommonClasses
{
    public struct CBT32_FUNCTION_GROUP
    {
        public static string BASE = "BASE";
        public static string RF_NSig = "RF_NSig";
        public static string BLUETOOTH_Sig = "BLUETOOTH_Sig";
        public static string BLUETOOTH_NSig = "BLUETOOTH_NSig";
        public static string BLUETOOTH_LE = "BLUETOOTH_LE";
    }
}
