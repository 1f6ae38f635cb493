using System;

namespace APManagerApplication
{
    /// <summary>
    /// 使えるネットワークがない
    /// </summary>
    public class ApNetworkNotFoundException : Exception
    {
        public ApNetworkNotFoundException(string message) : base(message)
        {
        }
    }
}
