namespace BELVEVEX.DL
{
    /// <summary>How a field is stored in the codeplug image; also the .NET type of its CPValue.</summary>
    public enum StorageType
    {
        /// <summary>Not stored (virtual or dummy fields).</summary>
        None,
        /// <summary>1 byte, CPValue bool.</summary>
        Boolean,
        /// <summary>1 byte, CPValue byte.</summary>
        U8,
        /// <summary>1 byte, CPValue sbyte.</summary>
        S8,
        /// <summary>2 bytes, CPValue ushort.</summary>
        U16,
        /// <summary>2 bytes, CPValue short.</summary>
        S16,
        /// <summary>4 bytes, CPValue uint.</summary>
        U32,
        /// <summary>4 bytes, CPValue int.</summary>
        S32,
        /// <summary>Length characters of CharSize bytes, CPValue string (one char per code unit).</summary>
        Chars,
        /// <summary>Length bytes, CPValue byte[].</summary>
        Bytes
    }
}
