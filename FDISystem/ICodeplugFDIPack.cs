/*
 * A disposable contract: WriteCodeplug takes keyed codeplug blocks and a total size, and
 * GetCodeplugBlockDataSet returns keyed byte blocks.
 */
using System;
using System.Collections.Generic;

namespace FDISystem
{
    public interface ICodeplugFDIPack : IDisposable
    {
        List<KeyValuePair<ushort, byte[]>> GetCodeplugBlockDataSet();
        void WriteCodeplug(List<KeyValuePair<ushort, byte[]>> cpBlocks, uint codeplugSize);
    }
}
