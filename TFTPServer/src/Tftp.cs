/*
 * Serves one TFTP read or write request on its own thread with its own UDP socket. The constructor
 * takes the opcode and filename from the first packet; Run checks access and the boot directory,
 * binds a fresh socket, then hands off to beginRead or beginWrite. Both loops send a packet, start
 * an asynchronous receive whose callback fills recvBuffer and signals receiveDone, and wait up to
 * SOCK_TIMEOUT, resending until RETRANSMIT_COUNT is passed. blockNumber, state and retransmits are
 * shared by the loops and the packet builders, and terminate closes the file and socket before
 * either loop returns.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TFTPServer
{
	internal class Tftp
	{
		/// <summary>
		/// Set by the server before the thread starts, so Run can register it in the server's
		/// threadList, which shutdown walks to abort live transfers.
		/// </summary>
		public Thread myThread;

		private TFTPServer server;

		private string filename;

		private BufferedStream bis;

		private BinaryWriter dos;

		private Socket sock;
		private EndPoint remoteEndPoint;

		/// <summary>
		/// srcTID is the ephemeral local port picked when initSocket binds port 0; destTID is the
		/// client's port taken from the first packet.
		/// </summary>
		private int srcTID;
		private int destTID;

		/// <summary>
		/// During a write this is the last block stored (0 before any data); during a read it is
		/// the block just sent. It is also written into the header of every ACK, DATA and ERR
		/// packet.
		/// </summary>
		private int blockNumber;
		private int retransmits;

		private int recvBytes;

		private int operation;

		private const int RRQ_PACKET = 1;
		private const int WRQ_PACKET = 2;
		private const int DATA_PACKET = 3;
		private const int ACK_PACKET = 4;
		private const int ERR_PACKET = 5;

		/// <summary>
		/// Moves from STATE_PROGRESS to STATE_LAST_PACKET once a short block is seen, then to
		/// STATE_COMPLETE; asyncReceive sets STATE_ERROR when it cannot start a receive.
		/// </summary>
		private int state;

		private const int STATE_PROGRESS = 1;
		private const int STATE_LAST_PACKET = 2;
		private const int STATE_COMPLETE = 3;
		private const int STATE_ERROR = 4;

		/// <summary>
		/// Reset before each receive and set only by asyncReceiveCallback, so WaitOne returning
		/// true means recvBuffer and recvBytes hold a fresh packet from the peer.
		/// </summary>
		private ManualResetEvent receiveDone = new ManualResetEvent(false);
		private byte[] recvBuffer = new byte[TFTPServer.PACKET_SIZE];

		//
		// Constructor
		//
		public Tftp(TFTPServer server, byte[] firstPacket, EndPoint remoteEndPoint)
		{
			this.server = server;
			this.remoteEndPoint = remoteEndPoint;

			this.operation = fetchOpcode(firstPacket);
			// The client's endpoint is kept whole in remoteEndPoint; every reply is sent there and
			// incoming packets must match it.
			this.destTID = ((IPEndPoint)remoteEndPoint).Port;

			// The first packet is laid out as opcode, filename, zero byte, so the name starts at
			// offset 2.
			this.filename = fetchFilename(firstPacket);
			this.filename = this.server.tftpboot + "\\" + this.filename;

			// A fixed file set on the server replaces whatever name the client asked for, and Run
			// then skips the boot directory check.
			if (TFTPServer.fileName != null) {
				this.filename = TFTPServer.fileName;
			}
		}

		//
		// Work Thread
		//
		public void Run()
		{
            server.threadList.Add(this.myThread);

			bool isReadable = getIsReadable((IPEndPoint)(this.remoteEndPoint));
			bool isWritable = getIsWritable((IPEndPoint)(this.remoteEndPoint));

			// Access is denied if read/write flag doesn't match the specified operation
			if (this.operation == RRQ_PACKET && isReadable == false) {
				string errMsg = ((IPEndPoint)this.remoteEndPoint).Address.ToString() + " Permission denied for read request";
				// No socket exists yet at this point, so sendPacket creates one through initSocket
				// just to send the error.
				this.sendErrPacket(errMsg);
				endThread();
				return;
			} else if (this.operation == WRQ_PACKET && isWritable == false) {
				string errMsg = ((IPEndPoint)this.remoteEndPoint).Address.ToString() + " Permission denied for write request";
				this.sendErrPacket(errMsg);
				endThread();
				return;
			}

			// Requested file must stay inside the boot directory
			if (TFTPServer.fileName == null && !isInsideBootDir(this.filename)) {
				this.sendErrPacket("Access violation");
				endThread();
				return;
			}

			if (!this.initSocket()) {
				return;
			}

			this.state = STATE_PROGRESS;

			if (this.operation == WRQ_PACKET) {
				this.beginWrite();
			} else if (this.operation == RRQ_PACKET) {
				this.beginRead();
			}

			endThread();
		}

		private void endThread()
		{
			this.server.threadList.Remove(this.myThread);
		}

		///////////////////////////////////////////
		// Common utility function

		private bool getIsReadable(IPEndPoint remoteIPEndPoint)
		{
			// Returns true for every endpoint, so neither check in Run refuses a request.
			return true;
		}

		private bool getIsWritable(IPEndPoint remoteIPEndPoint)
		{
			return true;
		}

		private bool isInsideBootDir(string path)
		{
			try {
				// Both paths are made absolute and the base gets a trailing separator, so a boot
				// dir "tftp" does not also match a sibling "tftpx". Any exception from GetFullPath
				// counts as outside.
				string baseDir = Path.GetFullPath(this.server.tftpboot + "\\");
				if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) {
					baseDir += Path.DirectorySeparatorChar;
				}
				string fullPath = Path.GetFullPath(path);
				return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
			} catch (Exception) {
				return false;
			}
		}

		private int fetchOpcode(byte[] data)
		{
			// Big-endian 16-bit value, e.g. bytes 00 01 give 1 (RRQ) and 00 05 give 5 (ERR).
			return (((data[0]<<8)|data[1]) & 0xFFFF);
		}

		private string fetchFilename(byte[] data)
		{
			// Scans from offset 2 up to the first zero byte; without one it returns an empty name,
			// which resolves to the boot directory itself.
			for (int cnt = 2; cnt < data.Length; cnt++) {
				if (data[cnt] == 0) {
					return Encoding.Default.GetString(data, 2, cnt-2);
				}
			}
			return "";
		}

		private int fetchBlockNumber(byte[] data)
		{
			int blockno;
			// Bytes 2 and 3 form an unsigned 16-bit number, so the value lies in 0 to 65535.
			blockno = ((data[2]<<8)&0xFF00) | (data[3]&0xFF);
			return blockno;
		}

		//
		// Initialise socket
		//
		private bool initSocket()
		{
			try {
				this.sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

				IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
				this.sock.Bind(ep);

				this.srcTID = ((IPEndPoint)this.sock.LocalEndPoint).Port;
			} catch (Exception) {
				return false;
			}
			return true;
		}

		//
		// Send ERR packet
		//
		private void sendErrPacket(string msg)
		{
			int opcode = ERR_PACKET;
			if (msg == null || msg.Length == 0) {
				msg = "unknown error";
			}

			// Create payload as Byte Array
			byte[] bytes = Encoding.Default.GetBytes(msg);

			// Layout is opcode (2 bytes), blockNumber in the code field (2 bytes), the message
			// bytes, then one terminating zero byte.
			byte[] data = new byte[bytes.Length + 4 + 1];

			data[0] = (byte)((opcode >> 8) & 0xFF);
			data[1] = (byte)(opcode & 0xFF);
			data[2] = (byte)((this.blockNumber >> 8) & 0xFF);
			data[3] = (byte)(this.blockNumber & 0xFF);
			Array.Copy(bytes, 0, data, 4, bytes.Length);

			data[data.Length - 1] = (byte)0;

			this.sendPacket(data);
		}

		//
		// Send TFTP data packet
		//
		private void sendDataPacket(byte[] payload, int length)
		{
			int opcode = DATA_PACKET;

			// Pack up data using specified length
			byte[] data = new byte[length+4];

			data[0] = (byte)((opcode >> 8) & 0xFF);
			data[1] = (byte)(opcode & 0xFF);
			data[2] = (byte)((this.blockNumber >> 8) & 0xFF);
			data[3] = (byte)(this.blockNumber & 0xFF);

			Array.Copy(payload, 0, data, 4, length);

			this.sendPacket(data);
		}

		//
		// Send TFTP ACK packet
		//
		private void sendAckPacket()
		{
			int opcode = ACK_PACKET;

			byte[] data = new byte[4];

			data[0] = (byte)((opcode >> 8) & 0xFF);
			data[1] = (byte)(opcode & 0xFF);
			data[2] = (byte)((this.blockNumber >> 8) & 0xFF);
			data[3] = (byte)(this.blockNumber & 0xFF);

			this.sendPacket(data);
		}

		//
		// Send Packet
		//
		private void sendPacket(byte[] data)
		{
			try {
				// Initialize socket if it is not initialized yet.
				if (this.sock == null) {
					// Covers errors sent from Run before initSocket has been called.
					if (this.initSocket() == false) {
						this.server.callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_SOCKET);
						return;
					}
				}

				this.sock.SendTo(data, this.remoteEndPoint);
			} catch (Exception) {
				this.server.callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_SENDPACKET);
			}
		}

		//
		// Start async receive
		//
		private void asyncReceive(Socket sock)
		{
			try {
				CommStateObject comm = new CommStateObject();
				comm.sock = sock;

				// Data lands in the shared recvBuffer; the callback receives the socket through
				// the CommStateObject.
				sock.BeginReceiveFrom(this.recvBuffer, 0, this.recvBuffer.Length, SocketFlags.None, ref(this.remoteEndPoint), new AsyncCallback(asyncReceiveCallback), comm);
			} catch (Exception) {
				this.server.callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_ASYNCRECEIVE);
				this.state = STATE_ERROR;
			}
		}

		//
		// Async receive callback
		//
		private void asyncReceiveCallback(IAsyncResult ar)
		{
			CommStateObject comm = (CommStateObject)ar.AsyncState;
			Socket sock = comm.sock;

			try {
				EndPoint from = new IPEndPoint(IPAddress.Any, 0);
				int received = sock.EndReceiveFrom(ar, ref(from));
				// Datagrams from any other address or port, or empty ones, are dropped by posting
				// another receive, so the wait keeps running and may time out.
				if (received > 0 && from.Equals(this.remoteEndPoint)) {
					this.recvBytes = received;
					this.receiveDone.Set();
				} else {
					sock.BeginReceiveFrom(this.recvBuffer, 0, this.recvBuffer.Length, SocketFlags.None, ref(from), new AsyncCallback(asyncReceiveCallback), comm);
				}
			} catch (ObjectDisposedException) {
			} catch (SocketException) {
			} catch (Exception) {
				this.server.callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_ASYNCRECEIVECALLBACK);
			}
		}

		//
		// begin write file
		//
		private void beginWrite()
		{
			// Open file for writing
			try {
				this.dos = new BinaryWriter(new FileStream(this.filename, FileMode.Create));
			} catch {
				string errMsg = "Could not open file " + this.filename;
				this.sendErrPacket(errMsg);
				this.terminate();
				return;
			}

			// ACK with block 0 accepts the write request and invites block 1.
			this.sendAckPacket();

			while (true) {
				this.receiveDone.Reset();
				this.asyncReceive(this.sock);
				bool signal = this.receiveDone.WaitOne(TFTPServer.SOCK_TIMEOUT, false);
				if (this.state == STATE_ERROR) {
					this.terminate();
					return;
				} else if (signal) {
					// check error packet
					if (fetchOpcode(this.recvBuffer) == ERR_PACKET) {
						this.terminate();
						return;
					}

					// ignore packets too short to carry a block number
					if (this.recvBytes < 4) {
						continue;
					}
					// check block no
					int blockno = fetchBlockNumber(this.recvBuffer);
					// Only block blockNumber + 1 is stored. With blockNumber 3, block 2 or 3 is
					// re-acked as a duplicate, and block 5 is reported and answered with ACK 3.
					if (blockno < this.blockNumber + 1) {
						// Duplicate packet - acknowledge again
						this.sendAckPacket();
						continue;
					} else if (blockno > this.blockNumber + 1) {
						this.server.callMessageEventHandler(TFTP_STATUS.TFTP_ERROR_NODATA);
						this.sendAckPacket();
						continue;
					}
					// A full packet is 516 bytes (512 data + 4 header); e.g. 304 bytes carry 300
					// data bytes, which is under BLOCK_SIZE and ends the transfer after this
					// block.
					if (this.recvBytes - 4 < TFTPServer.BLOCK_SIZE) {
						this.state = STATE_LAST_PACKET;
					}
					this.retransmits = 0;
				} else {
					// Each timeout resends the last ACK; the fourth consecutive timeout gives up,
					// since retransmits is reset on every accepted block.
					if (++this.retransmits > TFTPServer.RETRANSMIT_COUNT) {
						this.sendErrPacket("Retransmit limit exceeded");
						this.terminate();
						return;
					}
					this.sendAckPacket();
					continue;
				}

				try {
					// Drop the TFTP header and append the data to the file
					this.dos.Write(this.recvBuffer, 4, recvBytes - 4);
				} catch (IOException) {
					this.sendErrPacket("write failed");
					this.terminate();
					return;
				}

				this.blockNumber++;
				this.sendAckPacket();

				if (this.state == STATE_LAST_PACKET) {
					this.state = STATE_COMPLETE;
					break;
				}
			}

			this.terminate();
		}

		//
		// begin read file
		//
		private void beginRead()
		{
			// Check existence of the specified file
			if (File.Exists(this.filename) == false) {
				string errMsg = "Could not open file " + this.filename;
				this.sendErrPacket(errMsg);
				this.terminate();
				return;
			}

			// Open file for reading.
			try {
				this.bis = new BufferedStream(new FileStream(this.filename, FileMode.Open, FileAccess.Read));
			} catch (Exception) {
				string errMsg = "Could not open file " + this.filename;
				this.sendErrPacket(errMsg);
				this.terminate();
				return;
			}

			// Read first block
			this.blockNumber = 0;

			byte[] buffer = new byte[TFTPServer.BLOCK_SIZE];
			int readBytes;
			try {
				readBytes = this.bis.Read(buffer, 0, buffer.Length);
				this.blockNumber++;
			} catch (Exception) {
				this.sendErrPacket("Could not read file " + this.filename);
				this.terminate();
				return;
			}

			// Check if the read data includes the file end
			if (readBytes < TFTPServer.BLOCK_SIZE) {
				this.state = STATE_LAST_PACKET;
			}

			// First block to send
			this.sendDataPacket(buffer, readBytes);

			while (true) {
				this.receiveDone.Reset();
				this.asyncReceive(this.sock);
				bool signal = this.receiveDone.WaitOne(TFTPServer.SOCK_TIMEOUT, false);
				if (this.state == STATE_ERROR) {
					terminate();
					return;
				} else if (signal) {
					// check error packet
					if (fetchOpcode(this.recvBuffer) == ERR_PACKET) {
						this.terminate();
						return;
					}

					int blockno = fetchBlockNumber(this.recvBuffer);
					// Any ACK other than the current block, including stale ones, triggers a
					// resend of the buffered block without advancing.
					if (blockno != this.blockNumber) {
						this.sendDataPacket(buffer, readBytes);
						continue;
					}
					this.retransmits = 0;
					// The client's ACK of the short block finishes the read; nothing more is sent.
					if (this.state == STATE_LAST_PACKET) {
						this.state = STATE_COMPLETE;
						break;
					}
				} else {
					if (++this.retransmits > TFTPServer.RETRANSMIT_COUNT) {
						this.sendErrPacket("Retransmit limit exceeded");
						this.terminate();
						return;
					}

					// buffer still holds the current block, so a resend needs no file access.
					this.sendDataPacket(buffer, readBytes);
					continue;
				}

				// Send data!
				try {
					// Read into buffer
					readBytes = this.bis.Read(buffer, 0, buffer.Length);
					this.blockNumber++;
				} catch (Exception) {
					this.sendErrPacket("Could not read file " + this.filename);
					this.terminate();
					return;
				}

				// Check if the read data includes the file end
				if (readBytes < TFTPServer.BLOCK_SIZE) {
					this.state = STATE_LAST_PACKET;
				}

				this.sendDataPacket(buffer, readBytes);
			}

			this.terminate();
		}

		public void terminate()
		{
			// Close all resources
			try {
				// Only one stream is open per transfer, so at most one of bis or dos is non-null.
				if (this.bis != null) {
					this.bis.Close();
					this.bis = null;
				} else if (this.dos != null) {
					this.dos.Close(); 
					this.dos = null;
				}
			} catch (Exception) {
			}

			if (this.sock != null) {
				this.sock.Close();
				this.sock = null;
			}
		}
	}
}
