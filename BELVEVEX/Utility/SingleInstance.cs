using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.Utility
{
    /// <summary>
    /// Keeps one running desktop program per user: the first instance listens on a loopback port
    /// (written to a file in the temporary folder); a later start finds it there and hands its
    /// command-line arguments over instead of opening a second window.
    /// </summary>
    public static class SingleInstance
    {
        #region Fields

        private static TcpListener listener;

        #endregion

        #region Events

        /// <summary>Raised (on a worker thread) with the arguments a later start handed over.</summary>
        public static event EventHandler<ArgumentsReceivedEventArgs> ArgumentsReceived;

        #endregion

        #region Properties

        /// <summary>File holding the port of the running instance.</summary>
        public static string PortFilePath
        {
            get { return Path.Combine(Path.GetTempPath(), "CPS_Instance_" + Environment.UserName + ".port"); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// True when another instance answers on its port. Otherwise this process becomes the
        /// running instance and starts listening for later starts.
        /// </summary>
        public static bool IsAlreadyRunning()
        {
            using (TcpClient client = ConnectToRunningInstance())
            {
                if (client != null)
                {
                    return true;
                }
            }
            StartListening();
            return false;
        }

        /// <summary>Hands the arguments to the running instance; false when it cannot be reached.</summary>
        public static bool SwitchToCurrentInstance(string[] args)
        {
            try
            {
                using (TcpClient client = ConnectToRunningInstance())
                {
                    if (client == null)
                    {
                        return false;
                    }
                    using (StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)))
                    {
                        foreach (string arg in args ?? new string[0])
                        {
                            writer.WriteLine(arg);
                        }
                    }
                    return true;
                }
            }
            catch (IOException ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Handing arguments to the running instance failed");
                return false;
            }
        }

        private static TcpClient ConnectToRunningInstance()
        {
            int port;
            if (!File.Exists(PortFilePath) || !int.TryParse(File.ReadAllText(PortFilePath).Trim(), out port))
            {
                return null;
            }
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(IPAddress.Loopback, port);
                return client;
            }
            catch (SocketException)
            {
                client.Close();
                return null;
            }
        }

        private static void StartListening()
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            File.WriteAllText(PortFilePath, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            Thread thread = new Thread(Listen) { IsBackground = true, Name = "SingleInstance" };
            thread.Start();
        }

        private static void Listen()
        {
            while (true)
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                    {
                        List<string> args = new List<string>();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            args.Add(line);
                        }
                        EventHandler<ArgumentsReceivedEventArgs> handler = ArgumentsReceived;
                        if (handler != null)
                        {
                            handler(null, new ArgumentsReceivedEventArgs(args.ToArray()));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(ex, "Receiving arguments of a later start failed");
                }
            }
        }

        #endregion
    }
}
