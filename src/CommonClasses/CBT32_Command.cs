/*
 * Value type pairing a command id with up to three string parameters, in the same order that
 * executeCBT32Command takes them, so a command can be stored and sent later. Copies are
 * independent, and a default instance has null parameters.
 */
namespace WpfBlePerTesterApp.CommonClasses
{
    public struct CBT32_COMMAND
    {
        private CBT32_SCPI_ID _id;
        private string _param1;
        private string _param2;
        private string _param3;

        public CBT32_COMMAND( CBT32_SCPI_ID id, string p1, string p2, string p3)
        {
            _id = id;
            _param1 = p1;
            _param2 = p2;
            _param3 = p3;
        }

        public CBT32_SCPI_ID Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Param1
        {
            get { return _param1; }
            set { _param1 = value; }
        }

        public string Param2
        {
            get { return _param2; }
            set { _param2 = value; }
        }

        public string Param3
        {
            get { return _param3; }
            set { _param3 = value; }
        }
    }
}
