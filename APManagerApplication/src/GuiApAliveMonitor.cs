/*
 * Declares the monitor event kinds, the access point statuses, and a callback that receives a
 * vanished access point's MAC address.
 */
using System.Windows.Forms;
using Microsoft.Win32;

using APManagerApSytemex;

namespace APManagerApplication
{
	public enum ApAliveMonitorEventType
	{
		ApUpdate,
		ApRemove,
	}

	public enum ApStatus
	{
		NOT_FOUND,
		ALIVE,
		TIMEOUT,
	}

	public interface IApAliveMonitor
	{
		void	ApDisappeared(string macAddress);
	}
}
