/*
 * Facility and severity enums for a syslog PRI value, computed as facility times 8 plus severity:
 * LOG_LOCAL0 with LOG_INFO gives 16 * 8 + 6 = 134.
 */
using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// syslogのファシリティ（PRI値を8で割った値）
    /// </summary>
    public enum SYSLOG_FACILITY
    {
        LOG_LOCAL0 = 16
    }

    /// <summary>
    /// syslogの重要度（PRI値を8で割った余り）
    /// </summary>
    public enum SyslogPriority
    {
        LOG_EMERG = 0,
        LOG_ALERT = 1,
        LOG_CRIT = 2,
        LOG_ERR = 3,
        LOG_WARNING = 4,
        LOG_NOTICE = 5,
        LOG_INFO = 6,
        LOG_DEBUG = 7
    }
}
