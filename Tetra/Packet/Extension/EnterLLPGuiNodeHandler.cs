/*
 * Hooks node selection on a child window. When node "2600" is selected in an unlocked document
 * with no LLP data, it asks Yes/No and then either creates the default LLP or clears it. After
 * either answer it empties the undo/redo history. Initialize must run first, because the handler
 * reads the document it stores.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Tetra.Functional.Util;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// 输入 2600 节点处理类, 确保 LLP (00.90) 自动初始化
    /// </summary>
    internal class EnterLLPGuiNodeHandler : IUserEventHandler
    {
        private const string LLPNodeId = "2600"; // 00.90, Local Location Parameters
        private IDLDocument _document;
        /// <summary>
        /// With a null window nothing is stored or subscribed, so the handler never runs for it.
        /// </summary>
        public void Initialize(IChildWindow childWindow)        // call by cps, allow null
        {
            if (childWindow == null)
            {
                return;
            }
            _document = childWindow.GetDocument();
            childWindow.LeftView.NodeSelectedEventHandler += LeftView_NodeSelectedEventHandler;
        }

        /// <summary>
        /// 2600 节点选中后确保 LLP 被初始化。
        /// </summary>
        private void LeftView_NodeSelectedEventHandler(object sender, NodeSelEventArgs e)
        {
            // 非2600 节点
            if (e.CpsTreeNodes[0].StringID != LLPNodeId)   // 使用数组[0] 代表当前节点
            {
                // Only the first entry of CpsTreeNodes is checked.
                return;
            }
            // 只读，禁止初始化(hex)
            if (_document.IsLocked)
            {
                return;
            }
            // The prompt appears only when LLP data is missing. A document that already has LLP is
            // left untouched.
            if (!LLPHandler.IsContainsLLP(_document))
            {
                // Replaces the literal backslash-r-backslash-n sequences in the resource text with
                // real line breaks before showing it.
                var result = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("Warning_LLPIsNotInitialized")
                    .Replace("\\r\\n", "\r\n")).Show(WorkbenchSingleton.Workbench as IWin32Window,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    // 初始化LLP
                    LLPHandler.InitDefaultLLP(_document);
                }
                else
                {
                    // 清空文档中的LLP
                    LLPHandler.ClearLLP(_document);
                }
                
                // This runs after both the Yes and the No branch, so neither the initialization
                // nor the clearing can be undone.
                _document.ClearUndoRedo();//设置id=2600index=0时候，后面点击喇叭对比没反应，是因为ca里面打开有prog和diff tab两个页面，都会触发 irecset的赋值操作，导致变化
            }
        }
    }
}
