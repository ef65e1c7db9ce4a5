/*
 * Names sub-states S0, S0_1, then S1 to S12; S0_1 takes value 1, so S1 is 2.
 */
namespace WpfBlePerTesterApp
{
    enum RXQ_SubState
    {
        S0,
        S0_1,
        S1,
        S2,
        S3,
        S4,
        S5,
        S6,
        S7,
        S8,
        S9,
        S10,
        S11,
        S12,
    }
}
