/*
 * Names inquiry states: started, stopped by time-out or by user, and END.
 */
namespace WpfBlePerTesterApp
{
    enum Inquiry_State
    {
        START,
        STOP_TIME_OUT,
        STOP_BY_USER,
        END
    }
}
