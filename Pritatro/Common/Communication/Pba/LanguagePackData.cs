using System;
using System.Collections.Generic;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// The flash packs of a radio, or the packs to write.
    /// </summary>
    [Serializable]
    public class LanguagePackData
    {
        public List<LanguagePackBase> LanguagePacks { get; set; }
    }
}
