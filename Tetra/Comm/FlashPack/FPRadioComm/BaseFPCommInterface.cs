using System;
using System.Collections.Generic;
using System.ComponentModel;
using Tetra.Comm.Interfaces;
using BELVEVEX.Utility;
using Tetra.Comm.FlashPack.FPCommonUtil;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Comm.FlashPack.FPRadioComm
{
    /// <summary>
    /// Base for radio-specific flash pack access; the release ID is built once per instance, so a
    /// new instance is needed to see a changed radio.
    /// </summary>
    public abstract class BaseFPCommInterface
    {
        protected IRadio _radio;
        protected ReleaseID _releaseID;


        /// <summary>
        /// Reads release ID data from the radio during construction, so creating an instance can
        /// throw before any pack method is called.
        /// </summary>
        public BaseFPCommInterface(IRadio radio)
        {
            _radio = radio;
            CreateReleaseID();
        }

        /// <summary>
        /// this interface is for client that needs fp version information.
        /// for CPS, no use.
        /// return null if no flash pack in radio.
        /// </summary>
        /// <param name="fpVerInfo"></param>
        public virtual void GetFPVersion(out fp_version_t[] fpVerInfo)
        {
            // FPInfo stays null when the radio returned no release ID image, which is how "no
            // flash pack" is reported.
            if (_releaseID.FPInfo != null)
            {
                // Hands out a new array so callers cannot replace entries of the cached pack list.
                fpVerInfo = new fp_version_t[_releaseID.FPInfo.fp_packs.Length];
                _releaseID.FPInfo.fp_packs.CopyTo(fpVerInfo, 0);
            }
            else
            {
                fpVerInfo = null;
            }
        }

        // <summary>
        // to find the range where flashpack may live
        // </summary>
        private void CreateReleaseID()
        {
            _releaseID = new ReleaseID();
            // A null result is not an error; the release ID is then left uninitialised and FPInfo
            // stays null.
            byte[] resMemData = FPRadioOperation.GetReleaseIDImageData(_radio);

            if (resMemData != null)
            {
                // Only little-endian radios are handled; a big-endian radio with release ID data
                // is rejected before any parsing.
                if (_radio.ByteOrder == ByteOrder.BigEndian)
                {
                    throw new CCustomException(CommRC.UNIT_NOT_SUPPORT.ToString());
                }

                // Init failure means the image could not be parsed for this model and CP version,
                // so construction fails instead of continuing with partial ranges.
                if (!_releaseID.Init(_radio.ByteOrder, (uint)_radio.ModelType, _radio.CPVersion, resMemData))
                {
                    throw new CCustomException("RD5050", "Create ReleaseID failed");
                }
            }
        }


        /// <summary>
        /// Tetra.CPS calls this method to check local languages option
        /// </summary>
        /// <returns></returns>
        public abstract bool IsLLPAvailable();
        /// <summary>
        /// Tetra.CPS calls this method to read LLP headers information which be used 
        /// to determine language in UI.
        /// </summary>
        /// <param name="packHeader">pack header result value</param>
        public abstract void ReadRadioLLPHeader(out PackHeader packHeader);
        /// <summary>
        /// Tetra.CPS calls this method to read LP headers information which be used
        /// to select language in UI.
        /// </summary>
        /// <param name="packHeader">pack header result value</param>
        public abstract void ReadRadioLPHeader(out List<PackHeader> packHeader);

        /// <summary>
        /// This method is used to read LLP data from the radio before doing radio reprogramming (ie. upgrade).
        /// </summary>
        /// <returns>LLP data, or null if the radio has none.</returns>
        public abstract byte[] ReadRadioLLP();
        /// <summary>
        /// Tetra.CPS calls this method to write LP image after language writing is complication.
        /// </summary>
        /// <param name="packs">language pack header</param>
        /// <param name="swUrl">file path</param>
        /// <param name="handler">writing progress</param>
        public abstract void WriteRadioLP(List<PackHeader> packs, string swUrl, ProgressChangedEventHandler handler);

        /// <summary>
        /// Tetra.CPS calls this method to rewrite LLP data that backuped before.
        /// LLP as default should not be deleted from the radio, because this bring in a
        /// possibility which the radio hardware not stable enough after a long time using.
        /// </summary>
        /// <param name="llp">data that will be writed to the radio</param>
        public abstract void WriteRadioLLP(byte[] llp);

    }
}
