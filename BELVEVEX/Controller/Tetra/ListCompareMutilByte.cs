using System.Collections;
using System.Text;

namespace BELVEVEX.Controller.Tetra
{
    /// <summary>
    /// Sort order of the radios that sort their lists byte by byte (MILAN2 and the old talkgroup
    /// layout): the aliases are compared as the bytes of their multi-byte (code page) text, with
    /// letters folded to upper case; equal aliases keep their entry order.
    /// Compares objects that have the properties Alias (string) and EntryNum (int), or strings.
    /// </summary>
    public class ListCompareMutilByte : IComparer
    {
        /// <summary>Code page of the multi-byte text (Windows Latin 1 by default).</summary>
        private readonly Encoding encoding;

        public ListCompareMutilByte()
            : this(1252)
        {
        }

        public ListCompareMutilByte(int codepage)
        {
            encoding = Encoding.GetEncoding(codepage);
        }

        public int Compare(object x, object y)
        {
            byte[] a = encoding.GetBytes((AliasOf(x) ?? string.Empty).ToUpperInvariant());
            byte[] b = encoding.GetBytes((AliasOf(y) ?? string.Empty).ToUpperInvariant());
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return a[i].CompareTo(b[i]);
                }
            }
            if (a.Length != b.Length)
            {
                return a.Length.CompareTo(b.Length);
            }
            return EntryOf(x).CompareTo(EntryOf(y));
        }

        private static string AliasOf(object item)
        {
            if (item == null || item is string)
            {
                return item as string;
            }
            System.Reflection.PropertyInfo alias = item.GetType().GetProperty("Alias");
            return alias == null ? item.ToString() : alias.GetValue(item, null) as string;
        }

        private static int EntryOf(object item)
        {
            System.Reflection.PropertyInfo entry = item == null ? null : item.GetType().GetProperty("EntryNum");
            return entry == null ? 0 : (int)entry.GetValue(item, null);
        }
    }
}
