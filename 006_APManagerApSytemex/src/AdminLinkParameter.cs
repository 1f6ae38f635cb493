using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    public class AdminLinkParameter
    {
        public FunctionEnabled Enabled;
        public FunctionEnabled ProxyServerUsed;
        public FunctionEnabled RemoteControlPermission;
        public FunctionEnabled ConfigFileUploadPermission;
        public FunctionEnabled LogFileUploadPermission;
        public FunctionEnabled ClientFileUploadPermission;
        public string ProxyServerAddress;
        public string ProxyServerUser;
        public string ProxyServerPassword;
        public string ProxyServerUsedString;
        public string IntervalString;
        public int ProxyServerPort;
        public AutoUploadInterval Interval;
        public enum AutoUploadInterval
        {
            Autoupload_1h,
            Autoupload_3h,
            Autoupload_6h,
            NONE
        }
    }
}
