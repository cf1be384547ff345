/*
 * Opens a profile file into the workbench behind a wait dialog. OpenFile first refuses a file that
 * is already open and shows a warning. Otherwise it loads the file in the dialog's background
 * work, holding a memory reservation sized by profile type, and locks the document for read-only
 * opens. The completion handler then reports any error, or shows the document through
 * ShowDocument. ShowDocument adds a localized property node, built from an embedded XML resource,
 * to the top of the left tree and records the file in the recent list.
 */
#define CODE_ANALYSIS

using CommonLib;
using BELVEVEX.Base;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using System;

using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Tetra.ProfileHandler;
using Tetra.Functional.Util;
using Tetra.MemoryManagement.ManagedMemory;
using BELVEVEX.Controller;

namespace Tetra.ProfileFeatures
{
    public static class ProfileFileUtil
    {
        /// <summary>
        /// Opens the file for editing, not read-only.
        /// </summary>
        public static bool OpenFile(string fileName, ProfileType profileType)
        {
            return OpenFile(fileName, profileType, false);
        }

        /// <summary>
        /// CODE_ANALYSIS is defined above so that this SuppressMessage attribute, which is
        /// conditional on that symbol, is kept.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static bool OpenFile(string fileName, ProfileType profileType, bool readOnly)
        {
            // Both lambdas capture these: DoWork sets doc, and the completion handler reads doc
            // and sets loadFailed.
            IProfileDocument doc = null;
            bool loadFailed = false;

            // True means the file is not already open; only then does loading start.
            if (CheckFileIsOpenedAndShowDialog(fileName))
            {
                using (FrmWait frm = new FrmWait(WorkbenchSingleton.Workbench as System.Windows.Forms.Form))
                {

                    frm.DoWork += (sender, e) =>
                    {
                        // The reservation lasts only for the load, because the using block
                        // disposes it before completion runs.
                        using (IManagedMemoryObject memObj = new ManagedMemoryObject())
                        {
                            // SDS and DM profiles reserve 300 and any other type reserves 240.
                            if (profileType.Equals(ProfileType.SDS))
                            {
                                memObj.ReserveMemory(300);
                            }
                            else if (profileType.Equals(ProfileType.DM))
                            {
                                memObj.ReserveMemory(300);
                            }
                            else
                            {
                                memObj.ReserveMemory(240);
                            }

                            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(profileType);
                            doc = handler.LoadProfileFile(fileName);
                            if (readOnly)
                            {
                                // Read-only opens are locked with a new object before the document
                                // is shown.
                                doc.Lock(new Object());
                            }
                        }
                    };

                    frm.RunWorkerCompleted += (sender, e) =>
                    {
                        // Out-of-memory errors, raised directly or wrapped as insufficient
                        // memory in a CCustomException, produce the insufficient memory message;
                        // other load errors show their own message.
                        if (e.Error != null)
                        {
                            loadFailed = true;
                            Exception ex = e.Error as Exception;
                            CCustomException cex = ex as CCustomException;

                            if (ex is OutOfMemoryException || (cex != null && cex.InnerException is InsufficientMemoryException))
                            {
                                // Collects garbage before showing the message.
                                ManagedMemoryUtils.PerformGarbageCollection();
                                CMsgDialog dlg = new CMsgDialog("__frmDefaultWorkbench_InsufficientMemory");
                                dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                CMsgDialog dlg = new CMsgDialog(ex.Message);
                                dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else if (doc != null)
                        {
                            // When there is no error but doc is null, nothing is shown and the
                            // method still returns true.
                            ShowDocument(fileName, doc);
                            ITrackableDocument trackDoc = doc as ITrackableDocument;
                            trackDoc?.NotifyDocumentUpdated();
                        }
                    };
                    // The value returned below comes from loadFailed, which only the completion
                    // handler sets.
                    frm.ShowDialogEx(null, null);
                }

                return !loadFailed;
            }

            doc = null;
            return false;
        }

        /// <summary>
        /// Returns false and shows a warning naming the file when a document with this name is
        /// already open; returns true otherwise.
        /// </summary>
        public static bool CheckFileIsOpenedAndShowDialog(string name)
        {
            IDLDocument doc;
            if (FileOpenUtility.DocumentIsOpened(name, out doc))
            {
                var resourceService = (ResourceServiceSingleton.LanguageResource());
                CMsgDialog dialog = new CMsgDialog(resourceService.GetString("__profileFeature_warnMsg_file_opened"), Path.GetFileName(name));
                dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The document must be shown first so that ActiveChildWindow's left view belongs to it.
        /// The property node is then inserted at index 0 and selected. A null or empty name skips
        /// the recent-files entry.
        /// </summary>
        public static void ShowDocument(string name, IProfileDocument doc)
        {
            WorkbenchSingleton.Workbench.ShowDocument(doc);
            var ileftView = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView;
            ileftView.TopNode.Text = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_TopMenu_Profile");
            new LeftViewBuilder(ileftView).InsertNode(ileftView.TopNode, 0, ProfilePropertyXml);
            ileftView.SelectedNode = (ICPSTreeNode)ileftView.TopNode.ChildNodes[0];

            if (!String.IsNullOrEmpty(name))
            {
                RecentOpenSingleton.RecentOpen.AddLastFile(name);
            }
        }
        /// <summary>
        /// Each read reloads the embedded ProfilePropertyView.xml from this type's namespace into a
        /// new XmlDocument and translates it.
        /// </summary>
        private static XmlNode ProfilePropertyXml
        {
            get
            {
                string resourceName = typeof(ProfileFileUtil).Namespace + ".ProfilePropertyView.xml";
                using (Stream stream = typeof(ProfileFileUtil).Assembly.GetManifestResourceStream(resourceName))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(stream);
                    TranslateNode(xmlDoc.DocumentElement);
                    return xmlDoc.DocumentElement;
                }
            }
        }
        /// <summary>
        /// Recursively appends a uiText element under item_property for each Node and Field. The
        /// text is the resource "__profileFeature_property_view_" plus the element's keyId, so
        /// keyId "99999" reads "__profileFeature_property_view_99999". An element missing keyId or
        /// item_property throws.
        /// </summary>
        private static void TranslateNode(XmlElement node)
        {
            IResourceService resourceService = ResourceServiceSingleton.LanguageResource();
            string keyId = node.Attributes["keyId"].Value;
            string resourceID = "__profileFeature_property_view_" + keyId;
            string localizedText = resourceService.GetString(resourceID);

            XmlNode uiTextNode = node.OwnerDocument.CreateElement("uiText");
            node.SelectSingleNode("item_property").AppendChild(uiTextNode);
            uiTextNode.InnerText = localizedText;

            foreach (XmlElement subNode in node.ChildNodes)
            {
                if (subNode.Name == "Node" || subNode.Name == "Field")
                {
                    TranslateNode(subNode);
                }
            }
        }




    }
}
