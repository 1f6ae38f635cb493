using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public class ApSytemexInterfaceException : Exception
    {
    }

    public enum SNMP_RESULT
    {
        FAILURE,
        SUCCESS
    }
}
