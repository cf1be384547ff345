/*
 * Converts between codeplug field types, the text shown in the lab grid and raw field bytes, and
 * moves whole codeplug images between the active lab window's document and LabSwitchStatusBag.
 * GetCpFieldDataProperty picks an editing type and upper bound for a field, GetValueFromString
 * parses edited text in the base chosen by the formatter, and GetRawBytesFromValue writes a value
 * back with the highest-order byte first. The pack and unpack methods both act on the workbench's
 * active child window and return early unless it is a lab view with a document. Packing stores the
 * image in the bag and re-initializes the right view, while unpacking reads the stored image back
 * into the document.
 */
namespace Tetra.Functional.LabView
{
    using System;
    using BELVEVEX.Base;
    using BELVEVEX.Controller;
    using BELVEVEX.Controls;
    using BELVEVEX.CPService.Interface;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.Tetra.CP;
    using BELVEVEX.Tetra.CP.Utility;
    using Pritatro.Common.Communication.TetraUtility;

    /// <summary>
    /// Lab view utility class.
    /// </summary>
    public static class LabUtility
    {
        /// <summary>
        /// Get the property of a field in CP.
        /// </summary>
        /// <param name="cpField">The CP tetra field instance.</param>
        /// <param name="nType">The output data type.</param>
        /// <param name="nMaxValue">The max value of this field CP can represents.</param>
        public static void GetCpFieldDataProperty(
                                   TetraCpField cpField,
                                   out NumberDataType nType,
                                   out Int64 nMaxValue)
        {
            TetraCpFieldType cpFieldDataType = cpField.CodeplugFieldType;

            // Initialize the num data type and max value.
            nType = NumberDataType.StringType;
            // These defaults stay in force for the None case, so such a field is edited as a
            // string with a bound of zero.
            nMaxValue = 0;

            switch (cpFieldDataType)
            {
                case TetraCpFieldType.U8:
                    // The bound is derived from the field's bit width rather than the byte size,
                    // for example a BitLength of 5 gives 2^5 - 1 = 31.
                    nType = NumberDataType.ByteType;

                    // BitLength returns the number of bits
                    nMaxValue = (int)Math.Pow(2, cpField.BitLength) - 1;
                    break;

                case TetraCpFieldType.S8:
                case TetraCpFieldType.Boolean:
                    // Boolean shares the signed byte type, so its bound is the signed byte maximum
                    // rather than 1.
                    nType = NumberDataType.SByteType;
                    nMaxValue = 127;
                    break;

                case TetraCpFieldType.Char:
                case TetraCpFieldType.UInt8:
                case TetraCpFieldType.UTInt8:
                    nType = NumberDataType.ByteType;
                    nMaxValue = 255;
                    break;

                case TetraCpFieldType.UInt16:
                case TetraCpFieldType.UTInt16:
                case TetraCpFieldType.UUTInt8:
                    nType = NumberDataType.UShortType;
                    nMaxValue = 65535;
                    break;

                case TetraCpFieldType.S16:
                    nType = NumberDataType.ShortType;
                    nMaxValue = 32767;
                    break;

                case TetraCpFieldType.UInt32:
                case TetraCpFieldType.IDNum:
                    nType = NumberDataType.StringType;     // just for disable up/down key
                    // The bound is the full unsigned 32-bit range even though the editing type is
                    // string.
                    nMaxValue = 4294967295;
                    break;

                case TetraCpFieldType.S32:
                    nType = NumberDataType.IntType;
                    nMaxValue = 2147483647;
                    break;

                case TetraCpFieldType.None:
                    break;

                default:
                    // Any field type not listed above is rejected here instead of falling back to
                    // the string defaults.
                    throw new CCustomException(LVErrorCode.LV0008_CPFieldTypeError.ToString(),
                                               "Can not handle the CP field type!");
            }
        }

