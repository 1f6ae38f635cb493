using System.Net.Sockets;

namespace TFTPServer
{
	//
	// State object for Async Send/Recv
	//
	public class CommStateObject
	{
		/// <summary>
		/// Socket carried through the async Send/Recv call to its callback.
		/// </summary>
		public Socket sock;
	}
}
