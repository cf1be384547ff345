/*
 * Writes a codeplug to a radio while holding a lock on the document. Init takes the document, and
 * optionally a byte image, and locks the document. OnDoWork then takes one of two paths. With an
 * image, it unpacks the image into the document and writes it. Otherwise it runs each pre-check
 * from the plug-in tree; if all pass, it writes the document, logs it and resets the device info.
 * A finally block unlocks the document and drops it, so each Init serves a single OnDoWork run.
 */
using System;
using System.ComponentModel;
using Tetra.Comm.Interfaces;
using System.Windows.Forms;
using Pritatro.Common.Communication.TetraUtility;
using System.Runtime.Serialization;
using System.Collections;
using System.Xml.XPath;

using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility;

using Tetra.RadioOperation.AtomOperation;
using Tetra.Comm.Proxy;
using Tetra.MemoryManagement;
using Tetra.Functional.Util;
using Tetra.FeatureRepository; 
using Tetra.Functional.Constants;
using WeifenLuo.WinFormsUI.Docking;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class WriteEntireCPTask : AbstractRadioOpTask
    {
        #region Fields

        /// <summary>
        /// Set by Init and set to null after OnDoWork, so it is held only between those two calls.
        /// </summary>
        private IDLDocument _document;

        /// <summary>
        /// Private copy of the image given to Init; when it is not null, OnDoWork takes the image
        /// path.
        /// </summary>
        private byte[] cpImage = null;

        #endregion

        #region Constructors
        public WriteEntireCPTask()
        {
        }

        protected WriteEntireCPTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region Methods
        public override void Init(params object[] args)
        {
            // The first argument is the document and the optional second is the image.
            if (args.Length != 0)
            {
                _document = args[0] as IDLDocument;
            }
            if (args.Length > 1)
            {
                // The image is cloned, so later changes to the caller's array do not reach the
                // write.
                cpImage = (args[1] as byte[]).Clone() as byte[];
            }
            // The lock taken here is released in the finally block of OnDoWork.
            _document.Lock(this);
        }


        public override void OnDoWork(DoWorkEventArgs e)
        {
            try
            {
                // The image path skips the pre-checks, the export log and the device info reset.
                if (cpImage != null)
                {
                    Util.UnpackLabData(_document, cpImage);
                    WriteCPAtomOp op = new WriteCPAtomOp(_radio, _document, true, true, false);
                    op.Run(new ProgressChangedEventHandler(this.ProgressChangedEventHandler), false);
                    return;
                }
                IPlugInTreeNode treeNode = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.ChildFrameWriteCPExt);
                if (treeNode != null)
                {
                    ArrayList listCodeplugItems = treeNode.BuildChildItems(null);
                    IWin32Window parentWindow = null;
                    // The checks get a parent window only outside test mode and when a child
                    // window is active; otherwise they get null.
                    if (!TetraCommConstants.IsCPSInTestMode() && WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                    {
                        parentWindow = (IWin32Window)(object)WorkbenchSingleton.Workbench.ActiveChildWindow;
                    }
                    foreach (IPreCheck preCheck in listCodeplugItems)
                    {
                        // The first check that fails ends the task without writing, and the
                        // finally block still unlocks the document.
                        if (!preCheck.RunCheck(_document, parentWindow))
                        {
                            return;
                        }
                    }
                }
                WriteCPAtomOp op1 = new WriteCPAtomOp(_radio, _document, false, true, false);
                op1.Run(new ProgressChangedEventHandler(this.ProgressChangedEventHandler));
                IDExporterSingleton.Instance.Log(_document);
                DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
            }
            finally
            {
                _document.Unlock(this);
                _document = null;
            }
        }

        public override string DevicePort
        {
            get
            {
                // The port is looked up by CpuId on the first read and cached in the base
                // property, so later reads skip the lookup.
                if (string.IsNullOrEmpty(base.DevicePort)) //The device port must be assigned to the task before staring the task
                    //the reason we do this later is that the this code contains the time-taken code to get the device port
                    base.DevicePort = DeviceManagerSingleton.Instance.GetDeviceInfo(this.CpuId).Profile.PhysicalLocation;
                return base.DevicePort;
            }
        }

        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            // Forwards the write operation's progress as this task's own progress.
            this.ReportProgress(e.ProgressPercentage, e.UserState);
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void TaskSuccessCompleteHandle()
        {
            // Pending feature status is reset only for a user in the Admin role.
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)_radio).TEI);
            }
        }


        public override bool HasCodeplugWriteSection
        {
            get
            {
                // Always true, so the condition in TaskSuccessCompleteHandle depends only on the
                // role check.
                return true;
            }
        }
        #endregion
    }
}
