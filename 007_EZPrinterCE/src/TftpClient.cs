/*
 * Downloads one file from a TFTP server. ReceiveFile resolves the host to an IPv4 endpoint on the
 * caller's thread, stores the endpoint and the file names in fields, and starts a background
 * thread. That thread runs Receive, which sends a read request, writes each in-order DATA block to
 * the local file, acknowledges every block and maps errors and timeouts to a Status. The Status
 * then goes to the end-of-transfer delegate. The worker reads the fields that ReceiveFile set, so
 * they must stay unchanged until the delegate has run.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EZPrinterCE
{
    /// <summary>
    /// Fetches a file from a TFTP server (RFC 1350 read request, octet mode) on a thread of its
    /// own, then reports the result through the EndOfTransferDelegate, on the form's thread when a
    /// form is given.
    /// </summary>
    public class TftpClient
    {
        #region Enumerations
        /// <summary>
        /// Result handed to the delegate: FileNotFound and AccessViolation come from server error
        /// codes 1 and 2, Timeout when retries run out, LocalFileError from file exceptions.
        /// </summary>
        public enum Status
        {
            Success,
            FileNotFound,
            AccessViolation,
            ServerError,
            Timeout,
            LocalFileError
        }
        #endregion

        #region Fields
        const int Port = 69;
        /// <summary>
        /// Payload size of a full DATA packet; the receive buffer adds 4 bytes for the opcode and
        /// block number.
        /// </summary>
        const int BlockSize = 512;
        /// <summary>
        /// Each receive waits up to 2000 ms. The sixth timeout in a row fails the transfer, after 5
        /// resends.
        /// </summary>
        const int TimeoutMs = 2000;
        const int Retries = 5;

        const short OpRRQ = 1;
        const short OpDATA = 3;
        const short OpACK = 4;
        const short OpERROR = 5;

        protected static readonly Logger Log = Logger.GetLogger();

        private System.Windows.Forms.Form m_form;
        private EndOfTransferDelegate m_endOfTransfer;
        private IPEndPoint m_server;
        private string m_remoteFile;
        private string m_localFile;
        #endregion

        #region Constructors
        public TftpClient(System.Windows.Forms.Form form, EndOfTransferDelegate endOfTransfer)
        {
            m_form = form;
            m_endOfTransfer = endOfTransfer;
        }
        #endregion

        #region Transfer
        /// <summary>
        /// Starts fetching remoteFile from host into localFile. False when the host is not found;
        /// the transfer's result goes to the EndOfTransferDelegate.
        /// </summary>
        public bool ReceiveFile(string host, string remoteFile, string localFile)
        {
            try
            {
                IPAddress address;
                // A literal address is used as is; otherwise the first IPv4 address from DNS is
                // taken, because Receive opens an InterNetwork socket.
                if (!IPAddress.TryParse(host, out address))
                {
                    address = null;
                    foreach (IPAddress a in Dns.GetHostEntry(host).AddressList)
                    {
                        if (a.AddressFamily == AddressFamily.InterNetwork)
                        {
                            address = a;
                            break;
                        }
                    }
                    if (address == null)
                        return false;
                }
                m_server = new IPEndPoint(address, Port);
            }
            catch (Exception ex)
            {
                // A failed lookup returns false without starting the thread, so the delegate is
                // not called.
                Log.Error(String.Format("TftpClient.ReceiveFile({0}): {1}", host, ex.Message));
                return false;
            }

            m_remoteFile = remoteFile;
            m_localFile = localFile;
            Thread thread = new Thread(new ThreadStart(ReceiveThread));
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        private void ReceiveThread()
        {
            Status status = Receive();
            if (m_endOfTransfer == null)
                return;
            // BeginInvoke runs the delegate on the form's thread; without a form or handle it runs
            // on this worker thread. The second argument is always false.
            if ((m_form != null) && m_form.IsHandleCreated)
                m_form.BeginInvoke(m_endOfTransfer, new object[] { status, false, m_localFile });
            else
                m_endOfTransfer(status, false, m_localFile);
        }

        private Status Receive()
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            FileStream file = null;
            try
            {
                socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                socket.ReceiveTimeout = TimeoutMs;

                // RRQ: opcode, file name, 0, mode, 0; the server answers from a port of its own
                MemoryStream rrq = new MemoryStream();
                PutShort(rrq, OpRRQ);
                PutString(rrq, m_remoteFile);
                PutString(rrq, "octet");
                byte[] lastSent = rrq.ToArray();
                EndPoint lastTo = m_server;
                // Null until the first DATA arrives. The server replies from a new port, so later
                // packets from other endpoints are ignored and ACKs go to this endpoint rather
                // than port 69.
                EndPoint serverTid = null;

                ushort expected = 1;
                byte[] buf = new byte[4 + BlockSize];
                int tries = 0;
                socket.SendTo(lastSent, lastTo);
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int count;
                    try
                    {
                        count = socket.ReceiveFrom(buf, ref from);
                    }
                    catch (SocketException)
                    {
                        // timed out: send the last packet again
                        if (++tries > Retries)
                            return Status.Timeout;
                        socket.SendTo(lastSent, lastTo);
                        continue;
                    }
                    if ((serverTid != null) && !from.Equals(serverTid))
                        continue;
                    if (count < 4)
                        continue;

                    short op = GetShort(buf, 0);
                    if (op == OpERROR)
                    {
                        short code = GetShort(buf, 2);
                        // The message starts at byte 4; count - 5 drops its zero terminator, and
                        // Math.Max keeps a 4-byte packet from giving a negative length.
                        Log.Error(String.Format("TftpClient: {0} error {1} {2}", m_remoteFile, code, Encoding.ASCII.GetString(buf, 4, Math.Max(0, count - 5))));
                        if (code == 1)
                            return Status.FileNotFound;
                        if (code == 2)
                            return Status.AccessViolation;
                        return Status.ServerError;
                    }
                    if (op != OpDATA)
                        continue;

                    serverTid = from;
                    ushort block = (ushort)GetShort(buf, 2);
                    // A repeated block, resent after a lost ACK, is not written again but is
                    // acknowledged again. Expected wraps from 65535 to 0.
                    if (block == expected)
                    {
                        // The local file is created, or truncated, only when the first block
                        // arrives, so an error or timeout before that leaves it untouched.
                        if (file == null)
                            file = new FileStream(m_localFile, FileMode.Create, FileAccess.Write);
                        file.Write(buf, 4, count - 4);
                        expected++;
                    }
                    // Any DATA from the server restarts the retry count.
                    tries = 0;

                    MemoryStream ack = new MemoryStream();
                    PutShort(ack, OpACK);
                    PutShort(ack, (short)block);
                    lastSent = ack.ToArray();
                    lastTo = serverTid;
                    socket.SendTo(lastSent, lastTo);

                    // a block shorter than 512 bytes ends the transfer
                    if ((block == (ushort)(expected - 1)) && (count - 4 < BlockSize))
                        return Status.Success;
                }
            }
            catch (IOException ex)
            {
                Log.Error(String.Format("TftpClient: {0}: {1}", m_localFile, ex.Message));
                return Status.LocalFileError;
            }
            catch (UnauthorizedAccessException ex)
            {
                Log.Error(String.Format("TftpClient: {0}: {1}", m_localFile, ex.Message));
                return Status.LocalFileError;
            }
            catch (SocketException ex)
            {
                Log.Error(String.Format("TftpClient: {0}", ex.Message));
                return Status.ServerError;
            }
            finally
            {
                // Runs on every exit, including the returns inside the loop.
                if (file != null)
                    file.Close();
                socket.Close();
            }
        }
        #endregion

        #region Packets
        // TFTP numbers are in network byte order
        private static void PutShort(Stream s, short value)
        {
            // High byte first: 4 is written as 0x00, 0x04.
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        private static void PutString(Stream s, string value)
        {
            // Writes the name or mode as ASCII followed by the zero byte that ends each string in
            // a request.
            byte[] b = Encoding.ASCII.GetBytes(value);
            s.Write(b, 0, b.Length);
            s.WriteByte(0);
        }

        private static short GetShort(byte[] buf, int offset)
        {
            // Values above 32767 come back negative. Bytes 0x80 0x01 give -32767, which the ushort
            // cast in Receive turns back into block 32769.
            return (short)((buf[offset] << 8) | buf[offset + 1]);
        }
        #endregion
    }
}
