using System;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using BELVEVEX.Tetra.PackManager;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;

namespace Tetra.Comm.FlashPack.FPCommonUtil
{
    [Serializable]
    public class ReleaseID
    {
        /// <summary>
        /// Stays big-endian until a successful Init; the ByteOrder property reports big-endian
        /// whenever _init is false.
        /// </summary>
        private ByteOrder _byteOrder = ByteOrder.BigEndian;
        private ReleaseIDData _data = new ReleaseIDData();
        /// <summary>
        /// Set only at the end of a successful Init; every accessor tests it first.
        /// </summary>
        private bool _init = false;
        private bool _hasFP = false;
	    private bool _isFrodoRadio = false;
        /// <summary>
        /// Starts as LEGACY, which Init rejects, so it holds another format only once Init gets
        /// past that check.
        /// </summary>
        private ReleaseIDType _resType = ReleaseIDType.LEGACY;

        public bool HasFP
        {
            get { return (this._init && this._hasFP); }
        }
        public ByteOrder ByteOrder
        {
            get { return this._init ? this._byteOrder : Pritatro.Common.Communication.TetraUtility.ByteOrder.BigEndian; }
        }
        public fp_info_t FPInfo
        {
            // Returns null unless Init succeeded and the model has a flash pack.
            get { return (this._init && this._hasFP) ? this._data.flashPackInfo : null; }
        }

        public bool GetPlatform(out ushort platform)
        {
            platform = 0;
            // Without a successful Init the result is false with platform 0; after one it is true
            // unless parsing throws.
            if (this._init)
            {
                try
                {
                    //little-endian
                    if ((this._resType == ReleaseIDType.LINUX_LITTLE_EN) ||
                        (this._resType == ReleaseIDType.WinCE_LITTLE_EN))
                    {
                        // Little-endian releases store one decimal digit per character, so
                        // characters 1 and 2 are combined as hex nibbles. Example: "4" and "3"
                        // give 0x43.
                        platform = (ushort)(((Convert.ToByte(_data.releaseVersionData.Substring(1, 1)) * 16) +
                                              Convert.ToByte(_data.releaseVersionData.Substring(2, 1))));
                    }
						else if( !this._isFrodoRadio )
						{
							// Here the two characters are read as one decimal number, while on
							// Frodo radios they are read as hex. Example: "43" gives 43 decimal,
							// or 0x43 on a Frodo radio.
							platform = Convert.ToUInt16(_data.releaseVersionData.Substring(1, 2));
						}
						else
						{
							platform = Convert.ToUInt16(_data.releaseVersionData.Substring(1, 2), 16);
						}
                }
                catch
                {
                    // Version text shorter than three characters, or a character Convert cannot
                    // read, throws and ends here with platform 0.
                    platform = 0;
                    return false;
                }
            }

            return this._init;
        }
        public bool GetSwVersion(out ushort swVer)
        {
            swVer = 0;
            // Same contract as GetPlatform: false with 0 before Init, true after it unless parsing
            // throws.
            if (this._init)
            {
                try
                {
                    if ((this._resType == ReleaseIDType.LINUX_LITTLE_EN) || 
                        (this._resType == ReleaseIDType.WinCE_LITTLE_EN))
                    {
                        // Characters 8 to 11 are read as four hex nibbles, each taken as a decimal
                        // digit. Example: "1234" gives 0x1234.
                        swVer = (ushort)((Convert.ToByte(_data.releaseVersionData.Substring(8, 1)) * 4096) +
                                          (Convert.ToByte(_data.releaseVersionData.Substring(9, 1)) * 256) +
                                          (Convert.ToByte(_data.releaseVersionData.Substring(10, 1)) * 16) +
                                           Convert.ToByte(_data.releaseVersionData.Substring(11, 1)));                        
                    }
						else if( !this._isFrodoRadio )
						{
							// The high byte is decimal digits 4 and 5 and the low byte is digits 7
							// and 8. Example: "12" and "34" give (12<<8)+34.
							swVer = (ushort)((((((byte) _data.releaseVersionData[4] - 48) * 10 +
								((byte) _data.releaseVersionData[5] - 48)) << 8) +
								(((byte) _data.releaseVersionData[7] - 48) * 10 +
								((byte) _data.releaseVersionData[8] - 48))));
						}
						else
						{
							// On Frodo radios characters 8 to 11 are treated as hex nibbles, but
							// subtracting 48 only converts the digits 0 to 9 correctly.
							swVer = (ushort)((((((byte) _data.releaseVersionData[8] - 48) * 16 +
								((byte) _data.releaseVersionData[9] - 48)) << 8) +
								(((byte) _data.releaseVersionData[10] - 48) * 16 +
								((byte) _data.releaseVersionData[11] - 48))));
						}
                }
                catch
                {
                    // Reached when the version text is too short for the characters read, or when
                    // a little-endian character is not a decimal digit.
                    swVer = 0;
                    return false;
                }
            }

            return this._init;
        }
        public bool GetStrSwInfo(out string swVer)
        {
            swVer = "";
            if (this._init)
            {
                try
                {
                    //little-endian
                    if ((this._resType == ReleaseIDType.LINUX_LITTLE_EN) ||
                        (this._resType == ReleaseIDType.WinCE_LITTLE_EN))
                    {
                        // Little-endian releases return the version text exactly as stored.
                        swVer = _data.releaseVersionData;
                    }
                    else
                    {
                        ushort ver = 0;
                        if (this.GetSwVersion(out ver))
                        {
                            // Formatted in uppercase hex without padding. Example: (12<<8)+34 is
                            // 0xC22, giving "C22".
                            swVer = string.Format("{0:X}", ver);
                        }
                        else
                        {
                            // A failed GetSwVersion returns false with swVer left empty.
                            return false;
                        }

                    }
                }
                catch
                {
                    swVer = "";
                    return false;
                }
            }

            return this._init;
        }
        public bool GetStrFullSwInfo(out string swVer)
        {
            swVer = "";
            if (this._init)
            {
                try
                {
                    //little-endian
                    if ((this._resType == ReleaseIDType.LINUX_LITTLE_EN) ||
                        (this._resType == ReleaseIDType.WinCE_LITTLE_EN))
                    {
                        // Little-endian releases get no extra prefix, so the full text equals the
                        // GetStrSwInfo result.
                        return this.GetStrSwInfo(out swVer);
                    }

                    string ver = "";
                    if (this.GetStrSwInfo(out ver))
                    {
						if( !this._isFrodoRadio )
						{
							// Characters 1 and 2 are read as decimal and shown in hex, followed by
							// a fixed "???" part and the hex version. Example: "43" and version
							// 0xC22 give the first character followed by "2B.???.C22".
							swVer = _data.releaseVersionData.Substring(0, 1) +
								string.Format("{0:X}", Convert.ToUInt16(_data.releaseVersionData.Substring(1, 2))) +
								"." + "???" + "." + ver;
						}
						else
						{
							// Frodo radios copy characters 1 and 2 as stored, so the same example
							// gives the first character followed by "43.???.C22".
							swVer = _data.releaseVersionData.Substring(0, 1) +
								_data.releaseVersionData.Substring(1, 2) +
								"." + "???" + "." + ver;
						}
					}
					else
					{
						return false;
					}

				}
				catch
				{
					swVer = "";
					return false;
				}
            }

            return this._init;
        }

