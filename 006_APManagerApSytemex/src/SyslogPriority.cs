using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public enum SYSLOG_FACILITY
    {
        LOG_LOCAL0
    }

    public enum SyslogPriority
    {
        LOG_ALERT,
        LOG_CRIT,
        LOG_DEBUG,
        LOG_EMERG,
        LOG_ERR,
        LOG_INFO,
        LOG_NOTICE,
        LOG_WARNING
    }
}
