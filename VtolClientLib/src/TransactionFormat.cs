using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    /// Defines how a <see cref="VtolClientLib.Message"/> is converted into an array
    /// of bytes and how an array of bytes is converted back into a Message.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("13E6B5ED-8FBC-4F7A-8E83-FB9BD0B06D9E")]
    [ComVisible(true)]
    [ProgId("VtolClientLib.TransactionFormat")]
    public abstract class TransactionFormat
    {
        public abstract byte[] Format(Message message);

        public abstract Message Parse(byte[] aiTransaction);

        public TransactionFormat()
        {
        }
    }
}
