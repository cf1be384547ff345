using System;
using System.Collections.Generic;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.Utility
{
    /// <summary>
    /// Radio-kind tests that 028 (radio operation) asks of CommUtil. (Needs CommUtil to be
    /// declared partial.)
    /// </summary>
    public static partial class CommUtil
    {
        /// <summary>True when the radio is a control head (the CH unit of a mobile).</summary>
        public static bool IsCHRadio(IRadio radio)
        {
            return radio != null && radio.Profile != null && radio.Profile.RadioType == TetraRadioType.CTRH;
        }

        /// <summary>True when an attached device with this hardware id is a control head.</summary>
        public static bool IsCHRadio(uint hwId)
        {
            return DeviceManagerSingleton.Instance.GetAllDeviceInfoList().Exists(
                d => d.HwID == hwId && d.Profile != null && d.Profile.RadioType == TetraRadioType.CTRH);
        }

        /// <summary>True when the radio's model is of a gemstone platform.</summary>
        public static bool IsGemstonePlatform(IRadio radio)
        {
            return radio != null && IsGemstonePlatform(ModelHandlerFactorySingleton.GetInstance().GetModel(radio.ModelType));
        }

        /// <summary>True when the model is of the Frodo or Cyclops product line.</summary>
        public static bool IsFrodoOrCyclopsRadio(IModel model)
        {
            return model != null && (string.Equals(model.ProductLine, ProductName.Frodo.ToString(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(model.ProductLine, "Cyclops", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>True when a control head is attached at the same unique location as the radio.</summary>
        private static bool HasChPartner(IRadio radio)
        {
            if (radio == null || radio.Profile == null)
            {
                return false;
            }
            string location = radio.Profile.UniqueLocation;
            return DeviceManagerSingleton.Instance.GetAllDeviceInfoList().Exists(
                d => d.CpuID != radio.CpuID && d.Profile != null && d.Profile.RadioType == TetraRadioType.CTRH
                    && string.Equals(d.UniqueLocation, location, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>True for a Frodo radio that works through its control head.</summary>
        public static bool FrodoWorkViaCH(IRadio radio)
        {
            return IsFrodoRadio(radio) && HasChPartner(radio);
        }

        /// <summary>True for a Frodo radio programmed directly over its rear USB cable (no control head).</summary>
        public static bool FrodoRadioProgrammViaRearUSBCable(IRadio radio)
        {
            return IsFrodoRadio(radio) && !HasChPartner(radio);
        }

        /// <summary>
        /// True for a legacy radio (one not of a gemstone platform, to which the legacy commands
        /// apply, as in Util.GetPlatformVer) that is not a control head.
        /// </summary>
        public static bool IsLegacyNonCHRadio(IRadio radio)
        {
            return radio != null && radio.Profile != null && !IsGemstonePlatform(radio) && !IsCHRadio(radio);
        }

        /// <summary>The device paired with the radio of this CPU id (e.g. the transceiver of a control head), or null.</summary>
        public static CpsDeviceInfoEventArgs GetPairedDeviceInfo(string cpuId)
        {
            return DeviceManagerSingleton.Instance.GetPairDevice(cpuId);
        }

        /// <summary>
        /// The file-name pattern of the flashstrap for a codeplug version and model, looked up in
        /// the FLASHSTRAP data of the packs: "FS_&lt;model&gt;_&lt;cp version&gt;*" (the hardware
        /// configuration does not change the flashstrap).
        /// </summary>
        public static string GetFlashstrapFileName(string cpVersion, string modelNumber, IList<HwConfigSection> hwConfigSections)
        {
            if (string.IsNullOrEmpty(modelNumber))
            {
                return string.Empty;
            }
            return "FS_" + modelNumber + "_" + (cpVersion ?? string.Empty) + "*";
        }
    }
}
