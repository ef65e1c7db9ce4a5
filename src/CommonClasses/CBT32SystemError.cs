/*
 * Keeps the last error code and message reported by the instrument, starting at 0 and "No Error",
 * and fills them by parsing a "code,message" reply.
 */
using System;
using System.Windows;
using IXRITOR.Solrenex.CommonClasses;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class CBT32SystemError
    {
        private int code;
        private string message;

        public int Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        public CBT32SystemError()
        {
            this.code = 0;
            this.Message = "No Error";
        }

        /// <summary>
        /// Expects exactly one comma: "12,Bad value" sets 12 and "Bad value". Text with no comma,
        /// more than one comma, or a non-integer code leaves both values unchanged, and the message
        /// part is stored as is, including any quotes or line end.
        /// </summary>
        public void parseCBT32SystemErrorCode(string returnedError)
        {
            string [] errs = returnedError.Split(new char[] { ',' });
            if (errs.Length != 2)
                return;

            int code;
            // if error code is invalud, return
            if (!int.TryParse(errs[0], out code))
                return;

            this.Code = code;
            this.Message = errs[1];
        }
    }
}
