/*
 * Declares callbacks an implementer provides: one takes received text; the others set or clear
 * busy and time-out states.
 */
namespace WpfBlePerTesterApp.CommonClasses
{
    interface CBT32RemoteControlInterface
    {
        void getCBT32Result(string receivedData);

        void setCBT32SerialPortBusy(bool isBUsy);

        void setTimeOut();

        void clearTimeOut();

        void clearCBT32Busy();

        void setCBT32Busy();
    }
}
