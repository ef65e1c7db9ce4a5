/*
 * Checks the fixed mappings of TestModeParameters and the display text of DTMFlowItem: payload
 * length and poll period per packet type, the default generator frequency and unit, and the labels
 * built from direction and issuer.
 */
using WpfBlePerTesterApp.CommonClasses;
using Xunit;

namespace WpfBlePerTesterApp.Tests
{
    public class TestModeParametersTests
    {
        /// <summary>
        /// Poll period is 2 for DH1, E21P and E31P, 4 for the types ending in 3 and 6 for those
        /// ending in 5, while each type has its own payload length.
        /// </summary>
        [Theory]
        [InlineData(SLAVE_PACKET_TYPE.DH1, 27, 2)]
        [InlineData(SLAVE_PACKET_TYPE.DH3, 183, 4)]
        [InlineData(SLAVE_PACKET_TYPE.DH5, 339, 6)]
        [InlineData(SLAVE_PACKET_TYPE.E21P, 54, 2)]
        [InlineData(SLAVE_PACKET_TYPE.E23P, 367, 4)]
        [InlineData(SLAVE_PACKET_TYPE.E25P, 679, 6)]
        [InlineData(SLAVE_PACKET_TYPE.E31P, 83, 2)]
        [InlineData(SLAVE_PACKET_TYPE.E33P, 552, 4)]
        [InlineData(SLAVE_PACKET_TYPE.E35P, 1021, 6)]
        public void PacketTypeGivesItsPayloadLengthAndPollPeriod(SLAVE_PACKET_TYPE type, int payloadLength, int pollPeriod)
        {
            Assert.Equal(payloadLength, TestModeParameters.getPayloadLength(type));
            Assert.Equal(pollPeriod, TestModeParameters.getPollPeriod(type));
        }

        [Fact]
        public void DefaultGeneratorFrequencyIsInTheBandInMegahertz()
        {
            TestModeParameters tp = new TestModeParameters();

            Assert.Equal(FREQUENCY_UNIT.MHZ, tp.BLE_RXQ_RFFreqUnit);
            // InRange is inclusive, so 2402 and 2480 themselves pass.
            Assert.InRange(tp.BLE_RXQ_RFFrequency, 2402, 2480);
        }

        [Fact]
        public void FlowItemLabelsTheDirectionAndTheIssuer()
        {
            DTMFlowItem sent = new DTMFlowItem("t", ISSUER_ID.TESTER, MESSAGE_DIRECTION.INITIATING, "*IDN? ");
            DTMFlowItem received = new DTMFlowItem("t", ISSUER_ID.EUT, MESSAGE_DIRECTION.RESPONDING, "OK");
            DTMFlowItem notice = new DTMFlowItem("t", ISSUER_ID.TESTER, MESSAGE_DIRECTION.NONE, "Open port");

            // INITIATING maps to "Tx ->" and RESPONDING to "Rx <-"; the issuer shows as its enum
            // name and the message keeps its trailing space.
            Assert.Equal("Tx ->", sent.direction);
            Assert.Equal("TESTER", sent.issuer);
            Assert.Equal("*IDN? ", sent.message);
            Assert.Equal("Rx <-", received.direction);
            Assert.Equal("EUT", received.issuer);
            // NONE gives an empty label, not null.
            Assert.Equal("", notice.direction);
        }
    }
}
