using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.Base.Itm
{
    /// <summary>
    /// Access control of an iTM session: iTM serves, on a named pipe of this machine, the
    /// key-ID chains of the GUI nodes the user may not change (one a line); those nodes are
    /// read-only in the documents.
    /// </summary>
    public sealed class ItmAccCtrlHandler
    {
        #region Fields

        private static readonly ItmAccCtrlHandler instance = new ItmAccCtrlHandler();
        private readonly HashSet<string> restrictedNodes = new HashSet<string>(StringComparer.Ordinal);
        private volatile bool isConnected;

        #endregion

        #region Constructors

        private ItmAccCtrlHandler()
        {
        }

        #endregion

        #region Properties

        public static ItmAccCtrlHandler Instance
        {
            get { return instance; }
        }

        /// <summary>True once the restrictions were read from iTM.</summary>
        public bool IsConnected
        {
            get { return isConnected; }
        }

        #endregion

        #region Methods

        /// <summary>Reads the restrictions from iTM's pipe on a background thread.</summary>
        public void Activate(string pipeName)
        {
            Thread reader = new Thread(() => ReadRestrictions(pipeName)) { IsBackground = true, Name = "ItmAccCtrl" };
            reader.Start();
        }

        /// <summary>The restricted nodes (key-id chains) received so far, sorted.</summary>
        public IList<string> RestrictedNodes
        {
            get
            {
                lock (restrictedNodes)
                {
                    List<string> nodes = new List<string>(restrictedNodes);
                    nodes.Sort(StringComparer.Ordinal);
                    return nodes;
                }
            }
        }

        /// <summary>True when iTM restricts the node of the key-ID chain.</summary>
        public bool IsNodeRestricted(string keyIdChain)
        {
            lock (restrictedNodes)
            {
                return keyIdChain != null && restrictedNodes.Contains(keyIdChain);
            }
        }

        private void ReadRestrictions(string pipeName)
        {
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.In))
                {
                    pipe.Connect(30000);
                    using (StreamReader reader = new StreamReader(pipe, Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.Length > 0)
                            {
                                lock (restrictedNodes)
                                {
                                    restrictedNodes.Add(line);
                                }
                            }
                        }
                    }
                }
                isConnected = true;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Reading the iTM access control from pipe {0} failed", pipeName);
            }
        }

        #endregion
    }
}
