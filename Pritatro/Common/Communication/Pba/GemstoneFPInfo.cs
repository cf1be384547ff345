using System;
using System.Collections.Generic;
using Tetra.Comm.Interfaces;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of the read-radio-info command: pack headers by slot address and the empty slots.
    /// </summary>
    [Serializable]
    public class GemstoneFPInfo
    {
        public Dictionary<uint, PackHeader> RadioInfo { get; set; }

        public List<uint> EmptySlots { get; set; }
    }
}
