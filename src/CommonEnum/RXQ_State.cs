/*
 * Names top-level states from NONE to RXQ, which take the default values zero through five.
 */
namespace WpfBlePerTesterApp
{
    enum RXQ_State
    {
        NONE,
		SBY,
		INQ,
		PAG,
		CONN,
		RXQ,
    }
}
