using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.CommonUtil;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// One attached radio as a row of a radio selection dialog. Set CPUID, then Initialize reads
    /// the radio's device information (OnInitialize, which subclasses extend with their own
    /// checks); an exception of the initialisation is kept in InitException and makes the row
    /// not applicable, its message shown in ErrMsg.
    /// </summary>
    public class RadioInfoBase : INotifyPropertyChanged, IDisposable
    {
        #region Fields
        private bool _isSelected;
        private bool _isUpdating;
        private Exception _initException;
        private bool _applicable = true;
        private bool _disposed;

        /// <summary>Context of the creating (UI) thread: property changes are raised there.</summary>
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Radio data
        public string CPUID { get; set; }

        public ushort ModelType { get; set; }

        public string ModelName { get; set; }

        public string SerialNumber { get; set; }

        public string TEI { get; set; }

        public string RadioVersion { get; set; }

        /// <summary>Software version as shown to the user.</summary>
        public virtual string RadioDisplayVersion
        {
            get { return RadioVersion ?? string.Empty; }
        }

        public string CodeplugVersion { get; set; }

        /// <summary>The port/display name of the device.</summary>
        public string RadioDisplayName { get; set; }

        public string UniqueLocation { get; set; }

        public string PhysicalLocation { get; set; }

        /// <summary>Unit type inside a mobile: 1 is the control head, 0 any other unit.</summary>
        public int RadioType { get; set; }

        /// <summary>Sort key of the units of one mobile: the control head first, then by location.</summary>
        public string SortString
        {
            get { return (RadioType == 1 ? "0" : "1") + (PhysicalLocation ?? string.Empty) + (CPUID ?? string.Empty); }
        }

        /// <summary>The other units at the same unique location.</summary>
        public List<RadioInfoBase> PairInfoList { get; set; }

        /// <summary>The control head of the mobile this unit belongs to, or null.</summary>
        public RadioInfoBase PrimeTrInfo { get; set; }

        /// <summary>Partition health flags of the radio (0 = healthy).</summary>
        public int HealthState { get; set; }

        /// <summary>True for the prime transceiver of a mobile.</summary>
        public bool IsPrime { get; set; }

        /// <summary>True when the prime unit of this unit's mobile (PrimeTrInfo) is selected as well.</summary>
        public bool PrimeTrSelected
        {
            get { return PrimeTrInfo != null && PrimeTrInfo.IsSelected; }
        }

        /// <summary>The firmware file of the radio's software in the firmware folder.</summary>
        public string RadioDefaultFWPath
        {
            get
            {
                SoftWareName sw = SoftWareName.ValidateSoftWareName(RadioVersion);
                return sw == null ? string.Empty : Path.Combine(CommConstants.CommFirmwareDir, sw.SWVersionNoDot + ".z19");
            }
        }

        /// <summary>Start of the language cell of a unit whose languages follow another unit ("aligned with &lt;port&gt;").</summary>
        protected static string AlignStrPrefix
        {
            get { return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_AlignWith_Prefix"); }
        }
        #endregion

        #region State
        public virtual bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>True while Initialize runs.</summary>
        public bool IsUpdating
        {
            get { return _isUpdating; }
            protected set
            {
                _isUpdating = value;
                OnPropertyChanged("IsUpdating");
            }
        }

        /// <summary>The exception of the last initialisation, or null.</summary>
        public virtual Exception InitException
        {
            get { return _initException; }
            set { _initException = value; }
        }

        /// <summary>
        /// A row can be operated on when it initialised without error (and a subclass did not
        /// mark it otherwise).
        /// </summary>
        public virtual bool Applicable
        {
            get { return _applicable && InitException == null; }
            protected set
            {
                _applicable = value;
                OnPropertyChanged("Applicable");
            }
        }

        /// <summary>The message of InitException (its language string), or the ready message.</summary>
        public virtual string ErrMsg
        {
            get
            {
                if (InitException == null)
                {
                    return ReadyMsg;
                }
                CCustomException ce = InitException as CCustomException;
                if (ce != null && !string.IsNullOrEmpty(ce.ErrorID))
                {
                    string text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString(ce.ErrorID);
                    if (!string.IsNullOrEmpty(text) && text != ce.ErrorID)
                    {
                        return text;
                    }
                }
                return InitException.Message;
            }
        }

        /// <summary>Text shown for a row that is ready.</summary>
        protected virtual string ReadyMsg
        {
            get { return BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Ready"); }
        }

        /// <summary>True when the row is applicable but the operation may do something the user should know.</summary>
        public virtual bool HasWarning
        {
            get { return false; }
        }
        #endregion

        #region Initialisation
        /// <summary>
        /// Reads the radio's information; any exception is stored in InitException instead of
        /// being thrown.
        /// </summary>
        public void Initialize()
        {
            IsUpdating = true;
            try
            {
                InitException = null;
                OnInitialize();
            }
            catch (Exception ex)
            {
                InitException = ex;
            }
            finally
            {
                IsUpdating = false;
                OnPropertyChanged("ErrMsg");
            }
        }

        /// <summary>
        /// Fills the row from the device manager's information about CPUID. Throws
        /// RO_WRONG_RADIO_STATUS when the radio is gone or not programmable, and
        /// ROB_READ_MODEL_FAIL when its model is unknown.
        /// </summary>
        protected virtual void OnInitialize()
        {
            CpsDeviceInfoEventArgs info = string.IsNullOrEmpty(CPUID) ? null : DeviceManagerSingleton.Instance.GetDeviceInfo(CPUID);
            if (info == null || !info.ProgrammableDevice)
            {
                throw new CCustomException(ROErrorCode.RO_WRONG_RADIO_STATUS.ToString(), "The radio " + CPUID + " is not attached in programming mode.");
            }
            SerialNumber = info.SerialNumber;
            TEI = info.TEI;
            RadioVersion = info.RadioVersion;
            CodeplugVersion = info.CPVersion;
            HealthState = info.PartionHealthState;
            IsPrime = info.Profile != null && info.Profile.TransSubType == TetraTransSubType.PrimeTransceiver;
            ModelType = info.ModelType;
            UniqueLocation = info.UniqueLocation;
            PhysicalLocation = info.Profile != null ? info.Profile.PhysicalLocation : info.Location;
            RadioDisplayName = info.DisplayName;
            RadioType = (info.Profile != null && (info.Profile.RadioType == Pritatro.Common.Communication.CommonUtil.TetraRadioType.CTRH
                || info.Profile.RadioType == Pritatro.Common.Communication.CommonUtil.TetraRadioType.Ch)) ? 1 : 0;
            IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(ModelType);
            if (model == null)
            {
                throw new CCustomException(ROErrorCode.ROB_READ_MODEL_FAIL.ToString(), "Unknown model type " + ModelType + " of radio " + CPUID);
            }
            ModelName = string.IsNullOrEmpty(model.MarketingName) ? model.ModelNumber : model.MarketingName;
        }

        /// <summary>The packs in the radio, without its local language pack (see GetLLP).</summary>
        public List<PackHeader> GetAllPacks()
        {
            return ReadRadioPacks().FindAll(p => p.type != Tetra.fp_pack_type_t.FP_BUILD_LLP);
        }

        /// <summary>The local language pack in the radio, or null.</summary>
        public PackHeader GetLLP()
        {
            return ReadRadioPacks().Find(p => p.type == Tetra.fp_pack_type_t.FP_BUILD_LLP);
        }

        private List<PackHeader> ReadRadioPacks()
        {
            using (SmartRadioAllocator smarter = new SmartRadioAllocator(CPUID))
            {
                List<PackHeader> packs;
                smarter.Radio.ReadRadioPackHeader(out packs);
                return packs ?? new List<PackHeader>();
            }
        }

        /// <summary>True when a task runs on this radio or another unit of the same mobile.</summary>
        public bool HavePartnerRunningTask()
        {
            return NewUtil.HavePartnerRunningTask(CPUID, UniqueLocation);
        }
        #endregion

        /// <summary>
        /// Raises PropertyChanged on the thread that created the row, so bound grids are updated
        /// on the UI thread when Initialize runs on a worker.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (_context != null && SynchronizationContext.Current != _context)
            {
                _context.Post(delegate { RaisePropertyChanged(propertyName); }, null);
            }
            else
            {
                RaisePropertyChanged(propertyName);
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Drops the change subscribers; subclasses release their own data.</summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            if (disposing)
            {
                PropertyChanged = null;
            }
        }
    }
}
