/*
 * Implementers get a timeout callback with a message and a MAC address.
 */
using APManagerAuthentication;
using System.Threading;

namespace APManagerApplication
{
	/// <summary>
	/// メール送信通知インターフェース
	/// </summary>
	public interface IMailSender
	{
		void Timeout(string message, string mac);
	}
}
