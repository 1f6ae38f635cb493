using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections;

namespace TFTPServer
{
	//
	// TFTP Server main class
	//
	public class TFTPServer
	{
		public static int BLOCK_SIZE = 512;
		public const int RETRANSMIT_COUNT = 3;

		public static int DEFAULT_PORT = 69;
		public const int PACKET_SIZE = 528;

		public static int SOCK_TIMEOUT = 5000;

		public bool isRunning;

		public static string fileName = null;
		public static string remoteIpAddress = null;

		private Socket serverSock;

		private bool shutdownFlag;

		public delegate void MessageEventHandler(TFTP_STATUS sts);
		public MessageEventHandler messageEventHandler;

		public delegate void ExitEventHandler();
		public ExitEventHandler exitEventHandler;

		public void callMessageEventHandler(TFTP_STATUS sts)
		{
			if (messageEventHandler != null)
				messageEventHandler(sts);
		}

		public void callExitEventHandler()
		{
			if (exitEventHandler != null)
				exitEventHandler();
		}

		public ArrayList threadList = new ArrayList();
		public string tftpboot = ".";

		public TFTPServer()
		{
		}

		public void Run()
		{
			isRunning = true;

			try {
				serverSock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				// One server on the port, as on Windows (Mono lets a second socket bind it and take the requests)
				serverSock.ExclusiveAddressUse = true;
				EndPoint ep = new IPEndPoint(IPAddress.Any, DEFAULT_PORT);
				serverSock.Bind(ep);
			} catch (SocketException) {
				// Couldn't create the server socket -- bail out
				callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_SOCKET);
				callExitEventHandler();
				return;
			}

			try {
				byte[] buffer = new byte[PACKET_SIZE];
				EndPoint from = new IPEndPoint(IPAddress.Any, 0);
				for (;;) {
					// Received any message from the Client
					int cbRecv = serverSock.ReceiveFrom(buffer, ref from);
					if (cbRecv <= 0) {
						// Receive error - bail out

						callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_RECEIVE);
						
						serverSock.Close();
						serverSock = null;
						break;
					}
					if (shutdownFlag) {
						// Received shutdown signal

						break;
					}

					if (remoteIpAddress != null) {
						((IPEndPoint)from).Address = System.Net.IPAddress.Parse(remoteIpAddress);
					}

					// Create a new Tftp thread to handle this request
					Tftp aTftp = new Tftp(this, buffer, from);
					Thread newThread = new Thread(new ThreadStart(aTftp.Run));
					aTftp.myThread = newThread;
					newThread.Start();
					Console.WriteLine("startTFTP=" + from.ToString());
				}
			} catch (Exception) {
				// Some generic error from someplace - cop-out

				callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_EXCEPTION);
				callExitEventHandler();
			} finally {
				// Always close the socket exiting the TFTP server
				if (serverSock != null) {
					serverSock.Close();
					serverSock = null;
				}
				isRunning = false;
			}
		}

		public void shutdown()
		{
			shutdownFlag = true;
			isRunning = false;

			// Close server socket which will cause our blocked Send()/Recv() to terminate
			serverSock.Close();
			serverSock = null;

			// Kill all helper threads
			if (threadList.Count != 0) {
				foreach (Thread th in threadList) {
					if (th.IsAlive) {
						th.Abort();
					}
				}
				threadList.RemoveRange(0, threadList.Count);
			}
		}
	}
}
