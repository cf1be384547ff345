using System;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>Reading and writing field bytes in a codeplug image, and the default image of a version.</summary>
    public static class TetraCpUtility
    {
        /// <summary>Bits of one value of a field type.</summary>
        public static int BitLenOfCpFieldType(TetraCpFieldType type)
        {
            switch (type)
            {
                case TetraCpFieldType.Boolean:
                case TetraCpFieldType.Char:
                case TetraCpFieldType.S8:
                case TetraCpFieldType.U8:
                case TetraCpFieldType.UInt8:
                case TetraCpFieldType.UTInt8:
                case TetraCpFieldType.UUTInt8: return 8;
                case TetraCpFieldType.S16:
                case TetraCpFieldType.UInt16:
                case TetraCpFieldType.UTInt16: return 16;
                case TetraCpFieldType.IDNum: return 24;
                case TetraCpFieldType.S32:
                case TetraCpFieldType.UInt32: return 32;
                default: return 8;
            }
        }

        /// <summary>The bytes of <paramref name="bitLength"/> bits at <paramref name="offset"/>; a value under a byte is masked.</summary>
        public static byte[] GetDataFromStream(byte[] data, int offset, int bitLength, uint mask)
        {
            var bytes = new byte[(bitLength + 7) / 8];
            Array.Copy(data, offset, bytes, 0, Math.Min(bytes.Length, data.Length - offset));
            if (bitLength < 8 && bytes.Length > 0)
            {
                bytes[0] &= (byte)mask;
            }
            return bytes;
        }

        /// <summary>Writes <paramref name="value"/> (<paramref name="bitLength"/> bits) at <paramref name="offset"/>; a value under a byte keeps the bits outside the mask.</summary>
        public static void SetDataToStream(byte[] data, int offset, byte[] value, int bitLength, uint mask)
        {
            int count = Math.Min((bitLength + 7) / 8, Math.Min(value.Length, data.Length - offset));
            if (bitLength < 8 && count > 0)
            {
                data[offset] = (byte)((data[offset] & ~mask) | (value[0] & mask));
                return;
            }
            Array.Copy(value, 0, data, offset, count);
        }

        /// <summary>The image of a new document of the codeplug version for the model (every field at its default).</summary>
        public static byte[] GetDefaultCpImage(string cpVersion, int modelType)
        {
            string model = modelType.ToString(System.Globalization.CultureInfo.InvariantCulture);
            IDLDocument doc = DLDocumentFactory.CreateDLDocument();
            byte[] image = null;
            using (ICPServices services = CPServiceFactory.CreateCPServices(cpVersion, model))
            {
                services.CreateDefaultData(null, doc);
                services.PackData(ref image, doc);
            }
            return image;
        }
    }
}
