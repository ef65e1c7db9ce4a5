/*
 * Checks the CBT32 SCPI command table and how a system error reply is parsed. The first test ties
 * each CBT32_SCPI_ID below NONE to one entry of CBT32_SCPI_ARRAY and to the same-named field of
 * CBT32_SCPI. The second feeds one CBT32SystemError a sequence of replies, and each step depends
 * on the state left by the one before.
 */
using System;
using System.Reflection;
using WpfBlePerTesterApp.CommonClasses;
using Xunit;

namespace WpfBlePerTesterApp.Tests
{
    public class CBT32CommandTests
    {
        [Fact]
        public void EachScpiIdSendsItsOwnCommandText()
        {
            // The array length must equal NONE's value, so NONE acts as the count and each id
            // before it indexes one command.
            Assert.Equal((int)CBT32_SCPI_ID.NONE, CBT32_SCPI.CBT32_SCPI_ARRAY.Length);

            Assert.Equal("*GTL\n", CBT32_SCPI.CBT32_SCPI_ARRAY[(int)CBT32_SCPI_ID.GTL_REQ]);
            Assert.Equal("*RST\n", CBT32_SCPI.CBT32_SCPI_ARRAY[(int)CBT32_SCPI_ID.RESET_CBT32_REQ]);
            Assert.Equal("FETC:RXQ:PER:STAT?\n", CBT32_SCPI.CBT32_SCPI_ARRAY[(int)CBT32_SCPI_ID.FETC_RXQ_PER_STAT_QUERY]);
            // The expected texts include their endings, a trailing newline or a trailing space, so
            // changing either breaks the match.
            Assert.Equal("CONF:MSIG:INQ:NOR ", CBT32_SCPI.CBT32_SCPI_ARRAY[(int)CBT32_SCPI_ID.CONF_MSIG_INQ_NOR_REQ]);
            Assert.Equal("CONF:RXQ:BER:TSET2:CONT:STAT ", CBT32_SCPI.CBT32_SCPI_ARRAY[(int)CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_CONT_STAT_REQ]);
            Assert.Equal("CALC:RXQ:BER:MATC:LIM?\n", CBT32_SCPI.CBT32_SCPI_ARRAY[(int)CBT32_SCPI_ID.CALC_RXQ_BER_MATC_LIM_QUERY]);

            // every id that names a command of the table finds that command at its index
            foreach (CBT32_SCPI_ID id in Enum.GetValues(typeof(CBT32_SCPI_ID)))
            {
                // Ids with no field of that name are skipped; GetValue(null) reads the field as
                // static.
                FieldInfo command = typeof(CBT32_SCPI).GetField(id.ToString());
                if (command != null)
                {
                    Assert.True(command.GetValue(null).Equals(CBT32_SCPI.CBT32_SCPI_ARRAY[(int)id]), id.ToString());
                }
            }
        }

        [Fact]
        public void SystemErrorIsTakenOnlyFromACodeAndMessageReply()
        {
            CBT32SystemError error = new CBT32SystemError();

            error.parseCBT32SystemErrorCode("-222,\"Data out of range\"");
            Assert.Equal(-222, error.Code);
            Assert.Equal("\"Data out of range\"", error.Message);

            // A reply without a comma, or with a non-numeric code as below, leaves the earlier
            // -222 and its message in place.
            error.parseCBT32SystemErrorCode("no comma here");
            Assert.Equal(-222, error.Code);
            Assert.Equal("\"Data out of range\"", error.Message);

            error.parseCBT32SystemErrorCode("ERR,\"Command error\"");
            Assert.Equal(-222, error.Code);
            Assert.Equal("\"Data out of range\"", error.Message);

            error.parseCBT32SystemErrorCode("0,\"No error\"");
            Assert.Equal(0, error.Code);
            Assert.Equal("\"No error\"", error.Message);
        }
    }
}
