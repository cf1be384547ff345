/*
 * Base for radio tasks that own one connected radio handle and fill in the task's descriptive
 * fields from it. ConnectRadio opens the radio through the device manager and stores the handle in
 * _radio. Derived tasks use that handle in their work and then call DisconnectRadio, which
 * releases and clears it. The identity fields (model, serial number, TEI, ISSI, version) are read
 * only in codeplugging or production-test mode, and each empty value falls back to the localized
 * "unknown" text.
 */
namespace Tetra.RadioOperation
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using BELVEVEX.Base;
    using BELVEVEX.Constant;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.TaskManager;


    using Tetra.Comm.Interfaces;
    using Tetra.Functional;
    using Tetra.Functional.Constants;
    using Tetra.Functional.Util;

    [Serializable]
    public abstract class AbstractRadioOpTask : AbstractTask
    {
        /// <summary>
        /// Null until ConnectRadio succeeds and again after DisconnectRadio; derived tasks read it
        /// during their work.
        /// </summary>
        protected IRadio _radio { get; set; }
        protected AbstractRadioOpTask()
        {
        }

        /// <summary>
        /// Serialization constructor; this class adds no serialized state of its own.
        /// </summary>
        protected AbstractRadioOpTask(SerializationInfo info, StreamingContext context) : base(info, context) { }


        public override bool ConnectRadio()
        {
            _radio = DeviceManagerSingleton.Instance.ConnectRadio(CpuId, -1);

            // A failed connection returns false before any descriptive field is touched, so those
            // fields keep their previous values.
            if (_radio == null)
            {
                return false;
            }
            // Any exception while filling the descriptive fields is swallowed, so a connected
            // radio still yields true with only the fields set before the failure.
            try
            {

                this.DevicePort = DeviceManagerSingleton.Instance.GetDeviceInfo(CpuId).DisplayName;

                if (string.IsNullOrEmpty(this.DevicePort))
                {
                    this.DevicePort = ResourceServiceSingleton.LanguageResource().GetString("__task_win_desc_unknow");
                }

                // In other device modes only DevicePort is filled from the radio.
                if (_radio.Profile.DeviceMode == Pritatro.Common.Communication.CommonUtil.DeviceMode.Codeplugging || _radio.Profile.DeviceMode == Pritatro.Common.Communication.CommonUtil.DeviceMode.ProductionTest)
                {
                    var modelData = RadioUtilFactory.Instance.ReadModelInfo(_radio);
                    // A null model-info result leaves ModelType unchanged.
                    if (modelData != null)
                    {
                        this.ModelType = modelData.ModelType;
                    }

                    this.SerialNumber = _radio.SerialNumber;

                    if (string.IsNullOrEmpty(this.SerialNumber))
                    {
                        this.SerialNumber = ResourceServiceSingleton.LanguageResource().GetString("__task_win_desc_unknow");
                    }

                    this.TEI = _radio.TEI;

                    if (string.IsNullOrEmpty(this.TEI))
                    {
                        this.TEI = ResourceServiceSingleton.LanguageResource().GetString("__task_win_desc_unknow");
                    }

                    this.ISSI = _radio.Issi.ToString();

                    if (string.IsNullOrEmpty(this.ISSI))
                    {
                        this.ISSI = ResourceServiceSingleton.LanguageResource().GetString("__task_win_desc_unknow");
                    }

                    this.RadioVersion = new SwInfo4Gui(_radio.RadioVersion, _radio.CPVersion).FriendlyName;

                    if (string.IsNullOrEmpty(this.RadioVersion))
                    {
                        this.RadioVersion = ResourceServiceSingleton.LanguageResource().GetString("__task_win_desc_unknow");
                    }
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        public override void DisconnectRadio()
        {
            DeviceManagerSingleton.Instance.DisconnectRadio(_radio);
            // Cleared so a later operation has to connect again through ConnectRadio.
            _radio = null;
        }

        /// <summary>
        /// Writes only the base task's state; the radio handle is not serialized.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
