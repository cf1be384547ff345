/*
 * Lists the outcomes of fetching USB locations, with SUCCESS as 0 and each error case given its
 * own fixed number from 1 to 9, so values stay stable when stored or compared as integers.
 */
using Tetra.RadioOperation;
using System.Resources;

using System.IO.Ports;

namespace Tetra.Functional.Basic
{
    public enum FetchUSBLocationReturnCode
    {
        SUCCESS = 0,
        ERROR_NOT_ACTIVE = 1,
        ERROR_ALREADY_ACTIVE = 2,
        ERROR_CONNECT_RADIO_FAIL = 3,
        ERROR_INVALID_RADIO_MODE = 4,
        ERROR_INVALID_LOCATION = 5,
        ERROR_RESET_PROG_FAIL = 6,
        ERROR_RESET_PROG_TIMEOUT = 7,
        ERROR_NO_PROGRAMMING_ATTACH = 8,
        ERROR_RESET_NORMAL_TIMEOUT = 9,
    }
}