        /// <summary>
        /// Convert gui string to actual value.
        /// </summary>
        /// <param name="type">CpTetraFieldType.</param>
        /// <param name="sText">Gui string.</param>
        /// <param name="fType">Gui formatter type.</param>
        /// <returns>The actual value.</returns>
        public static Int64 GetValueFromString(TetraCpFieldType type, string sText, FormatterType fType)
        {
            Int64 nValue = 0;
            int numBase = 10;

            if (string.IsNullOrEmpty(sText))
            {
                // Null or empty text parses as zero for every field type.
                return 0;
            }

            // Ascii is not listed, so it and None both leave the base at 10.
            switch (fType)
            {
                case FormatterType.Hex:
                    numBase = 16;
                    break;
                case FormatterType.Decimal:
                    numBase = 10;
                    break;
                case FormatterType.Binary:
                    numBase = 2;
                    break;
                case FormatterType.None:
                    break;
            }

            {
                try
                {
                    switch (type)
                    {
                        case TetraCpFieldType.U8:
                            // In base 16, Convert.ToByte("1F", 16) gives 31. Text outside the
                            // target type's range or not valid in the base raises an exception
                            // from Convert.
                            nValue = Convert.ToByte(sText, numBase);
                            break;
                        case TetraCpFieldType.S8:
                        case TetraCpFieldType.Boolean:
                            // In base 2 or 16 the Convert methods read the top bit as a sign bit,
                            // so "FF" in hex gives -1 here rather than failing.
                            nValue = Convert.ToSByte(sText, numBase);
                            break;
                        case TetraCpFieldType.Char:
                        case TetraCpFieldType.UInt8:
                        case TetraCpFieldType.UTInt8:
                            nValue = Convert.ToByte(sText, numBase);
                            break;
                        case TetraCpFieldType.UInt16:
                        case TetraCpFieldType.UTInt16:
                        case TetraCpFieldType.UUTInt8:
                            nValue = Convert.ToUInt16(sText, numBase);
                            break;
                        case TetraCpFieldType.S16:
                            nValue = Convert.ToInt16(sText, numBase);
                            break;
                        case TetraCpFieldType.UInt32:
                        case TetraCpFieldType.IDNum:
                            nValue = Convert.ToUInt32(sText, numBase);
                            break;
                        case TetraCpFieldType.S32:
                            nValue = Convert.ToInt32(sText, numBase);
                            // Field types not matched here, such as None, leave the result at
                            // zero.
                            break;
                    }
                }
                catch (Exception)
                {
                    // Any parse error is passed on unchanged to the caller.
                    throw;
                }
            }

            return nValue;
        }

        /// <summary>
        /// Get the bytes array from value in unsigned format.
        /// </summary>
        /// <param name="nBytesLength">The bytes length.</param>
        /// <param name="bytes">Bytes from field.</param>
        /// <param name="nValue">The actual value.</param>
        public static void GetRawBytesFromValue(int nBytesLength, ref Byte[] bytes, Int64 nValue)
        {
            if (bytes.Length < nBytesLength)
            {
                // An array shorter than the requested length is left untouched without any error.
                return;
            }

            int i = 0;

            // Bytes are filled from the last index back to index 0, so the most significant byte
            // lands first; with length 2 and value 0x1234 the result is bytes[0] = 0x12 and
            // bytes[1] = 0x34.
            for (i = nBytesLength - 1; i >= 0; i--)
            {
                bytes[i] = (Byte)(nValue & 0xFF);
                // Bits above nBytesLength bytes are dropped, and a negative value keeps its two's
                // complement bytes, so -1 with length 2 gives FF FF.
                nValue >>= 8;
            }
        }

        #region Interface for CPS and Tetra Manager

        /// <summary>
        /// Convert the bytes from switch status bag to document.
        /// </summary>
        public static void UnPackCodeplugImageToDocument()
        {
            // Only a lab view window keeps a codeplug image in LabSwitchStatusBag, so other
            // windows are skipped.
            if (!WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
            {
                return;
            }

            // Get the document instance to unpack codeplug data
            // Get the root node first.
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();

            if (null == doc)
            {
                return;
            }

            // The services object is chosen by the document's radio version and model and is
            // disposed once the unpack finishes.
            using (ICPServices instance =
                            BELVEVEX.CPService.CPServiceFactory.CreateCPServices(doc.RadioInfor.Version, doc.RadioInfor.Model))
            {
                // The image is whatever was last stored for this window by
                // PackDocumentToCodeplugImage or another SetCodeplugImage call, or null if nothing
                // was stored.
                Byte[] codeplugImage = LabSwitchStatusBag.GetCodeplugImage(WorkbenchSingleton.Workbench.ActiveChildWindow);

                // Unpack data from codeplug to document
                instance.UnpackData(codeplugImage, doc, false);
            }
        }

        /// <summary>
        /// Convert the document bytes to switch status bag.
        /// </summary>
        public static void PackDocumentToCodeplugImage()
        {
            if (!WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
            {
                return;
            }

            // Get the document instance to unpack codeplug data
            // Get the root node first.
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();

            if (null == doc)
            {
                return;
            }

            // PackData fills this reference, so it starts as null.
            Byte[] codeplugImage = null;

            using (ICPServices instance =
                           BELVEVEX.CPService.CPServiceFactory.CreateCPServices(doc.RadioInfor.Version, doc.RadioInfor.Model))
            {
                // Pack data 
                instance.PackData(ref codeplugImage, doc);
            }

            // The bag entry is keyed by the window, so each open lab window keeps its own image.
            LabSwitchStatusBag.SetCodeplugImage(WorkbenchSingleton.Workbench.ActiveChildWindow, codeplugImage);

            // Refresh Lab views.
            WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.Init(WorkbenchSingleton.Workbench.ActiveChildWindow);
        }
        #endregion
    }
}
