/*
 * Names paging steps from start through select, confirm and ready, plus error and END.
 */
namespace WpfBlePerTesterApp
{
    enum Paging_State
    {
        START,
        STOP,
        SELECT,
        CONFIRM,
        PAGEREADY,
        ERROR,
        END
    }
}
