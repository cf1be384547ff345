/*
 * Serializable reply of the get-multiple-id command, pairing a CommRC return code with the list of
 * RPMultipleUnit entries.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of the get-multiple-id command.
    /// </summary>
    [Serializable]
    public class RPMultipleId
    {
        public CommRC ReturnCode { get; set; }

        public List<RPMultipleUnit> IdList { get; set; }
    }
}
