using System.Collections.Generic;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Radio passwords of this CPS session: the password hash last accepted by each radio (by CPU
    /// ID), and the default radio password of the automatic protection mode (null when none).
    /// </summary>
    public class Rpm
    {
        private static readonly Rpm _instance = new Rpm();
        private readonly Dictionary<string, byte[]> _sessionPasswords = new Dictionary<string, byte[]>();

        private Rpm()
        {
        }

        public static Rpm Instance
        {
            get { return _instance; }
        }

        /// <summary>Default radio password hash, or null.</summary>
        public byte[] dfRp { get; set; }

        public void SetSessionPassword(string cpuId, byte[] passwd)
        {
            if (string.IsNullOrEmpty(cpuId))
            {
                return;
            }
            lock (_sessionPasswords)
            {
                if (passwd == null)
                {
                    _sessionPasswords.Remove(cpuId);
                }
                else
                {
                    _sessionPasswords[cpuId] = (byte[])passwd.Clone();
                }
            }
        }

        /// <summary>The password the radio accepted in this session, or null.</summary>
        public byte[] GetSessionPassword(string cpuId)
        {
            byte[] passwd;
            lock (_sessionPasswords)
            {
                if (cpuId != null && _sessionPasswords.TryGetValue(cpuId, out passwd))
                {
                    return (byte[])passwd.Clone();
                }
            }
            return null;
        }
    }
}
