using System;
using System.Windows.Forms;

using ClosedXML.Excel;
using APManagerApSytemex;

namespace APManagerApplication
{
    enum ColumnAp
    {
        Name,
        Mode,
        Status,
        IpAddress,
        MacAddress,
        Model,
        AssicStaNum,
        Version,
        SnmpVersion,
        LatestDate,
        Group,
        EmergencyMode,
        /// <summary>
        /// MAX is not a column; it counts the columns above it, here 12.
        /// </summary>
        MAX
    }
}
