using BELVEVEX.DL.Interface;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// The local language pack (LLP) of a codeplug: the records of /cp_all_t/ll_pack/entry, each a
    /// user text (message, abbreviation) with its default (def_message, def_abbreviation).
    /// </summary>
    public static partial class LLPHandler
    {
        private const string EntryPath = "/cp_all_t/ll_pack/entry";

        /// <summary>True when the document holds an initialised LLP: an entry with a default text.</summary>
        public static bool IsContainsLLP(IDLDocument doc)
        {
            IRecSet entries = doc == null ? null : doc.Root.GetNode(EntryPath) as IRecSet;
            if (entries == null)
            {
                return false;
            }
            foreach (IRecord entry in entries)
            {
                IField def = entry.GetField("def_message");
                if (def != null && !string.IsNullOrEmpty(def.StrValue))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Sets every entry's message and abbreviation back to its default text.</summary>
        public static void InitDefaultLLP(IDLDocument doc)
        {
            IRecSet entries = doc == null ? null : doc.Root.GetNode(EntryPath) as IRecSet;
            if (entries == null)
            {
                return;
            }
            foreach (IRecord entry in entries)
            {
                CopyText(entry.GetField("def_message"), entry.GetField("message"));
                CopyText(entry.GetField("def_abbreviation"), entry.GetField("abbreviation"));
            }
        }

        /// <summary>Empties the LLP: every entry's texts and default texts, so the document holds no LLP.</summary>
        public static void ClearLLP(IDLDocument doc)
        {
            IRecSet entries = doc == null ? null : doc.Root.GetNode(EntryPath) as IRecSet;
            if (entries == null)
            {
                return;
            }
            foreach (IRecord entry in entries)
            {
                foreach (string name in new[] { "message", "abbreviation", "def_message", "def_abbreviation" })
                {
                    IField field = entry.GetField(name);
                    if (field != null)
                    {
                        field.StrValue = string.Empty;
                    }
                }
            }
        }

        /// <summary>Copies the LLP entries (by record index and field name) from <paramref name="srcNode"/>'s document into <paramref name="destNode"/>'s.</summary>
        public static void CopyLLPNode(INode srcNode, INode destNode)
        {
            INode src = srcNode.Document.Root.GetNode(EntryPath);
            INode dest = destNode.Document.Root.GetNode(EntryPath);
            if (src != null && dest != null)
            {
                dest.CopyValueFrom(src);
            }
        }

        private static void CopyText(IField from, IField to)
        {
            if (from != null && to != null)
            {
                to.StrValue = from.StrValue;
            }
        }
    }
}
