/*
 * Decides whether the user may open a codeplug document, asking for a password only when one is
 * needed. RunCheck fails a null document. It passes users in the "Lab" role when CpaClass.ISEP is
 * true for the document, and users in the "Depot" role otherwise. If the radio password field
 * exists and the home MCC counts as encrypted, it checks the CpaClass.GFG flag bits, then a
 * connected radio's values, then the enhanced-password dialog. Otherwise it uses the legacy
 * dialog. Both dialogs show the archive file name when the file exists, or else the equipment id,
 * ISSI and serial number.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic
{
    public class CheckPassword : IPreCheck
    {
        /// <summary>
        /// Both formats are read from the language resources once, when the class is first used;
        /// the device format is filled with three field values and the file format with one file
        /// name.
        /// </summary>
        private static readonly string DeviceDisplayFormat = (ResourceServiceSingleton.LanguageResource()).GetString("__Functional_InputCPPassword_TextDisplayForRadio");
        private static readonly string CPFileDisplayFormat = (ResourceServiceSingleton.LanguageResource()).GetString("__Functional_InputCPPassword_TextDisplayForCPFile");
        private const string CPPasswordFieldName = "/cp_all_t/cp_root_block/root_data/cpp";
        private const string RadioPasswordFieldName = "/cp_all_t/cp_root_block/root_data/factory1";

        /// <summary>
        /// Returns false for a null document, a cancelled dialog or a failed radio check. Worked
        /// GFG values: 2 has bit 0 clear, so it returns true at once. 1 has bit 0 set and bit 1
        /// clear, so it returns true when no archive file exists and otherwise opens the enhanced
        /// dialog. 3 and 0 fall through to the archive check below.
        /// </summary>
        public bool RunCheck(IDLDocument doc, IWin32Window parentWindow)
        {
            #region 输入条件判断
            if (doc == null)
            {
                return false;
            }
            if (CpaClass.ISEP(doc))
            {
                if (TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                {
                    return true;
                }
            }
            else
            {
                if (TetraCPSRolesManagerSingleton.IsInRole("Depot"))
                {
                    return true;
                }
            }
            #endregion




            IField field_pwd = ((INode)doc.Root).GetField(RadioPasswordFieldName);
            IField field_mcc = ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/home_mcc");
            if (field_pwd != null && MCCConverter.IsHomeMccEncrypted(Convert.ToUInt32(field_mcc.CPValue)))
            {
                int temp = CpaClass.GFG(doc);
                if (temp != 0)
                {
                    if ((temp & 1) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        if ((temp & 2) == 0)
                        {
                            if (!File.Exists(doc.ArchFilePath))
                            {
                                return true;
                            }
                            return CheckEnhancedPassword(doc, parentWindow);
                        }
                    }
                }
                // With no archive file, a SmartRadioAllocator is made for the document's cpu_id
                // and -1 and disposed after the block. A non-empty DUP lets CPAUtil.Vr decide with
                // no dialog; otherwise the enhanced dialog decides.
                if (!File.Exists(doc.ArchFilePath))
                {
                    using (SmartRadioAllocator sra = new SmartRadioAllocator(GetCpuId(doc), -1))
                    {
                        if (sra.Radio != null && sra.Radio.DUP != null && !CPAUtil.IsEmptyPassword(sra.Radio.DUP))
                        {
                            return CPAUtil.Vr(sra.Radio.ARP, sra.Radio.DUP);
                        }
                    }
                }
                return CheckEnhancedPassword(doc, parentWindow);
            }
            else
            {
                return CheckLegacyPassword(doc, parentWindow);
            }
        }

        /// <summary>
        /// Checks a given password with no dialog. A null document passes. Documents where ISEP is
        /// true go to CpaClass.Vp. Any other document passes when it has no legacy password;
        /// otherwise VpOld decides.
        /// </summary>
        public static bool VerifyForDocument(IDLDocument doc, string password)
        {
            if (doc == null)
            {
                return true;
            }
            if (CpaClass.ISEP(doc))
            {
                return CpaClass.Vp(doc, password);
            }
            return (!CpaClass.IsHaveLegacyPassword(doc) || CpaClass.VpOld(doc, password));
        }

        private bool CheckEnhancedPassword(IDLDocument doc, IWin32Window parentWindow)
        {
            string archFilePath = doc.ArchFilePath;
            string passCache = CpaClass.GetPassCache(archFilePath);
            if (!(String.IsNullOrEmpty(passCache)))
            {
                // The cache entry is removed before it is checked, so it is used at most once; if
                // it fails, the user is prompted and the cache is already empty.
                CpaClass.SafeRemovePassCache(archFilePath);
                if (CpaClass.Vp(doc, passCache))
                {
                    return true;
                }
            }
            string dispString;
            if (File.Exists(archFilePath))
            {
                dispString = String.Format(CPFileDisplayFormat, Path.GetFileName(archFilePath));
            }
            else
            {
                dispString = String.Format(DeviceDisplayFormat, ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/tetra_equip_id").StrValue, ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/issi").StrValue, ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/serial_num").StrValue);
            }

            // The form is given the document; this method only reads how the dialog closed, so
            // true means OK. Without a parent window, the workbench owns the dialog.
            using (InputEnhancePasswordForm form = new InputEnhancePasswordForm(doc, dispString))
            {
                if (parentWindow != null)
                    form.ShowDialog(parentWindow);
                else
                    form.ShowDialog(WorkbenchSingleton.Workbench as IWin32Window);
                if (form.DialogResult != DialogResult.OK)
                    return false;
            }
            return true;
        }

        public static bool CheckLegacyPassword(IDLDocument doc, IWin32Window parentWindow)
        {
            IField field_cp_password = ((INode)doc.Root).GetField(CPPasswordFieldName);
            // A codeplug without the cpp field has no legacy password and passes.
            if (field_cp_password == null)
            {
                return true;
            }

            string archFilePath = doc.ArchFilePath;
            string dispString;
            if (File.Exists(archFilePath))
            {
                dispString = String.Format(CPFileDisplayFormat, Path.GetFileName(archFilePath));
            }
            else
            {
                dispString = String.Format(DeviceDisplayFormat, ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/tetra_equip_id").StrValue, ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/issi").StrValue, ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/serial_num").StrValue);
            }
            using (InputPasswordForm form = new InputPasswordForm(dispString, (byte[])field_cp_password.CPValue))
            {
                // Prompts only when the stored value decrypts to a non-empty string and the form
                // reports no password present; every other case passes without a dialog.
                if (!(String.IsNullOrEmpty(CpaClass.Decrypt((byte[])field_cp_password.CPValue))) && !form.IsPasswordPresent())
                {
                    if (parentWindow == null)
                        parentWindow = WorkbenchSingleton.Workbench as IWin32Window;
                    form.ShowDialog(parentWindow);
                    if (form.DialogResult != DialogResult.OK)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Null when cpu_id is missing or is not a string field.
        /// </summary>
        private static string GetCpuId(IDLDocument doc)
        {
            String retCpuId = null;
            IStrField cpuID = ((INode)doc.Root).GetField("/cp_all_t/cp_root_block/root_data/cpu_id") as IStrField;
            if (cpuID != null)
            {
                retCpuId = cpuID.StrValue;
            }
            return retCpuId;
        }
    }
}
