/*
 * Windows service that hosts the iTMInterfaceService WCF endpoint and prepares the CPS back end
 * without a UI. OnStart opens the host, initialises packs, logs in, and runs the AutoStart
 * commands except the UI ones and the last. It then writes a Version.xml with the CPS version and
 * imported packet names under the proxy's temp storage folder, and OnStop closes the host.
 * Start-up failures are logged and end the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.ServiceModel;
using System.ServiceProcess;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic.Account;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Helper;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Basic;
using Tetra.iTMInterface.Service;
using Microsoft.Win32;

namespace Pritatro.CommonTool.CPSCore.StartUp
{
    internal class PandaCPSService : ServiceBase
    {
        /// <summary>
        /// Null until OnStart creates it; OnStop skips closing while it is null.
        /// </summary>
        private static ServiceHost host = null;
        private IContainer components = null;

        /// <summary>
        /// Tried first; the Wow6432Node path is opened only when this key cannot be.
        /// </summary>
        private static readonly string regProxyConfig = @"SOFTWARE\Pritatro\iTM Proxy\Config";
        private static readonly string regProxyConfig64 = @"SOFTWARE\Wow6432Node\Pritatro\iTM Proxy\Config";
        private static readonly string regTempStorageDir = @"TempStorageDir";

        public PandaCPSService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads TempStorageDir from the proxy registry key and writes
        /// TempStorageDir\Logs\Version.xml, creating Logs if needed. The document has a
        /// CPSInformation root with one MajorVersion element and one ReleasePackets element per
        /// import history entry, so two entries give three child elements. Every failure, including
        /// a missing key or value, is only logged.
        /// </summary>
        private void GetMetadataVersion()
        {
            try
            {
                ILog logger = LogManager.GetLogger("Service_Logger");
                logger.Error("Get Metadata version");
                RegistryKey cpsRegKey = Registry.LocalMachine.OpenSubKey(PandaCPSService.regProxyConfig);
                if (cpsRegKey == null)
                {
                    cpsRegKey = Registry.LocalMachine.OpenSubKey(PandaCPSService.regProxyConfig64);
                }

                if (cpsRegKey != null)
                {
                    string value = cpsRegKey.GetValue(PandaCPSService.regTempStorageDir) as String;
                    if ( !String.IsNullOrEmpty(value) )
                    {
                        string dir = Path.Combine(value, @"Logs");
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        // XmlDocument.Save replaces an existing file, so the file is rewritten on
                        // each service start.
                        string filePath = dir + @"\Version.xml";                        

                        XmlDocument doc = new XmlDocument();
                        XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", null, null);
                        doc.AppendChild(decl);

                        XmlElement root = doc.CreateElement("CPSInformation");
                        doc.AppendChild(root);

                        XmlElement eleMajorVersion = doc.CreateElement("MajorVersion");
                        eleMajorVersion.InnerText = HelpUtl.RetrieveFormatedVersionString();
                        root.AppendChild(eleMajorVersion);

                        List<History> historyList = PackManagerSingleton.Instance.GetImportHistoryList();
                        foreach (History ele in historyList)
                        {
                            XmlElement eleItem = doc.CreateElement("ReleasePackets");
                            eleItem.InnerText = ele.PacketFileName;
                            root.AppendChild(eleItem);
                        }

                        doc.Save(filePath);
                    }
                    else
                    {
                        logger.Error("get [TempStorageDir] value failed");
                    }
                    Registry.LocalMachine.Close();
                }
                else
                {
                    logger.Error(@"open registry key [SOFTWARE\Pritatro\iTM Proxy\Config] failed");
                }                                
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger("Service_Logger");
                logger.Error(e, "Eexception occured in GetMetadataVersion()");
            }
        }

        /// <summary>
        /// The WCF host is opened before pack initialisation and login, so the endpoint is already
        /// open while the rest of start-up runs.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                ResourceServiceSingleton.ResetCurrentThreadCulture();
                host = new ServiceHost(typeof (iTMInterfaceService));
                host.Opened += delegate
                {
                    LogManager.GetLogger("Service_Logger").Performance("start service", "wcf opened");
                };
                host.Open();

                PackHelper.Init();

                AccountManagerSingleton.AccountManager.Login();

                iTMInterfaceService service = new iTMInterfaceService();

                ArrayList itemsObj = null;
                itemsObj = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.AutoStart).BuildChildItems(null);
                // Skips the last AutoStart command and any command whose type name contains
                // "SplashScreenCommand", "RadioIndicator" or "StartWorkbench". Unlike the
                // workbench loop, an exception here is not caught per command and aborts start-up.
                for (int i = 0; i < itemsObj.Count - 1; i++)
                {
                    if (!(itemsObj[i].GetType().Name.Contains("SplashScreenCommand")
                        || itemsObj[i].GetType().Name.Contains("RadioIndicator")
                        || itemsObj[i].GetType().Name.Contains("StartWorkbench")))
                    {
                        ((ICommand)itemsObj[i]).Run();
                    }
                }

                // Reached only when every earlier start-up step succeeded.
                GetMetadataVersion();
            }
            catch (Exception aex)
            {
                // Any start-up failure is logged to Exp_Logger and ends the process with exit code
                // 0.
                LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Closes the WCF host if OnStart created one; a failure while closing is reported and ends
        /// the process.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                if (host != null)
                {
                    host.Close();
                }
            }
            catch (Exception aex)
            {
                // it's impossible to catch X00 level errors here, data may not be correct, you can catch S00 level errors
                if (aex is CCustomException)
                {
                    CustomExceptionHandler.ProcessErroMsg(aex as CCustomException);
                }
                else
                {
                    LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                }

                Environment.Exit(0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This service name is the same literal that CommonToolCPSMain passes to CommandFactory in
        /// configuration mode.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "iTMCpsPlus";
        }
    }
}
