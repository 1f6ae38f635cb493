/*
 * Receives syslog messages over UDP or TCP on background threads. Each line is queued with its
 * sender address and protocol, and the consumer drains the queue by polling GetData. Start
 * launches one receive thread for UDP, or an accept thread for TCP that spawns a thread per
 * connection. Every producer enqueues under bufLock. Stop clears isRun, which the loops check
 * between receives, and then joins the main thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using APManagerDatabase;

namespace APManagerService
{
  // ログ受信用クラス
  public class SyslogListener
  {
    // 受信タイムアウト時間
    static int RECEIVE_TIMEOUT = 2000;

    private SYSLOG_PROTOCOL proto;
    private int port;
    private bool isRun;
    private Thread receiver;
    private TcpListener tcpServer;
    private Queue<SyslogData> buffer = new Queue<SyslogData>();
    private Object bufLock = new object();

    /// <summary>
    /// Calls made while already running are ignored, so protocol and port cannot change until Stop.
    /// </summary>
    public void Start(SYSLOG_PROTOCOL proto, int port)
    {
      if (!isRun)
      {
        this.port = port;
        this.proto = proto;
        isRun = true;
        if (proto == SYSLOG_PROTOCOL.TCP)
        {
          receiver = new Thread(new ThreadStart(this.TcpAcceptThread));
        }
        else
        {
          receiver = new Thread(new ThreadStart(this.UdpReceiveThread));
        }
        receiver.Start();
      }
    }

    public void Stop()
    {
      if (isRun)
      {
        isRun = false;
        if (proto == SYSLOG_PROTOCOL.TCP)
        {
          // Stopping the listener makes the blocked AcceptTcpClient throw. The accept loop then
          // sees isRun as false and exits, which lets Join return.
          tcpServer.Stop();
        }
        receiver.Join();
        receiver = null;
      }
    }

    /// <summary>
    /// Non-blocking: returns false and leaves data untouched when the queue is empty.
    /// </summary>
    public bool GetData(ref SyslogData data)
    {
      bool isSuccess = false;

      lock (bufLock)
      {
        if (buffer.Count > 0)
        {
          data = buffer.Dequeue();
          isSuccess = true;
        }
      }

      return isSuccess;
    }

    private void UdpReceiveThread()
    {
      try
      {
        UdpClient udpsv = new UdpClient(port);
        udpsv.Client.ReceiveTimeout = RECEIVE_TIMEOUT;
        IPEndPoint remoteipep = new IPEndPoint(IPAddress.Any, 0);

        while (isRun)
        {
          byte[] bytes;

          try
          {
            bytes = udpsv.Receive(ref remoteipep);

          }
          catch (SocketException)
          {
            // When no datagram arrives within RECEIVE_TIMEOUT (2000 ms), Receive throws.
            // Continuing rechecks isRun, so Stop takes effect within about two seconds.
            continue;
          }

          SyslogData data = new SyslogData();

          data.proto = SYSLOG_PROTOCOL.UDP;
          data.ip = remoteipep.Address;
          data.log = System.Text.Encoding.UTF8.GetString(bytes);

          // Each datagram becomes one queued entry with its line feeds and NUL characters removed.
          data.log = data.log.Replace("\n", "");
          data.log = data.log.Replace("\0", "");

          lock (bufLock)
          {
            buffer.Enqueue(data);
          }
        }

      }
      catch (SocketException)
      {
        // Reached when the UdpClient constructor cannot bind the port, since errors during receive
        // are caught inside the loop. The thread then ends and nothing is ever queued.
        Logger logger = Logger.GetInstance();
        logger.WriteLine("Syslog portが使用されています。");
        logger.WriteLine("APManagerServiceはSyslogを受信できません。");
      }
    }

    private void TcpAcceptThread()
    {
      IPAddress myAddr = IPAddress.Any;

      tcpServer = new TcpListener(myAddr, port);

      tcpServer.Start();

      while (isRun)
      {
        TcpClient tcpc;

        try
        {
          tcpc = tcpServer.AcceptTcpClient();
        }
        catch (SocketException)
        {
          continue;
        }

        Thread receiver = new Thread(TcpReceiveThread);
        receiver.Start(tcpc);
      }
    }

    /// <summary>
    /// Reads newline-delimited messages from one connection until the peer closes. A two-second
    /// read timeout or a socket error ends the connection through IOException. Empty lines are not
    /// queued.
    /// </summary>
    private void TcpReceiveThread(Object client)
    {
      SyslogData data = new SyslogData();

      NetworkStream stream = ((TcpClient)client).GetStream();

      ((TcpClient)client).ReceiveTimeout = RECEIVE_TIMEOUT;

      data.proto = SYSLOG_PROTOCOL.TCP;
      data.ip = ((IPEndPoint)((TcpClient)client).Client.RemoteEndPoint).Address;

      var sr = new StreamReader(stream, System.Text.Encoding.UTF8);

      try
      {
        while (!sr.EndOfStream)
        {
          data.log = sr.ReadLine();
          data.log = data.log.Replace("\0", "");

          if (data.log.Length > 0)
          {
            lock (bufLock)
            {
              buffer.Enqueue(data);
            }
          }
        }
      }
      catch (IOException)
      {
      }

      sr.Close();

      stream.Close();
    }
  }
}
