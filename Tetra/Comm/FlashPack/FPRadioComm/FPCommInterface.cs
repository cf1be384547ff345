/*
 * Connects a radio to the base flash-pack interface by passing each pack read or write to
 * FPRadioOperation, together with the _radio and _releaseID fields held by the base class. Every
 * public method wraps its call the same way. A CCustomException is logged with its ErrorID and
 * rethrown unchanged. Any other exception is logged as "Generic Error" and wrapped in a new
 * CCustomException with code "RD0001". Reads go through ReadInfo or ReadLLP, and writes go through
 * WriteLP or WriteLLP.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Utility;
using System.ComponentModel;
using Tetra.Comm.FlashPack.FPCommonUtil;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace Tetra.Comm.FlashPack.FPRadioComm
{
    public class FPCommInterface:BaseFPCommInterface
    {
        /// <summary>
        /// Only hands the radio to the base constructor, which supplies the _radio and _releaseID
        /// fields used by every method here.
        /// </summary>
        public FPCommInterface(IRadio radio):base(radio)
        { 
            
        }

        /// <summary>
        /// Reads all pack headers and reports whether any has type LOCAL_LANGUAGE, returning on the
        /// first match; an empty header list gives false.
        /// </summary>
        public override bool IsLLPAvailable()
        {
            try
            {

                List<PackHeader> packHeaderList = null;
                FPRadioOperation.ReadInfo(_radio, _releaseID, out packHeaderList);
                foreach (var packhead in packHeaderList)
                {
                    if (packhead.type== fp_pack_type_t.LOCAL_LANGUAGE)
                    return true;
                }
                return false;
            }
            catch (CCustomException cstExcep)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(cstExcep, cstExcep.ErrorID);
                // A bare throw keeps the original stack trace and error ID, so already-typed
                // errors are not wrapped a second time.
                throw;
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(exception, "Generic Error");
                // Turns any other failure into one error code, so callers only need to catch
                // CCustomException; the original exception stays reachable as the inner exception.
                throw new CCustomException("RD0001", "Generic exception", exception);
            }
        }

        public override void ReadRadioLLPHeader(out PackHeader packHeader)
        {
            try
            {
                // Set first so that the caller receives null when ReadLLP yields no local-language
                // message.
                packHeader = null;
                FPLocalLanguage fpLocalLangMsg = null;
                FPRadioOperation.ReadLLP(_radio, out fpLocalLangMsg, _releaseID);

                if (fpLocalLangMsg != null)
                {
                    // Only the header is returned here; ReadRadioLLP makes the same ReadLLP call
                    // to get the data bytes.
                    packHeader = fpLocalLangMsg.PackHeader;
                }
            }
            catch (CCustomException cstExcep)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(cstExcep, cstExcep.ErrorID);
                throw;
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(exception, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", exception);
            }
        }

        public override void ReadRadioLPHeader(out List<PackHeader> packHeader)
        {
            try
            {
                FPRadioOperation.ReadInfo(_radio,_releaseID, out packHeader);
                // Marks every header returned by ReadInfo as selected before it is given back. The
                // loop order has no effect on the result, because each entry gets the same value.
                for (int i = packHeader.Count - 1; i >= 0; i--)
                {
                    packHeader[i].select = true;
                }
            }
            catch (CCustomException cstExcep)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(cstExcep, cstExcep.ErrorID);
                throw;
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(exception, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", exception);
            }
        }

        public override byte[] ReadRadioLLP()
        {
            try
            {
                FPLocalLanguage fpLocalLangMsg = null;
                FPRadioOperation.ReadLLP(_radio, out fpLocalLangMsg,_releaseID);
                // A null message gives a null return value rather than an empty array, so callers
                // must check for null.
                if (fpLocalLangMsg != null)
                {
                    return fpLocalLangMsg.Data;
                }
                return null;
            }
            catch (CCustomException cstExcep)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(cstExcep, cstExcep.ErrorID);
                throw;
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(exception, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", exception);
            }
        }

        public override void WriteRadioLP(List<PackHeader> packs, string swUrl, ProgressChangedEventHandler handler)
        {
            try
            {
                // The pack list, swUrl and progress handler are passed through unchanged, and
                // FPRadioOperation raises the progress events.
                FPRadioOperation.WriteLP(_radio, _releaseID,packs, swUrl, handler);
            }
            catch (CCustomException cstExcep)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(cstExcep, cstExcep.ErrorID);
                throw;
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(exception, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", exception);
            }
        }

        public override void WriteRadioLLP(byte[] llp)
        {
            try
            {
                // The llp bytes are passed to FPRadioOperation as given, with no length or null
                // check at this level.
                FPRadioOperation.WriteLLP(_radio,_releaseID, llp);
            }
            catch (CCustomException cstExcep)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(cstExcep, cstExcep.ErrorID);
                throw;
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(exception, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", exception);
            }
        }
    }
}