        public bool Init(ByteOrder byteOrder, uint modelType, string cpVer, byte[] imgData)
        {
            try
            {
                if ((0 == modelType) ||
                    string.IsNullOrEmpty(cpVer) ||
                    (null == imgData))
                {
                    // Rejects a zero model type, an empty codeplug version or missing image data
                    // before any state changes.
                    return false;
                }

                this._byteOrder = byteOrder;
                // _byteOrder and _hasFP are stored before the checks below, so a later failure
                // still leaves them changed.
                this._hasFP = CommUtil.CheckFPExisting(modelType);
                IModel tmpModel = ModelHandlerFactorySingleton.GetInstance().GetModel((int)modelType);
                if (null == tmpModel)
                {
                    return false;
                }
                // cpVer is parsed as hex, so an invalid string throws and is caught below,
                // returning false.
                this._resType = CommUtil.GetReleaseIDType(Convert.ToUInt32(cpVer, 16), tmpModel.UniqueModelNumber);
                if (ReleaseIDType.LEGACY == this._resType)
                {
                    return false;
                }
                // Little-endian formats read the block with flash-pack info; all other formats
                // read it without.
                if ((ReleaseIDType.LINUX_LITTLE_EN == this._resType) ||
                    (ReleaseIDType.WinCE_LITTLE_EN == this._resType))
                {
                    this._data.GetInfowithFPfromRaw(imgData);
                }
                else
                {
                    this._data.GetInfowithoutFPfromRaw(imgData);
                }

                if (this.IsValidate())
                {
                    // The flash-pack addresses are swapped to host order only once validation
                    // passes, so a second successful Init on the same data would swap them again.
                    if (this._hasFP && (ByteOrder.BigEndian == this._byteOrder))
                    {
                        ByteOrderOp.ReverseBytesRaw(ref this._data.flashPackInfo.pFPEndAdd);
                        ByteOrderOp.ReverseBytesRaw(ref this._data.flashPackInfo.pFPStartAdd);
                    }

                    this._init = true;
                }

                return this._init;
            }
            catch (CCustomException cex)
            {
                // Exceptions are logged and turned into a false result instead of being passed on.
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(cex, cex.ErrorID);
                return false;
            }
            catch (Exception err)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(err, "Generic Error");
                return false;
            }
        }

        private bool IsValidate()
        {
            if (null == this._data)
            {
                return false;
            }
            if ((null == this._data.copyrightString) ||
                (string.Empty == this._data.copyrightString) || 
                ((-1 == this._data.copyrightString.IndexOf("Pritatro Inc")) &&
                 (-1 == this._data.copyrightString.IndexOf("Pritatro Solutions"))))
            {
                return false;
            }

            return true;
        }
    }
}
