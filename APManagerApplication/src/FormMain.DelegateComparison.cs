/*
 * Adapts a comparison delegate into a non-generic IComparer, and declares several nested delegate
 * types taking an AP device, an IP string, a MAC string, a size, a flag or nothing.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Runtime;
using TFTPServer;
using APManagerApSytemex;
using APManagerDatabase;
using APManagerAuthentication;
using System.Net.NetworkInformation;

namespace APManagerApplication
{
    public partial class FormMain : Form , IApSearch, ILogger, IApAliveMonitor, ITrapListener, IMailSender
    {
        /// <summary>
        /// Can be supplied wherever a non-generic IComparer is expected, with the ordering logic
        /// passed in as a method or lambda.
        /// </summary>
        class DelegateComparison : IComparer
        {
            public delegate int CompareFunc(object a, object b);

            CompareFunc func;

            public DelegateComparison(CompareFunc func)
            {
                this.func = func;
            }

            public int Compare(object a, object b)
            {
                // Returns the delegate's result unchanged: negative when a sorts first, zero when
                // equal, positive otherwise.
                return func(a, b);
            }
        }

        delegate void updateListviewApDelegate(ApDevice apDevice);
        delegate void updateListviewStaticApDelegate(string ipAddress);
        delegate void removeListviewApDelegate(string macAddr);
        delegate void setVirualListSizeListViewLogDelegate(int size);
        delegate void updateListviewLogListDelegate();
        delegate void setControlEnabledForApSearchOneShotDelegate(bool searchRunning);
    }
}
