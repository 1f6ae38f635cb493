/*
 * Numbers the access point list view columns from zero; MAX gives their count, and the second
 * names share the same values.
 */
using System;
using System.Windows.Forms;

using ClosedXML.Excel;
using APManagerApSytemex;

namespace APManagerApplication
{
    enum ColListViewAp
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
        /// MAX equals 12 and must stay last so it counts the columns above it.
        /// </summary>
        MAX,

        // FormMain.ApListViews.cs での呼び名
        colName = Name,
        colMode = Mode,
        colStatus = Status,
        colIpAddress = IpAddress,
        colMacAddress = MacAddress,
        colModel = Model,
        colConnectedClientCount = AssicStaNum,
        colFirmwareVersion = Version,
        colSnmpVersion = SnmpVersion,
        colLastReceiveDateTime = LatestDate,
        colGroup = Group,
    }
}
