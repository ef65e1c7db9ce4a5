/*
 * Names connection states, from paging through connect, disconnect and abort, ending with END.
 */
namespace WpfBlePerTesterApp
{
    enum Connect_State
    {
        PAGE,
        CONNECT,
        DISCONNECT,
        ABORT,
        END
    }
}
