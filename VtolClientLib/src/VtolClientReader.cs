/*
 * Reads one length-prefixed response from a stream on a thread started by the constructor. Run
 * takes a six-byte header, builds the body length from its first four bytes and reads that many
 * bytes into aiResponseMessage. Callers poll that response through GetResponseMessage while
 * IsContinueReading stays true, and setContinueReading(false) lets the reading loop stop early.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace VtolClientLib
{
    /// <summary>
    /// * Esta clase implementa un thread para leer de forma asincronica el socket. 
    /// * Es independiente para saber si el response true para esperar contestacion.
    /// * Si se desea solo enviar una transaccion sin esperar contestacion se asigna
    /// * a continueReading un valor false
    /// </summary>
    [ComVisible(true)]
    [Guid("B4DF3584-AE94-4BA1-BF28-B38DE0973E57")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("VtolClientLib.VtolClientReader")]
    public class VtolClientReader
    {
        protected BinaryReader m_inputStream;
        protected Byte[] aiResponseMessage;
        protected bool m_bContinueReading = true;

        public VtolClientReader(BinaryReader inputStream)
        {
            m_inputStream = inputStream;

            ThreadStart ts = new ThreadStart(Run);
            Thread t = new Thread(ts);
            t.Start();
        }

        public Byte[] GetResponseMessage()
        {
            return aiResponseMessage;
        }

        public bool IsContinueReading()
        {
            return m_bContinueReading;
        }

        /// <summary>
        /// Loops because one Read may return fewer bytes than asked for. A false continue flag ends
        /// the loop early and returns the array partly filled with zeros.
        /// </summary>
        protected byte[] ReadBytes(BinaryReader inputStream, int _iLength)
        {
            byte[] aiByte = new byte[_iLength];
            int iTotalRead = 0;

            while (iTotalRead < _iLength)
            {
                if (m_bContinueReading == false)
                    break;
                int iRead = inputStream.Read(aiByte, iTotalRead, _iLength - iTotalRead);
                // A read of zero or fewer bytes means the stream closed before the expected length
                // arrived.
                if (iRead <= 0)
                    throw new EndOfStreamException();
                iTotalRead += iRead;
            }
            return aiByte;
        }

        protected int ReadHeader(byte[] _aiByte)
        {
            // Little-endian length from bytes 0 to 3, so header bytes 0x10, 0x02, 0x00, 0x00 give
            // 16 + 2×256 = 528.
            int iTotalLength = (int)((_aiByte[0] & 0xff) +
                ((_aiByte[1] & 0xff) << 8) +
                ((_aiByte[2] & 0xff) << 16) +
                ((_aiByte[3] & 0xff) << 24));

            return (iTotalLength);
        }

        public void Run()
        {
            // Any failure, such as a closed stream or a bad length, clears the continue flag and
            // leaves the response unassigned.
            try
            {
                byte[] aiResponseHeader = ReadBytes(m_inputStream, 6);
                int iTotalLength = ReadHeader(aiResponseHeader);

                aiResponseMessage = ReadBytes(m_inputStream, iTotalLength);
            }
            catch (Exception) { m_bContinueReading = false; }
        }

        public void setContinueReading(bool newContinueReading)
        {
            m_bContinueReading = newContinueReading;
        }

        public void setResponseMessage(Byte[] newResponseMessage)
        {
            aiResponseMessage = newResponseMessage;
        }
    }
}
