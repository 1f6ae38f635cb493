/*
 * Runs TFTPServer on a background thread and drives it with a small UDP client on port 69. It
 * reads a 1300-byte file that spans three data blocks, writes 700 bytes, and reads a missing file
 * that must come back as an error packet. The server uses the path in the static fileName whatever
 * name is requested, so the test sets it before each transfer and clears it in finally, where the
 * server is also shut down.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace APManager.Tests
{
    public class TftpTests
    {
        /// <summary>
        /// A TFTP client: sends the request to port 69 and runs the transfer with the server's port.
        /// Returns the file read, or throws with the server's error text.
        /// </summary>
        internal static byte[] Transfer(string host, int opcode, string name, byte[] upload = null)
        {
            // Port 0 binds any free local port, and the 5 s receive timeout makes a silent server
            // fail the test.
            using (var udp = new UdpClient(0))
            {
                udp.Client.ReceiveTimeout = 5000;
                // The request is the two-byte opcode, then the file name, a zero byte, the mode
                // octet and a zero byte.
                byte[] req = new byte[] { 0, (byte)opcode }.Concat(Encoding.ASCII.GetBytes(name + "\0octet\0")).ToArray();
                udp.Send(req, req.Length, host, 69);
                // from becomes the server's transfer port, and every later packet goes there.
                var from = new IPEndPoint(IPAddress.Any, 0);
                var got = new MemoryStream();
                // For a write, the server's ACK of block 0 arrives first, so block starts at 0 and
                // the first data block sent is 1.
                int block = opcode == 2 ? 0 : 1;
                while (true)
                {
                    byte[] p = udp.Receive(ref from);
                    // Opcode 5 is an error: two bytes of error code follow, then the text and a
                    // closing zero byte, hence offset 4 and length minus 5.
                    if (p[1] == 5)
                    {
                        throw new IOException(Encoding.ASCII.GetString(p, 4, p.Length - 5));
                    }
                    if (opcode == 1)
                    {
                        got.Write(p, 4, p.Length - 4);
                        udp.Send(new byte[] { 0, 4, p[2], p[3] }, 4, from);
                        // A block shorter than 512 ends the read; 1300 bytes arrive as 512, 512
                        // and 276.
                        if (p.Length - 4 < 512) return got.ToArray();
                    }
                    else
                    {
                        // Each packet received counts as the ACK of the last block sent. For 700
                        // bytes: offset 0 sends 512, offset 512 sends 188, and offset 1024 exceeds
                        // 700 and ends. A length that is a multiple of 512 sends one empty final
                        // block.
                        int offset = block * 512;
                        if (offset > upload.Length) return null;
                        byte[] chunk = upload.Skip(offset).Take(512).ToArray();
                        block++;
                        // The block number is written big-endian in two bytes.
                        byte[] data = new byte[] { 0, 3, (byte)(block >> 8), (byte)block }.Concat(chunk).ToArray();
                        udp.Send(data, data.Length, from);
                    }
                }
            }
        }

        [Fact]
        public void ServesReadsTakesWritesAndAnswersMissingFiles()
        {
            var server = new TFTPServer.TFTPServer();
            var thread = new Thread(server.Run) { IsBackground = true };
            thread.Start();
            // Gives the server time to bind port 69 before the first request.
            Thread.Sleep(300);
            try
            {
                string file = Path.GetTempFileName();
                byte[] content = Enumerable.Range(0, 1300).Select(i => (byte)i).ToArray();
                File.WriteAllBytes(file, content);
                TFTPServer.TFTPServer.fileName = file;
                Assert.Equal(content, Transfer("127.0.0.1", 1, "firmware.bin"));

                string written = Path.GetTempFileName();
                TFTPServer.TFTPServer.fileName = written;
                Transfer("127.0.0.1", 2, "config.cfg", content.Take(700).ToArray());
                // Gives the server time to finish writing the file after the last block.
                Thread.Sleep(300);
                Assert.Equal(content.Take(700), File.ReadAllBytes(written));

                TFTPServer.TFTPServer.fileName = file + ".missing";
                var error = Assert.Throws<IOException>(() => Transfer("127.0.0.1", 1, "none.bin"));
                Assert.StartsWith("Could not open file", error.Message);
            }
            finally
            {
                TFTPServer.TFTPServer.fileName = null;
                server.shutdown();
            }
        }
    }
}
