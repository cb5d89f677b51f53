/*
 * Captures trace output: every Write or WriteLine call is kept as one message in a bounded
 * in-memory history and is passed at once to any subscribers of newTraceMessage, which receive the
 * text through NewTraceMsgEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galtefen.Framework.Application
{
    public class AppTraceListener : TraceListener
    {
        public event EventHandler<NewTraceMsgEventArgs> newTraceMessage;
        Queue<string> msgs = new Queue<string>(50);

        /// <summary>
        /// Each Write call is handled as a complete message by WriteLine; text is not collected
        /// into a partial line.
        /// </summary>
        public override void Write(string s)
            {
            WriteLine(s);
            }

        public override void WriteLine(string s)
            {
            // The queue keeps at most the fifty most recent messages.
            msgs.Enqueue(s);
            while (msgs.Count > 50)
                {
                msgs.Dequeue();
                }
            // The null check skips raising the event when nothing has subscribed, because invoking
            // a null delegate would throw.
            if (newTraceMessage != null)
                {
                newTraceMessage(this, new NewTraceMsgEventArgs(s));
                }
            }
        }

    public class NewTraceMsgEventArgs : EventArgs
        {
        public string message { get; set; }
        public NewTraceMsgEventArgs(string s)
            {
            message = s;
            }
        }
    }
