/*
 * Sends a byte message to a configured host over a new TCP connection on each call and can wait
 * for one reply. Send checks HostIP and HostPort, connects with a bounded wait, and puts the
 * six-byte header from CreateHeader in front of the payload. It writes the result in one write and
 * then, if a reply is wanted, polls a VtolClientReader until a message arrives, the reader stops
 * or m_iTimeout passes. The socket field holds a connection only while a call runs and is closed
 * and nulled in finally. ReadHeader decodes the length layout that CreateHeader writes.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace VtolClientLib
{
    /// <summary>
    /// Connection Manager able to use TCP connections
    /// to send messages and receive responses from a socket level.
    /// It uses a Header to send some control information about the
    /// transactions, including the Host endpoint (IP/Port) address
    /// where the message will be send.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("VtolClientLib.VtolConnectionManager")]
    [Guid("ED293A95-D99C-49B3-8519-221FBEF0C586")]
    [ComVisible(true)]
    public class VtolConnectionManager : ConnectionManager
    {
        /// <summary>
        /// Milliseconds that Send waits for the TCP connect; it limits only the connect, while the
        /// reply wait is measured against m_iTimeout.
        /// </summary>
        private int m_iConnectionTimeout = 20000; // 20 seconds of timeout for connection.
        /// <summary>
        /// ReadBytes checks this before each read; when it is false, ReadBytes returns early and
        /// the unread tail of its array stays zero.
        /// </summary>
        protected bool m_bContinueReading = true;

        override public byte[] Send(byte[] aiTransaction)
        {
            return Send(aiTransaction, true);
        }


        /// <summary>
        /// Fills the first six bytes of aiTransaction: bytes 0 to 3 hold _iLength, low byte first,
        /// byte 4 is zero, and byte 5 is 1 when a reply is expected, otherwise 0. The length counts
        /// only the payload, so a 300-byte (0x12C) payload that expects a reply gets 2C 01 00 00 00
        /// 01.
        /// </summary>
        protected void CreateHeader(byte[] aiTransaction, int _iLength, bool _bResponse)
        {
            aiTransaction[0] = (byte)(_iLength & 0xff);
            aiTransaction[1] = (byte)((_iLength & 0xff00) >> 8);
            aiTransaction[2] = (byte)((_iLength & 0xff0000) >> 16);
            aiTransaction[3] = (byte)((_iLength & (long)0xff000000) >> 24);
            aiTransaction[4] = (byte)(0); // HOST_CODE
            aiTransaction[5] = (byte)(0);
            if (_bResponse)
            {
                aiTransaction[5] = (byte)(0x01); // RESERVED3.
            }
        }

        public int ConnectionTimeout
        {
            get { return m_iConnectionTimeout; }
            set { this.m_iConnectionTimeout = value; }
        }

        /// <summary>
        /// One Read may return fewer bytes than asked for, so this loops until _iLength bytes are
        /// in. A zero-byte read means the peer closed and throws EndOfStreamException, and a length
        /// of 0 returns an empty array.
        /// </summary>
        protected byte[] ReadBytes(BinaryReader _inputStream, int _iLength)
        {
            byte[] aiByte = new byte[_iLength];
            int iTotalRead = 0;

            while (iTotalRead < _iLength)
            {
                if (m_bContinueReading == false)
                    break;
                int iRead = _inputStream.Read(aiByte, iTotalRead, _iLength - iTotalRead);
                if (iRead == 0)
                    throw new EndOfStreamException();
                iTotalRead += iRead;
            }
            return aiByte;
        }

        /// <summary>
        /// Rebuilds the length from the first four bytes, low byte first; 2C 01 00 00 gives 300. A
        /// fourth byte of 0x80 or more gives a negative int.
        /// </summary>
        protected int ReadHeader(byte[] _aiByte)
        {
            int iTotalLength = (int)((_aiByte[0] & 0xff) +
                ((_aiByte[1] & 0xff) << 8) +
                ((_aiByte[2] & 0xff) << 16) +
                ((_aiByte[3] & 0xff) << 24));

            return (iTotalLength);
        }


        /// <summary>
        /// Each call opens its own connection and closes it before it returns or throws, whether or
        /// not a reply was requested.
        /// </summary>
        override public byte[] Send(byte[] aiTransaction, bool _bResponse)
        {
            if (HostIP == null || HostPort == 0)
            {
                throw new VtolClientException("Invalid Host Config");
            }

            IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Parse(HostIP), HostPort);
            socket = new Socket(AddressFamily.InterNetwork,
                     SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // A bounded WaitOne caps the connect time; if the socket is still not connected
                // when the wait ends, the attempt is reported as a timeout.
                IAsyncResult connResult = socket.BeginConnect(remoteEndPoint, null, null);
                connResult.AsyncWaitHandle.WaitOne(m_iConnectionTimeout, true);
                if (!socket.Connected)
                {
                    socket.Close();
                    throw new VtolClientException("Timeout Connection to Host");
                }
            }
            catch (SocketException e_Socket)
            {
                socket.Close();
                throw new VtolClientException(e_Socket.Message);
            }

            // Send the message now over the TCP socket.
            BinaryWriter outputStream = null;
            BinaryReader inputStream = null;
            try
            {
                NetworkStream theStream = new NetworkStream(socket);
                outputStream = new BinaryWriter(theStream);
                inputStream = new BinaryReader(theStream);

                // Header of Transaction Message
                int iLength = aiTransaction.Length;
                // The payload is copied in after the header and sent in one write, so a 300-byte
                // message goes out as 306 bytes.
                byte[] localTransaction = new byte[iLength + 6];
                CreateHeader(localTransaction, iLength, _bResponse);
                Array.Copy(aiTransaction, 0, localTransaction, 6, aiTransaction.Length);
                outputStream.Write(localTransaction); // send message
                outputStream.Flush();

                // With no reply requested the method returns null, and finally still closes the
                // streams and socket.
                if (_bResponse == false)
                {
                    return null;
                }

                // Asynchronous reader of responses.
                VtolClientReader reader = new VtolClientReader(inputStream);
                byte[] aiResponseMessage = null;
                long lTicks = System.Environment.TickCount;
                while (aiResponseMessage == null)
                {
                    aiResponseMessage = reader.GetResponseMessage();
                    // If the reader has stopped without a message, the wait ends at once instead
                    // of running until the timeout.
                    if (aiResponseMessage == null && !reader.IsContinueReading())
                    {
                        throw new VtolClientException("Error reading response from Host");
                    }
                    long lTicks1 = System.Environment.TickCount;
                    // Environment.TickCount counts milliseconds, so this compares the elapsed
                    // milliseconds since the send with m_iTimeout on every 100 ms pass.
                    if ((lTicks1 - lTicks) > m_iTimeout)
                    {
                        reader.setContinueReading(false);
                        reader = null;
                        throw new VtolClientException("Timeout Connection to Host");
                    }
                    Thread.Sleep(100);
                }
                return aiResponseMessage;
            }
            catch (VtolClientException e)
            {
                // This exception is rethrown with only its message, without the original stack;
                // any other exception is wrapped and kept as the inner exception.
                throw new VtolClientException(e.Message);
            }
            catch (Exception e)
            {
                throw new VtolClientException(e.Message, e);
            }
            finally
            {
                // Each close has its own try, so a failure, or a stream that was never created,
                // does not skip the closes after it.
                try
                {
                    inputStream.Close();
                }
                catch (Exception) { }
                try
                {
                    outputStream.Close();
                }
                catch (Exception) { }
                try
                {
                    socket.Close();
                }
                catch (Exception) { }
                socket = null;
            }
        }

         string hostIP = null;
        public string HostIP
        {
            get { return hostIP; }
            set { this.hostIP = value; }
        }

        int  hostPort = 0;

        public int HostPort
        {
            get { return hostPort; }
            set { this.hostPort = value; }
        }

        Socket socket = null;
    }
}
