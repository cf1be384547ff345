using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.FlashPack.FPCommonUtil;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// The local language pack as read from and written to a radio: a flash pack whose prompts
    /// (Huffman coded) are the entries' texts in order, message then abbreviation of each entry.
    /// </summary>
    public static partial class LLPHandler
    {
        /// <summary>The pack read with each document: the template its texts are written back into.</summary>
        private static readonly ConditionalWeakTable<IDLDocument, byte[]> _radioPacks = new ConditionalWeakTable<IDLDocument, byte[]>();

        /// <summary>
        /// Puts the texts of the radio's LLP pack into the entries (message, abbreviation); no pack
        /// empties the LLP. The pack is kept as the template of BuildLLPBinFromVirtualField.
        /// </summary>
        public static void PaseLLPBinToVirtualField(IDLDocument doc, byte[] llpData)
        {
            IRecSet entries = doc == null ? null : doc.Root.GetNode(EntryPath) as IRecSet;
            if (entries == null)
            {
                return;
            }
            _radioPacks.Remove(doc);
            if (llpData == null || llpData.Length == 0)
            {
                ClearLLP(doc);
                return;
            }
            string[] prompts = ParsePrompts(llpData);
            int i = 0;
            foreach (IRecord entry in entries)
            {
                SetText(entry.GetField("message"), prompts, 2 * i);
                SetText(entry.GetField("abbreviation"), prompts, 2 * i + 1);
                i++;
            }
            _radioPacks.Add(doc, (byte[])llpData.Clone());
        }

        /// <summary>
        /// The radio's LLP pack with the entries' current texts, built on the pack read with the
        /// document; null when the document was not read with one (then no LLP is written).
        /// </summary>
        public static byte[] BuildLLPBinFromVirtualField(IDLDocument doc)
        {
            byte[] template;
            IRecSet entries = doc == null ? null : doc.Root.GetNode(EntryPath) as IRecSet;
            if (entries == null || !_radioPacks.TryGetValue(doc, out template))
            {
                return null;
            }
            string[] prompts = ParsePrompts(template);
            int i = 0;
            foreach (IRecord entry in entries)
            {
                GetText(entry.GetField("message"), prompts, 2 * i);
                GetText(entry.GetField("abbreviation"), prompts, 2 * i + 1);
                i++;
            }
            FPLocalLanguage pack = OpenPack(template);
            pack.BuildLLPData(prompts);
            return pack.Data;
        }

        private static FPLocalLanguage OpenPack(byte[] llpData)
        {
            FPLocalLanguage pack = new FPLocalLanguage((byte[])llpData.Clone(), (uint)llpData.Length);
            if (!pack.InitData())
            {
                throw new CCustomException(CommRC.FP_PARSE_LLP_FAIL.ToString(), "The local language pack is not valid.");
            }
            return pack;
        }

        private static string[] ParsePrompts(byte[] llpData)
        {
            List<string> ids;
            string[] prompts;
            OpenPack(llpData).ParseLLPData(out ids, out prompts);
            return prompts ?? new string[0];
        }

        private static void SetText(IField field, string[] prompts, int index)
        {
            if (field != null && index < prompts.Length)
            {
                field.StrValue = prompts[index] ?? string.Empty;
            }
        }

        private static void GetText(IField field, string[] prompts, int index)
        {
            if (field != null && index < prompts.Length)
            {
                prompts[index] = field.StrValue ?? string.Empty;
            }
        }
    }
}
