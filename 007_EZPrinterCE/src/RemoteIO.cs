/*
 * Keeps one TCP connection to a printer service: it sends queued commands and turns incoming
 * network data into Command objects. Start parses the address, which may end in "/printerId",
 * resolves the host and connects to the fixed port. It then starts a receiver thread and a send
 * thread and queues a CmdNoOp. Send puts commands on the high-priority queue, and the send thread
 * wraps each one with EZPDatastore.CmdWrapper before writing it. The receiver thread reads a
 * header, checks it and reads the rest of the message. It then parses a Command and either puts it
 * on a mutex-guarded queue or posts ReceivedCmdEvent to the form. Stop clears m_Running, which
 * both threads poll, and failures clear m_attemptConnect so that Start does nothing until it is
 * set again.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.IO;
using EZPrinterCE;

namespace EZPrinterCE
{
  public class RemoteIO
  {
    const string DefaultAddress = "127.0.0.1";
    /// <summary>
    /// Every connection uses this port; any port text inside the address string is not parsed out.
    /// </summary>
    const int DefaultPort = 65259;
    /// <summary>
    /// Size of the receive buffer and of each outgoing wrapper buffer, so a message whose stated
    /// length is BufferSize or more is never read as a body.
    /// </summary>
    const int BufferSize = 1024;
    Socket m_Socket;
    string m_Address;
    /// <summary>
    /// Gates Start. Socket failures and remote disconnects clear it. The constructor,
    /// AttemptConnect and a successfully resolved Address set it again.
    /// </summary>
    bool m_attemptConnect;
    Thread m_receiverThread;
    Thread m_sendThread;
    Queue m_sendQueue;
    Queue m_sendQueueHighPriority;
    AutoResetEvent m_Event = new AutoResetEvent(false);
    /// <summary>
    /// Shared by the receiver and send threads; both loops end once it is false.
    /// </summary>
    bool m_Running;
    /// <summary>
    /// Only the receiver thread reads into this buffer.
    /// </summary>
    byte[] m_recBuf;
    System.Windows.Forms.Form m_Control;
    Command m_LastCommandReceived;
    System.Version m_version;
    int m_protocolVersion;
    /// <summary>
    /// PHC id stamped on outgoing commands whose own PhcID is -1.
    /// </summary>
    int m_currentPHC;
    // When using the receive queue, and reading out the commands on
    // another thread for instance, the CmdQuery responses may end
    // up being delayed on the queue. Allow users of this class to
    // turn the queue off.
    bool m_useReceiveQueue;
    /// <summary>
    /// The receiver thread adds to this queue while clients remove from it on other threads, so
    /// every access goes through m_receiveQueueMutex.
    /// </summary>
    Queue m_receiveQueue = new Queue();
    System.Threading.Mutex m_receiveQueueMutex = new System.Threading.Mutex();

    protected static readonly Logger Log = Logger.GetLogger();

    /// <summary>
    /// Reads the version and protocol version from a new EZPDatastore(false) and stamps them into
    /// every outgoing wrapper. Both send queues are Queue.Synchronized because callers enqueue on
    /// any thread while the send thread dequeues. A DNS failure here is only logged, and the
    /// constructor does not connect.
    /// </summary>
    public RemoteIO(System.Windows.Forms.Form ctrl, bool useReceiveQueue)
    {
      this.m_useReceiveQueue = useReceiveQueue;
      m_Control = ctrl;
      m_Address = DefaultAddress;
      this.m_attemptConnect = true;
      m_recBuf = new byte[BufferSize];
      this.m_sendQueue = System.Collections.Queue.Synchronized(new System.Collections.Queue());
      this.m_sendQueueHighPriority = System.Collections.Queue.Synchronized(new System.Collections.Queue());
      EZPDatastore d = new EZPDatastore(false);
      this.m_version = new System.Version(
        d.m_version.major, d.m_version.minor,
        d.m_version.build, d.m_version.revision);
      this.m_protocolVersion = d.m_protocolVersion;
      m_currentPHC = 0;
      SetOOBCmdAddress(m_Address);
    }

    /// <summary>
    /// Text after the slash in the address, sent in the initial CmdNoOp; it stays empty when the
    /// address has no slash.
    /// </summary>
    string m_printerId = "";

    /// <summary>
    /// The chained constructor first resolves the loopback default, then this one stores and
    /// resolves the given address.
    /// </summary>
    public RemoteIO(
      System.Windows.Forms.Form ctrl, string address, bool useReceiveQueue)
      : this(ctrl, useReceiveQueue)
    {
      m_Address = address;
      SetOOBCmdAddress(m_Address);
    }

    public int ReceiveQueueCount
    {
      get
      {
        int count = 0;
        m_receiveQueueMutex.WaitOne();
        count = m_receiveQueue.Count;
        m_receiveQueueMutex.ReleaseMutex();
        return count;
      }
    }

    public bool AttemptConnect
    {
      get { return m_attemptConnect; }
      set { m_attemptConnect = value; }
    }

    // clients should use this if we are not calling the control directly as a delegate
    public Command DequeueReceiveQueue()
    {
      Command c = null;
      m_receiveQueueMutex.WaitOne();
      c = m_receiveQueue.Dequeue() as Command;
      m_receiveQueueMutex.ReleaseMutex();
      return c;
    }

    // This can be used to inject a printer context (if known to client apps)
    public int CurrentPHC
    {
      set {
        m_currentPHC = value;
      }
      get { return m_currentPHC; }
    }


    System.Version Version
    {
      get { return m_version; }
    }

    int protocolVersion
    {
      get { return m_protocolVersion; }
    }

    /// <summary>
    /// Uses the last write time of the executing assembly's first module file. If the path is empty
    /// or the file is missing, it returns a DateTime of zero ticks (DateTime.MinValue).
    /// </summary>
    public DateTime BuildDate
    {
      get
      {
        string buildPath =
      System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
        if (buildPath != null && buildPath.Length > 0)
        {
          FileInfo fileInfo = new FileInfo(buildPath);
          if (fileInfo.Exists)
            return fileInfo.LastWriteTime;
        }
        return new DateTime(0l);
      }
    }


    public string Address
    {
      // Drops the current connection before switching addresses. AttemptConnect is re-enabled only
      // if the new host resolves, and the caller must still call Start to reconnect.
      set
      {
        m_Address = value;
        Stop();
        if (SetOOBCmdAddress(m_Address))
          m_attemptConnect = true;
      }
      get { return m_Address; }
    }

    bool SetOOBCmdAddress(string address)
    {
      bool ret = false;
      try
      {
        int index = address.IndexOf("/");
        if (index > 0)
        {
          this.m_printerId = address.Substring(index + 1);
          address = address.Substring(0, index);
        }


        IPHostEntry hostIP = Dns.GetHostEntry(address);
        if (hostIP != null)
        {
          IPAddress[] addresses = hostIP.AddressList;

          // Try IP v4 address first.
          foreach (IPAddress thisIPAddress in addresses)
          {
            if ((thisIPAddress.AddressFamily == AddressFamily.InterNetwork) &&
            (!thisIPAddress.IsIPv6LinkLocal))
              break;
          }

          ret = true;
        }
      }
      catch (Exception ex)
      {
        string msg = ex.Message;
        Log.Error(String.Format("RemoteIO.SetOOBCmdAddress: ({0}) {1}", address, msg));
      }

      return ret;
    }

    public bool Connected
    {
      get
      {
        bool ret = false;
        if (m_Socket != null)
          ret = m_Socket.Connected;
        return ret;
      }
    }

    public bool Start()
    {
      bool ret = false;
      if (m_attemptConnect)
        ret = _Start();
      return ret;
    }

    /// <summary>
    /// Unlike SetOOBCmdAddress, this splits at the last slash, so "h/a/b" gives printerId "b" and
    /// host "h/a". A literal IP is used as is; otherwise the first IPv4 result from DNS is used. If
    /// there is no IPv4 result, ipaddress stays null and the IPEndPoint constructor throws into the
    /// general handler. Any failure clears m_attemptConnect, calls Stop and returns false.
    /// </summary>
    bool _Start()
    {
      try
      {
        IPAddress ipaddress = null;
        string address = m_Address;

        // Extract the printerId
        int index = address.LastIndexOf("/");
        if (index > 0)
        {
          this.m_printerId = address.Substring(index + 1);
          address = address.Substring(0, index);
        }

        if (!IPAddress.TryParse(address, out ipaddress))
        {
          IPHostEntry hostIP = Dns.GetHostEntry(address);
          IPAddress[] addresses = hostIP.AddressList;

          // Try IP v4 address first.
          foreach (IPAddress thisIPAddress in addresses)
          {
            if ((thisIPAddress.AddressFamily == AddressFamily.InterNetwork) &&
            (!thisIPAddress.IsIPv6LinkLocal))
            {
              ipaddress = thisIPAddress;
              break;
            }
          }
        }

        IPEndPoint end = new IPEndPoint(ipaddress, RemoteIO.DefaultPort);
        // The socket is always IPv4, which matches the IPv4-only address choice above.
        m_Socket = new Socket(
          System.Net.Sockets.AddressFamily.InterNetwork,
          System.Net.Sockets.SocketType.Stream,
          System.Net.Sockets.ProtocolType.Tcp);
        m_Socket.Connect(end);
        if (!m_Socket.Connected)
        {
          m_Socket = null;
        }
        else
        {
          // Must be true before the threads start, because both loops exit at once when it is
          // false.
          m_Running = true;
          m_receiverThread = new Thread(new ThreadStart(ReceiverThread));
          m_receiverThread.Priority = ThreadPriority.BelowNormal;
          m_receiverThread.Start();
          m_sendThread = new Thread(new ThreadStart(SendThread));
          m_sendThread.Start();
          // Only queues the no-op; the send thread just started writes it.
          Send(new CmdNoOp(this.m_printerId));
        }
      }
      catch (SocketException ex)
      {
        Log.Error(String.Format(
          "RemoteIO._Start SocketException: {0}", ex.Message));
        this.m_attemptConnect = false;
        this.Stop();
        return false;
      }
      catch (Exception ex)
      {
        Log.Error(String.Format(
          "RemoteIO._Start Exception: {0}", ex.Message));
        this.m_attemptConnect = false;
        this.Stop();
        return false;
      }

      return true;
    }

    /// <summary>
    /// Waits up to 5 seconds for each thread and swallows any exception, and the socket field ends
    /// up null either way. The send queues are not cleared, so queued commands stay for the next
    /// connection.
    /// </summary>
    public void Stop()
    {
      try
      {
        m_Running = false;
        m_Event.Set();
        if (m_receiverThread != null)
          m_receiverThread.Join(5000);
        if (m_sendThread != null)
          m_sendThread.Join(5000);
        if (m_Socket != null)
        {
          if (m_Socket.Connected)
          {
            m_Socket.Close();
          }
          m_Socket = null;
        }
      }
      catch (Exception ex)
      {
        string msg = ex.Message;
      }
      m_Socket = null;
    }

    /// <summary>
    /// Every call goes to the high-priority queue and returns true; the actual write happens later
    /// on the send thread.
    /// </summary>
    public bool Send(Command cmd)
    {
      bool sent = false;
      m_sendQueueHighPriority.Enqueue(cmd);
      sent = true;
      return sent;
    }

    /// <summary>
    /// Counts only the normal-priority queue, which is the only queue FlushQueue empties;
    /// QueueCount includes both.
    /// </summary>
    public int QueuedCommands
    {
      get { return m_sendQueue.Count; }
    }

    public void FlushQueue()
    {
      m_sendQueue.Clear();
    }

    /// <summary>
    /// Queue count of high and low priority queue.
    /// </summary>
    /// <returns></returns>
    public int QueueCount()
    {
      return m_sendQueueHighPriority.Count + m_sendQueue.Count;
    }


    /// <summary>
    /// This method should loop while m_Running and write commands queued up in the
    /// send queue objects.
    /// </summary>
    void SendThread()
    {
      while (m_Running && m_sendThread == Thread.CurrentThread)
      {
        try
        {
          while (m_sendQueueHighPriority.Count > 0 && m_sendThread == Thread.CurrentThread)
          {
            Command c = m_sendQueueHighPriority.Dequeue() as Command;
            if (c != null)
              SendInternal(c);
          }
          if (m_sendQueue.Count > 0)
          {
            Command c = m_sendQueue.Dequeue() as Command;
            if (c != null)
              SendInternal(c);
          }
          else
          {
            System.Threading.Thread.Sleep(10);
          }
        }
        catch (Exception ex)
        {
          Log.Error("RemoteIO.SendThread Exception " + ex.Message);
        }
      }
    }

    /// <summary>
    /// This method should only be called from the send thread.
    /// </summary>
    /// <param name="cmd"></param>
    /// <returns></returns>
    bool SendInternal(Command cmd)
    {
      int numTries = 1;
      bool sent = false;
      try
      {
        for (int i = 1; i <= numTries; i++)
        {
          if (!m_Running)
          {
            Stop();
            _Start();
          }
          if (m_Running)
          {
            // Running but without a socket: wait 1 second, then do a full stop and reconnect.
            if (m_Socket == null)
            {
              // This can happen if we are unable to recover from a bad socket.
              System.Threading.Thread.Sleep(1000);
              Stop();
              this._Start();
            }
            if (m_Socket != null)
            {
              byte[] buf = new byte[RemoteIO.BufferSize];
              // For example, a command with PhcID -1 while CurrentPHC is 3 is sent with PHC 3.
              int phc = cmd.PhcID;
              if (phc == -1)
                phc = m_currentPHC;
              int writtenBytes = EZPDatastore.CmdWrapper.Init(phc, this.Version, this.protocolVersion, buf, cmd);
              try
              {
                int bytesSent = m_Socket.Send(buf, writtenBytes, SocketFlags.None);
                // After each write the thread pauses 20 ms before the next command.
                System.Threading.Thread.Sleep(20);
                sent = (bytesSent == writtenBytes);
              }
              catch (Exception ex)
              {
                // A failed write returns false but leaves the connection and m_attemptConnect as
                // they are, unlike the outer handlers.
                Log.Error(String.Format("RemoteIO.Send({0}) Exception 1: {1}", cmd.ToString(), ex.Message));
                return false;
              }
            }
          }
        }
      }
      catch (SocketException ex)
      {
        Log.Error(String.Format("RemoteIO.SendInternal({0}) SocketException 2: {1}", cmd.ToString(), ex.Message));
        this.m_attemptConnect = false;
        this.Stop();
        return false;
      }
      catch (Exception ex)
      {
        Log.Error(String.Format("RemoteIO.SendInternal({0}) Exception 2: {1}", cmd.ToString(), ex.Message));
        this.m_attemptConnect = false;
        this.Stop();
        return false;
      }

      return sent;
    }

    /// <summary>
    /// Posted to the form's thread, and only when the receive queue is off.
    /// </summary>
    public event ReceivedCmdEventDelegate ReceivedCmdEvent;

    /// <summary>
    /// This method should loop while m_Running and read the network data and
    /// convert it to commands and fire the queue with the commands as they
    /// come in.
    /// </summary>
    void ReceiverThread()
    {
      // When we get an invalid data we count the number and retry
      // before throwing an exception.
      int invalidDataCount = 0;
      while (m_Running)
      {
        try
        {
          if (!m_Socket.Connected)
          {
            m_attemptConnect = false;
            Stop();
            break;
          }

          int bytes = m_Socket.Receive(m_recBuf, 8, SocketFlags.None);
          if (bytes == 0)
          {
            // The remote client has disconnected
            m_attemptConnect = false;
            Stop();
            break;
          }

          // After a bad marker, up to BufferSize bytes are read and thrown away. A valid marker
          // resets the counter, so the thread gives up only after more than 10 bad headers in a
          // row.
          if (!EZPDatastore.CmdWrapper.IsMarkerValid(m_recBuf))
          {
            // May be out of sync, toss this packet and read again.
            Log.Warn("RemoteConnMgr.ClientReceiveThread debug:Received invalid message, flushing buffer");
            if (!m_Socket.Connected)
            {
              m_attemptConnect = false;
              Stop();
              break;
            }

            // Toss the packet.
            bytes = m_Socket.Receive(m_recBuf, RemoteIO.BufferSize, SocketFlags.None);
            if (bytes == 0)
            {
              // The remote client has disconnected
              m_attemptConnect = false;
              Stop();
              break;
            }

            // this might be a false negative so we need to only throw if repeated
            invalidDataCount += 1;
            if (invalidDataCount > 10)
              throw new Exception("Excessive invalid messages");

          }
          else
          {
            // Reset the invalid data counter.
            invalidDataCount = 0;

            // Get remaining data til length received, if necessary.
            int length = EZPDatastore.CmdWrapper.GetLength(m_recBuf);
            if (bytes == 8 && length > 0 && length < RemoteIO.BufferSize)
            {
              // The stated length includes the 8 header bytes. The body is received from offset 0,
              // overwriting the header, so for length 40 the 32 body bytes land in
              // m_recBuf[0..31].
              int remaining = length - 8;
              int count = 0;
              while (remaining > 0)
              {
                if (!m_Socket.Connected)
                {
                  m_attemptConnect = false;
                  Stop();
                  break;
                }
                int rc = m_Socket.Receive(m_recBuf, count, remaining, SocketFlags.None);
                if (rc == 0)
                {
                  // The remote client has disconnected
                  m_attemptConnect = false;
                  Stop();
                  break;
                }
                else
                {
                  remaining -= rc;
                  count += rc;
                  bytes = count;	// count of bytes received
                }
              }
              // Adds the header back so the total can be compared with the stated length.
              bytes += 8;
              if (bytes != length)
              {
                // Problem, toss this packet.
                if (!m_Socket.Connected)
                {
                  m_attemptConnect = false;
                  Stop();
                  break;
                }
                // On a length mismatch, up to BufferSize more bytes are discarded to try to get
                // back in step.
                m_Socket.Receive(m_recBuf, RemoteIO.BufferSize, SocketFlags.None);
                Log.Error(String.Format("received {0} bytes expected {1}", bytes, length));
              }
              else
              {
                System.Version version = EZPDatastore.CmdWrapper.GetVersion(m_recBuf);
                Command cmd = null;
                // The payload offset subtracts 8 because the header bytes were overwritten by the
                // body; the stream runs to the end of the buffer.
                Model model = new Model(new MemoryStream(m_recBuf, EZPDatastore.CmdWrapper.Size - 1 - 8, m_recBuf.Length - (EZPDatastore.CmdWrapper.Size - 1 - 8)));
                try
                {
                  cmd = model.GetNextCommand();
                  cmd.PhcID = EZPDatastore.CmdWrapper.GetPHC(m_recBuf);
                }
                catch (Exception)
                {
                }

                // A failed first parse is retried once without a catch, so a second failure, or a
                // null command, goes to the outer handler and ends the thread.
                if (cmd == null)
                {
                  model = new Model(new MemoryStream(m_recBuf, EZPDatastore.CmdWrapper.Size - 1 - 8, m_recBuf.Length - (EZPDatastore.CmdWrapper.Size - 1 - 8)));
                  cmd = model.GetNextCommand();
                  cmd.PhcID = EZPDatastore.CmdWrapper.GetPHC(m_recBuf);
                }
                else
                {
                  try
                  {
                    cmd.Status = EZPDatastore.CmdWrapper.GetResult(m_recBuf);
                    m_LastCommandReceived = cmd;
                    // m_Event is signalled for every received command except CmdMsg.
                    if (cmd.GetType() != typeof(CmdMsg))
                      m_Event.Set();
                    if (m_useReceiveQueue)
                    {
                      m_receiveQueueMutex.WaitOne();
                      m_receiveQueue.Enqueue(cmd);
                      m_receiveQueueMutex.ReleaseMutex();
                    }
                    else if (this.ReceivedCmdEvent != null)
                    {
                      object[] args = { this, m_LastCommandReceived };
                      // BeginInvoke does not block this thread; the handler runs on the form's
                      // thread with this object and the command as arguments.
                      m_Control.BeginInvoke(ReceivedCmdEvent, args);
                    }
                  }
                  catch (Exception ex)
                  {
                    string msg = ex.Message;
                  }
                }
              }
            }
          }
        }
        catch (SocketException ex)
        {
          Log.Debug(String.Format(
            "ReceivedRemoteIO.ReceiverThread() SocketException 3: {0}", ex.Message));
          this.m_attemptConnect = false;
          Stop();
          break;
        }
        catch (Exception ex)
        {
          Log.Error(String.Format(
            "ReceivedRemoteIO.ReceiverThread() Exception 3: {0}", ex.Message));
          this.m_attemptConnect = false;
          this.Stop();
          break;
        }
      }
      // The loop ends only once m_Running is false, so this restart runs only if another thread
      // has set m_Running again in the meantime.
      if (m_Running)
      {
        Stop();
        _Start();
      }
    }
  }	// RemoteIO class
}
