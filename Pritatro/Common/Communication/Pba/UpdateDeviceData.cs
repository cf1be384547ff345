using System;
using System.Collections.Generic;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// The images of a write or update, in the order they are written.
    /// </summary>
    [Serializable]
    public class UpdateDeviceData
    {
        public List<RadioImage> MemoryImages { get; set; }
    }
}
