/*
 * Button handlers for a certificate record. Import reads a chosen .cps file, checks that it starts
 * with the WTLS begin marker and ends with the end marker, and stores the bytes between them in
 * the record's body, length and alias fields; reset clears those same fields. Both handlers take
 * the record as the parent of the first bound field in the event arguments. Both mark the document
 * modified with undo and redo disabled for the change, and failed checks are reported with message
 * dialogs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.Gui;
using BELVEVEX.DL.Interface;
using BELVEVEX.Base;
using BELVEVEX.Controller;

namespace Tetra.Packet.Extension
{
    public static class CustomerCertificateListImportResetButton
    {
        /// <summary>
        /// Reads filelength bytes through ReadFile and disposes the reader afterwards.
        /// </summary>
        public static byte[] GetContentFromFile(String filePath, int filelength)
        {
            using (ReadFile readfile = new ReadFile(filePath))
            {
                return readfile.Read(filelength);
            }
        }
        public static void CustomerCertificateListImportButton(object sender, BtnEventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                Dialog.Filter = "CPS files (*.cps)|*.cps";
                Dialog.Multiselect = false;
                Dialog.CheckFileExists = true;
                Dialog.CheckPathExists = true;
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = Dialog.FileName;
                    System.IO.FileInfo FileInfo = new System.IO.FileInfo(fileName);

                    // The file length is narrowed to int, and is also used below as a countdown
                    // index into content.
                    int filelength = (int)FileInfo.Length;
                    string strFa = "-----BEGIN WTLS CERTIFICATE-----";
                    string strFb = "-----END WTLS CERTIFICATE-----";

                    byte[] content = GetContentFromFile(fileName, filelength);
                    // Rejects empty files and files shorter than the 32-character begin marker.
                    if (content.Length == 0 || content.Length < strFa.Length)
                    {
                        new CMsgDialog("__Warning_CertificationFileInvalid", null).Show(null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    byte[] strFaBuffer = new byte[strFa.Length];
                    byte[] strFbBuffer = new byte[strFb.Length];

                    int strFastrFaBufferIndex = strFa.Length;

                    int strFbstrFbBufferIndex = strFb.Length;
                    for (int i = 0; i < strFa.Length; i++)
                    {
                        strFaBuffer[i] = content[i];
                    }
                    // Copies the last 30 bytes (the end-marker length) into strFbBuffer from back
                    // to front. filelength counts down, so for a 100-byte file, bytes 99 down to
                    // 70 fill positions 29 down to 0.
                    for (int i = content.Length; i > content.Length - strFb.Length; i--)
                    {
                        strFbBuffer[--strFbstrFbBufferIndex] = content[--filelength];
                    }
                    // The markers are compared as ASCII with an ordinal comparison, so case and
                    // spacing must match exactly.
                    if (string.Compare(Encoding.ASCII.GetString(strFaBuffer), strFa, StringComparison.Ordinal) != 0)
                    {
                        new CMsgDialog("__Warning_CertificationFileInvalid", null).Show(null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (string.Compare(Encoding.ASCII.GetString(strFbBuffer), strFb, StringComparison.Ordinal) != 0)
                    {
                        new CMsgDialog("__Warning_CertificationFileInvalid", null).Show(null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // The body is what lies between the markers: a 100-byte file gives 100 - 32 -
                    // 30 = 38 bytes, copied from offset 32 onward.
                    int bodySize = content.Length - strFa.Length - strFb.Length;
                    byte[] tmpbuff = new byte[bodySize];

                    for (int i = strFa.Length; i < content.Length - strFb.Length; i++)
                    {
                        tmpbuff[i - strFa.Length] = content[strFastrFaBufferIndex++];
                    }
                    e.Document.SetModifyFlag();
                    e.Document.DisableUndoRedoForCurrentModification();

                    (e.Document.Root as INode).GetSet(@"/cp_all_t/cp_browser_block/browser_data/wtls_cert");
                    IRecord rec = e.BindingFields[0].Parent as IRecord;

                    IRangeField length = rec[@"length"] as IRangeField;
                    IField bodybuff = rec[@"body"];
                    IStrField alias = rec[@"alias"] as IStrField;
                    // The capacity comes from the current body buffer; a body longer than that is
                    // refused before any field of the record is written.
                    long bodyBuffsize = (bodybuff.CPValue as byte[]).Length;
                    byte[] bodyreset = new byte[bodyBuffsize];

                    if (bodySize > bodyBuffsize)
                    {
                        new CMsgDialog("__Warning_CertificationFileSizeInvalid", null).Show(null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The body is first set to a zeroed buffer of full capacity, then the body
                    // bytes are written into its first bodySize positions through CPValue.
                    bodybuff.CPValue = bodyreset;
                    for (int i = 0; i < tmpbuff.Length; i++)
                    {
                        (bodybuff.CPValue as byte[])[i] = tmpbuff[i];
                    }
                    // length records the body size, not the buffer capacity.
                    length.Value = bodySize;
                    // An empty alias is filled from the file name minus its last four characters,
                    // the .cps extension, so certA.cps gives certA. The result is then cut to the
                    // field's maximum length.
                    if (string.IsNullOrEmpty(alias.Value))
                    {
                        alias.Value = FileInfo.Name.Remove(FileInfo.Name.Length - 4);
                    }
                    if (alias.Value.Length > alias.MaxLength)
                    {
                        alias.Value = alias.Value.Substring(0, alias.MaxLength);
                    }

                }
            }

        }

        /// <summary>
        /// Clears the record: length becomes 0, the body is replaced by a zeroed buffer of the same
        /// capacity, and the alias is emptied. No confirmation is asked.
        /// </summary>
        public static void CustomerCertificateListResetButton(object sender, BtnEventArgs e)
        {
            IRecord rec = e.BindingFields[0].Parent as IRecord;

            IRangeField length = rec[@"length"] as IRangeField;
            IField bodybuff = rec[@"body"];
            IStrField alias = rec[@"alias"] as IStrField;
            e.Document.SetModifyFlag();
            e.Document.DisableUndoRedoForCurrentModification();

            byte[] bodyreset = new byte[(long)(bodybuff.CPValue as byte[]).Length];
            length.Value = 0;
            bodybuff.CPValue = bodyreset;
            alias.Value = string.Empty;
        }
    }
}
