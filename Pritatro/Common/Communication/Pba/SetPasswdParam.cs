using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Input of the set-password command: the new and the old password hash (null = none).
    /// </summary>
    [Serializable]
    public class SetPasswdParam
    {
        public byte[] Passwd { get; set; }

        public byte[] OldPasswd { get; set; }
    }
}
