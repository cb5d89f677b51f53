/*
 * Talks to an MX8xx form terminal over one TCP connection, with the caller's thread writing framed
 * commands and a background reader thread parsing every incoming frame and handing it to Dispatch.
 * The two threads share the reply slot, the awaited reply name, the event queue, the pending event
 * and the read error, all guarded by _sync. SendAndReceive records the name it expects before
 * sending, then waits on the monitor until Dispatch fills the slot, the reader fails or the
 * timeout passes. Frames nobody waits for become MxEvent objects that the caller polls with
 * HasEvents and GetNextEvent. Connect must come first, since Send throws without a stream.
 */
using Galtefen.Mx800NetInterface.Commands;
using Galtefen.Mx800NetInterface.Common;
using Galtefen.Mx800NetInterface.Controls;
using Galtefen.Mx800NetInterface.Events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Galtefen.Mx800NetInterface
{
    /// <summary>
    /// Drives an MX8xx form terminal over TCP. Each command goes out as STX, the command name, each
    /// parameter after an FS, then ETX. The terminal answers a command with a reply of the same name
    /// whose parameter 0 is the status ("0" is success). Card swipes (81), PIN entry (73.), signatures
    /// (S01) and form input (XEVT) arrive on their own and are queued as events; a signature's bytes
    /// follow in XDAT packets, whose header gives the byte count so the data may hold any byte.
    /// </summary>
    public class Mx800Interface : IDisposable
    {
        /// <summary>
        /// The value is cast to int and sent as parameter 0 of XSFM.
        /// </summary>
        public enum PresentationMode
        {
            BackNext = 0,
            TextInput = 1
        }

        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte FS = 0x1C;
        /// <summary>
        /// IsOk compares parameter 0 of a reply against this text.
        /// </summary>
        private const string StatusOk = "0";

        private TcpClient _client;
        private NetworkStream _stream;
        private Thread _readerThread;
        private readonly object _sync = new object();
        private readonly Queue<MxEvent> _events = new Queue<MxEvent>();
        /// <summary>
        /// An event whose NeedsDataPackets is true, collecting XDAT chunks until complete; only one
        /// can be pending, and a newer such event replaces it.
        /// </summary>
        private MxEvent _pendingEvent;
        /// <summary>
        /// Name of the command whose reply SendAndReceive is waiting for, or null when no call is
        /// waiting.
        /// </summary>
        private String _awaitedReply;
        private MxCommand _reply;
        /// <summary>
        /// Set once by the reader thread when it stops; from then on SendAndReceive, HasEvents and
        /// GetNextEvent throw an IOException wrapping it.
        /// </summary>
        private Exception _readError;

        /// <summary>
        /// Ten seconds unless the caller changes it.
        /// </summary>
        private int _responseTimeout = 10000;

        /// <summary>
        /// Milliseconds to wait for the reply to a command.
        /// </summary>
        public int ResponseTimeout
        {
            get { return _responseTimeout; }
            set { _responseTimeout = value; }
        }

        public void Connect(String ip, int port)
        {
            // A second Connect without Dispose in between throws here.
            if (_client != null) throw new InvalidOperationException("Already Connected");
            _client = new TcpClient();
            _client.Connect(ip, port);
            _stream = _client.GetStream();
            // A background thread, so it does not keep the process alive on exit.
            _readerThread = new Thread(ReadLoop) { IsBackground = true, Name = "Mx800Interface reader" };
            _readerThread.Start();
        }

        public DeviceInfo GetDeviceInfo()
        {
            // The status in parameter 0 is not checked here; the three fields are read from
            // parameters 1 to 3 as they are.
            MxCommand reply = SendAndReceive(new MxCommand("XGDI"));
            return new DeviceInfo
            {
                SerialNumber = reply.ParameterAsString(1),
                Model = reply.ParameterAsString(2),
                UnitId = reply.ParameterAsString(3)
            };
        }

        /// <summary>
        /// Clears the screen and any capture under way on the terminal, and drops queued events.
        /// </summary>
        public bool ResetTerminalState()
        {
            // Cleared under the lock so the reader cannot enqueue at the same moment; events that
            // arrive after this point but before the reply to 72 stay queued.
            lock (_sync)
            {
                _events.Clear();
                _pendingEvent = null;
            }
            return IsOk(SendAndReceive(new MxCommand("72")));
        }

        /// <summary>
        /// Loads a form stored on the terminal. With enableEvents the terminal reports input on the
        /// form's controls as XEVT events.
        /// </summary>
        public bool InitForm(String formName, bool enableEvents)
        {
            MxCommand cmd = new MxCommand("XIFM", formName);
            cmd.SetParameter(1, enableEvents);
            return IsOk(SendAndReceive(cmd));
        }

        public bool ShowForm(PresentationMode mode)
        {
            MxCommand cmd = new MxCommand("XSFM");
            cmd.SetParameter(0, (int)mode);
            return IsOk(SendAndReceive(cmd));
        }

        /// <summary>
        /// An index of -1 appends the item at the end of the list box.
        /// </summary>
        public bool AddListBoxItem(String controlId, int index, String text, bool selected)
        {
            MxCommand cmd = new MxCommand("XALI", controlId, index.ToString(), text);
            cmd.SetParameter(3, selected);
            return IsOk(SendAndReceive(cmd));
        }

        /// <summary>
        /// Creates a fresh wrapper on each call and sends nothing to the terminal.
        /// </summary>
        public MxControl Control(int id)
        {
            return new MxControl(id, this);
        }

        /// <summary>
        /// Asks for a card swipe; the swipe arrives later as an MxCardSwipeEvent.
        /// </summary>
        public void GetCardData(bool track1, bool track2, bool track3)
        {
            MxCommand cmd = new MxCommand("80");
            cmd.SetParameter(0, track1);
            cmd.SetParameter(1, track2);
            cmd.SetParameter(2, track3);
            // Uses Send rather than SendAndReceive, so this returns at once and whatever the
            // terminal sends back goes through Dispatch's event path.
            Send(cmd);
        }

        /// <summary>
        /// Asks for a PIN encrypted under DUKPT for the account; the result arrives later as an
        /// MxPinPadEvent.
        /// </summary>
        public void GetPinExUsingDUKPT(String account, int minLength, int maxLength, bool allowNullPin, String line1, String line2, String line3)
        {
            MxCommand cmd = new MxCommand("Z62", account, minLength.ToString(), maxLength.ToString());
            cmd.SetParameter(3, allowNullPin);
            // Null lines go out as empty fields, so parameters 4 to 6 are always present.
            cmd.SetParameter(4, line1 ?? "");
            cmd.SetParameter(5, line2 ?? "");
            cmd.SetParameter(6, line3 ?? "");
            Send(cmd);
        }

        public bool SetSigCapParams(int timeout, int timeoutAfterSigning, bool autoEnd)
        {
            MxCommand cmd = new MxCommand("S03");
            cmd.SetParameter(0, timeout);
            cmd.SetParameter(1, timeoutAfterSigning);
            cmd.SetParameter(2, autoEnd);
            return IsOk(SendAndReceive(cmd));
        }

        public bool SetSigCapBoxArea(int left, int top, int width, int height, bool border)
        {
            MxCommand cmd = new MxCommand("S04");
            cmd.SetParameter(0, left);
            cmd.SetParameter(1, top);
            cmd.SetParameter(2, width);
            cmd.SetParameter(3, height);
            cmd.SetParameter(4, border);
            return IsOk(SendAndReceive(cmd));
        }

        /// <summary>
        /// Starts signature capture; the signature arrives later as an MxSignatureCaptureEvent.
        /// </summary>
        public void GetSignatureData(String prompt)
        {
            // With a null prompt the command carries no parameter at all.
            MxCommand cmd = prompt == null ? new MxCommand("S00") : new MxCommand("S00", prompt);
            Send(cmd);
        }

        public bool HasEvents()
        {
            lock (_sync)
            {
                ThrowIfReadFailed();
                return _events.Count > 0;
            }
        }

        /// <summary>
        /// Returns null when no event is queued.
        /// </summary>
        public MxEvent GetNextEvent()
        {
            lock (_sync)
            {
                ThrowIfReadFailed();
                return _events.Count > 0 ? _events.Dequeue() : null;
            }
        }

        public String GetPropValue(int controlId, String name, String type)
        {
            MxCommand reply = SendAndReceive(new MxCommand("XGPV", controlId.ToString(), name, type));
            // A failing status becomes an exception here, and the typed getters below inherit that
            // behaviour.
            if (!IsOk(reply))
                throw new InvalidOperationException(String.Format("Control {0} has no property {1}", controlId, name));
            return reply.ParameterAsString(1);
        }

        public bool SetPropValue(int controlId, String name, String type, String value)
        {
            return IsOk(SendAndReceive(new MxCommand("XSPV", controlId.ToString(), name, type, value ?? "")));
        }

        public bool GetBoolPropValue(int controlId, String name)
        {
            // Any text other than "1" reads as false.
            return GetPropValue(controlId, name, "BOOL") == "1";
        }

        public void SetBoolPropValue(int controlId, String name, bool value)
        {
            SetPropValue(controlId, name, "BOOL", value ? "1" : "0");
        }

        public String GetStringPropValue(int controlId, String name)
        {
            return GetPropValue(controlId, name, "STRING");
        }

        public void SetStringPropValue(int controlId, String name, String value)
        {
            SetPropValue(controlId, name, "STRING", value);
        }

        public int GetShortPropValue(int controlId, String name)
        {
            // int.Parse throws FormatException if the terminal answers with non-numeric text.
            return int.Parse(GetPropValue(controlId, name, "SHORT"));
        }

        public void SetShortPropValue(int controlId, String name, int value)
        {
            SetPropValue(controlId, name, "SHORT", value.ToString());
        }

        public void Dispose()
        {
            if (_client != null)
            {
                // Closing the socket makes the reader's blocked read fail, which ends ReadLoop and
                // records _readError.
                _client.Close();
                _client = null;
                _stream = null;
            }
        }

        private static bool IsOk(MxCommand reply)
        {
            // A reply with no parameter 0 counts as failure rather than throwing.
            return reply.Parameters.ContainsKey(0) && reply.ParameterAsString(0) == StatusOk;
        }

        private void ThrowIfReadFailed()
        {
            if (_readError != null) throw new IOException("Terminal connection lost", _readError);
        }

        private void Send(MxCommand cmd)
        {
            if (_stream == null) throw new InvalidOperationException("Not Connected");
            // The whole frame is assembled in memory first so it reaches the stream in a single
            // Write.
            MemoryStream frame = new MemoryStream();
            frame.WriteByte(STX);
            byte[] name = Encoding.ASCII.GetBytes(cmd.Name);
            frame.Write(name, 0, name.Length);
            foreach (byte[] param in cmd.Parameters.Values)
            {
                frame.WriteByte(FS);
                frame.Write(param, 0, param.Length);
            }
            frame.WriteByte(ETX);
            byte[] bytes = frame.ToArray();
            _stream.Write(bytes, 0, bytes.Length);
        }

        private MxCommand SendAndReceive(MxCommand cmd)
        {
            lock (_sync)
            {
                ThrowIfReadFailed();
                // The awaited name is set before sending, so a reply that arrives before this
                // thread starts waiting is still matched by Dispatch.
                _awaitedReply = cmd.Name;
                _reply = null;
            }
            Send(cmd);
            lock (_sync)
            {
                DateTime until = DateTime.UtcNow.AddMilliseconds(ResponseTimeout);
                while (_reply == null)
                {
                    ThrowIfReadFailed();
                    // For example, with a 10000 ms timeout and 4000 ms already spent waiting, left
                    // is 6000 and the next wait is capped at that.
                    int left = (int)(until - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                    {
                        // Clearing the name means a reply that arrives late is no longer taken as
                        // a reply and goes down the event path instead.
                        _awaitedReply = null;
                        throw new TimeoutException("No reply from terminal to " + cmd.Name);
                    }
                    // Wait releases the lock while blocked; Dispatch or ReadLoop pulse it, and the
                    // loop rechecks the slot, the read error and the remaining time after every
                    // wake.
                    Monitor.Wait(_sync, left);
                }
                MxCommand reply = _reply;
                // Both fields are reset so the next call starts with an empty slot.
                _reply = null;
                _awaitedReply = null;
                return reply;
            }
        }

        private void ReadLoop()
        {
            try
            {
                // The local copy keeps the reader on the stream it started with, unaffected by
                // Dispose setting the field to null.
                NetworkStream stream = _stream;
                while (true)
                {
                    // The loop has no normal exit; only an exception from reading or dispatching
                    // ends it.
                    Dispatch(ReadFrame(stream));
                }
            }
            catch (Exception ex)
            {
                lock (_sync)
                {
                    _readError = ex;
                    // PulseAll wakes any SendAndReceive that is waiting, so it throws at once
                    // instead of waiting out its timeout.
                    Monitor.PulseAll(_sync);
                }
            }
        }

        /// <summary>
        /// Replies go to the waiting command, data packets to the event that needs them, and
        /// anything else through MxEvent.MxEventFromCommand into the queue. Unknown names are dropped.
        /// </summary>
        private void Dispatch(MxCommand cmd)
        {
            lock (_sync)
            {
                // Only the first frame with the awaited name fills the slot; another frame of the
                // same name arriving before the caller takes it goes on as an event.
                if (cmd.Name == _awaitedReply && _reply == null)
                {
                    _reply = cmd;
                    Monitor.PulseAll(_sync);
                    return;
                }
                MxDataPacket packet = cmd as MxDataPacket;
                if (packet != null)
                {
                    // Data packets that arrive while no event is pending are discarded.
                    if (_pendingEvent == null) return;
                    MxSignatureDataPacket chunk = new MxSignatureDataPacket { MoreIndicator = packet.MoreRecords, Data = packet.Data };
                    // While ProcessDataPacket returns true the event stays pending; once it
                    // returns false the event is moved to the queue.
                    if (!_pendingEvent.ProcessDataPacket(chunk))
                    {
                        _events.Enqueue(_pendingEvent);
                        _pendingEvent = null;
                    }
                    return;
                }
                MxEvent ev;
                try
                {
                    ev = MxEvent.MxEventFromCommand(cmd);
                }
                catch (ArgumentException)
                {
                    return;
                }
                if (ev.NeedsDataPackets)
                    _pendingEvent = ev;
                else
                    _events.Enqueue(ev);
            }
        }

        private static int ReadByte(Stream stream)
        {
            int b = stream.ReadByte();
            if (b < 0) throw new EndOfStreamException("Terminal closed the connection");
            return b;
        }

        private static MxCommand ReadFrame(Stream stream)
        {
            // Any bytes before STX are skipped, which resynchronizes the reader after noise or a
            // partial frame.
            while (ReadByte(stream) != STX) { }

            List<byte> field = new List<byte>();
            int b;
            while ((b = ReadByte(stream)) != FS && b != ETX) field.Add((byte)b);
            String name = Encoding.ASCII.GetString(field.ToArray());

            // An XDAT frame that ends at ETX with no FS falls through and is parsed as an ordinary
            // command with no parameters.
            if (name == "XDAT" && b == FS)
            {
                // Nine-byte header (more flag, byte count, sequence), then exactly that many bytes.
                MxDataPacket packet = new MxDataPacket();
                byte[] header = new byte[9];
                for (int i = 0; i < 9; i++) header[i] = (byte)ReadByte(stream);
                packet.SetParameter(0, header);
                // NumberOfBytes is taken from the nine header bytes just stored as parameter 0.
                byte[] data = new byte[packet.NumberOfBytes];
                // Reading an exact count means FS or ETX bytes inside the signature data are not
                // taken as separators.
                for (int i = 0; i < data.Length; i++) data[i] = (byte)ReadByte(stream);
                packet.Data = data;
                // Any bytes after the counted data are skipped up to the closing ETX.
                while (ReadByte(stream) != ETX) { }
                return packet;
            }

            MxCommand cmd = new MxCommand { Name = name };
            int idx = 0;
            // Each FS starts the next parameter, numbered from 0; for example, STX "XGPV" FS "0"
            // FS "abc" ETX gives name XGPV, parameter 0 "0" and parameter 1 "abc", and an FS right
            // before ETX adds an empty final parameter.
            while (b == FS)
            {
                field.Clear();
                while ((b = ReadByte(stream)) != FS && b != ETX) field.Add((byte)b);
                cmd.SetParameter(idx++, field.ToArray());
            }
            return cmd;
        }
    }
}
