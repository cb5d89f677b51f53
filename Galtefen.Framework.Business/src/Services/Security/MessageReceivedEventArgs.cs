/*
 * Event data carrying an integer message id and an optional payload, packed into a new AppMessage
 * as its id and parm1.
 */
using System;

using Galtefen.Framework.Business.Services.Base;

namespace Galtefen.Framework.Business.Services.Security {
    public class MessageReceivedEventArgs : EventArgs {
        public AppMessage appMessage { get; set; }

        public MessageReceivedEventArgs(int messageId, object messageData) {
            appMessage = new AppMessage();
            appMessage.id = messageId;
            appMessage.parm1 = messageData;
        }
        /// <summary>
        /// Passes null data, so parm1 stays null.
        /// </summary>
        public MessageReceivedEventArgs(int messageId) : this(messageId, null) { }

    }
}
