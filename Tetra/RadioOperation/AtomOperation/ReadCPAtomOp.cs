/*
 * Reads a radio's codeplug image, LLP data and audio files, turns the image into a codeplug
 * document, and can save a backup of what was read. Run waits for scheduler resources, then calls
 * ReadCPImage and then CreateCPDocByImage, in that order. The fields _cpImage, _llpData and
 * _audioFilesHolder carry the read data from the first step to the second. The finished document
 * and image are appended to _outputParams for callers. CancelReading relies on _opId, which the
 * read fills in.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Constants;
using System.IO;
using BELVEVEX.FileHandler;
using Tetra.Comm.Utility;
using Tetra.Functional.Util;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using System.ComponentModel;
using Tetra.Comm.Interfaces.AudioFileHandler;
using Tetra.Comm.Interfaces;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Base;
using Tetra.SellingFeature;
using System.Linq;
using Tetra.MemoryManagement.Runner;
using Tetra.MemoryManagement;
using Tetra.UserOptions;

namespace Tetra.RadioOperation.AtomOperation
{
    public class ReadCPAtomOp : IAtomOp
    {
        /// <summary>
        /// Set by Init from args[0] with an `as` cast, so it becomes null when that argument is not
        /// an IRadio.
        /// </summary>
        private IRadio _radio;
        /// <summary>
        /// Null until ReadCPImage stores the composed, byte-order-adjusted image;
        /// CreateCPDocByImage throws while it is still null.
        /// </summary>
        private byte[] _cpImage;
        private byte[] _llpData;
        /// <summary>
        /// CreateCPDocByImage appends the document first and then the image, so OutPutPars[0] is
        /// the document and OutPutPars[1] is the image after one run.
        /// </summary>
        private List<object> _outputParams = new List<object>();
        /// <summary>
        /// Decides whether CreateCPDocByImage writes a backup file; Init replaces the default from
        /// args[1].
        /// </summary>
        private bool _bBackupCP = true;
        private AudioFilesHolder _audioFilesHolder = new AudioFilesHolder();
        /// <summary>
        /// Empty until ReadData returns an operation id, and while it is empty CancelReading does
        /// nothing.
        /// </summary>
        private String _opId = string.Empty;

        public ReadCPAtomOp(params object[] args)
        {
            Init(args);
        }

        /// <summary>
        /// Reads the codeplug image, the LLP data and the audio files from the radio.
        /// </summary>
        public void ReadCPImage(ProgressChangedEventHandler progHandler)
        {
            try
            {
                LoggerUtil.SetTimeStampLabel("ReadCPAtomOp.ReadCPImage.ReadLLP");
                // The handler is attached only for the duration of the read; the finally block
                // detaches it even when the read or image processing throws.
                _radio.ProgressChanged += progHandler;
               
                byte[] llpData = null;
                AudioFilesHolder audioFilesHolder = new AudioFilesHolder();
                List<KeyValuePair<ushort, byte[]>> cpImageList = null;
                // Locking the radio instance keeps this read from overlapping other code that
                // locks the same object.
                lock (_radio) //make sure other's operation is not workng when read from radio
                {
                    _radio.ReadData(out cpImageList,out llpData
                        , out audioFilesHolder,out _opId);
                }

                bool bIsGemstone = CommUtil.IsGemstonePlatform(_radio);

                if (bIsGemstone)
                {
                    // On Gemstone the image is taken from the first block only, and the remaining
                    // entries are ignored.
                    _cpImage = cpImageList[0].Value;
                }
                else
                {
                    FDIAdapter fdiAdapter = new FDIAdapter();
                    bool bBigEndianTypeOn = (_radio.ByteOrder == ByteOrder.BIG_ENDIAN);
                    // On other platforms the blocks are merged into one image, and the adapter is
                    // told whether the radio is big endian.
                    _cpImage = fdiAdapter.ComposeBlock(cpImageList, bBigEndianTypeOn);
                }

                // A mixed byte order cannot be resolved, so the read fails with the UNKNOWN_ENDIEN
                // code.
                if (_radio.ByteOrder == ByteOrder.MIX_ENDIAN)
                {
                    //We dont know which endian it is.
                    throw new CCustomException(CommRC.UNKNOWN_ENDIEN.ToString());
                }
                
                if (_radio.ByteOrder == ByteOrder.LITTLE_ENDIAN)
                {
                    // Only little endian images are reversed, in place; big endian images are kept
                    // as composed.
                    ReverseCpByteOrderUtil.ReverseCpByteOrder(_cpImage, bIsGemstone);
                }

                // The LLP data and audio files are stored only after the image has passed the
                // byte-order checks.
                _llpData = llpData;
                _audioFilesHolder = audioFilesHolder;
                LogManager.GetLogger("Performance_Logger").Performance("ReadCPAtomOp.ReadCPImage.ReadCodeplug");                
            }
            finally
            {
                _radio.ProgressChanged -= progHandler;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public void CreateCPDocByImage()
        {
            LoggerUtil.SetTimeStampLabel("ReadCPAtomOp.CreateCPDocByImage.CreateDLDocument");
            // Precondition: ReadCPImage must have completed successfully before this is called.
            if (_cpImage == null)
            {
                throw new CCustomException(ROErrorCode.DER_INVALID_CP_IMAGE.ToString());
            }

            //Get CP Version from radio image.
            IModel model = null;
            string cpVersion = string.Empty;
            // The version and model parsed from the image choose which CP services unpack it.
            ParseCpImage.GetCpVersionAndCpModel(_cpImage, true, out model, out cpVersion);
            if (model == null)
            {
                throw new CCustomException("model is null!");
            }

            //unpack codeplug
            IDLDocument doc = null;
            // The services object is disposed right after unpacking, while the document it filled
            // stays in use.
            using (ICPServices cps = CPServiceFactory.CreateCPServices(cpVersion,model.ModelType.ToString()))
            {
                doc = DLDocumentFactory.CreateDLDocument();
                doc.ArchFilePath = _radio.DisplayName;
                cps.UnpackData(_cpImage, doc);
            }

            // The `as` cast skips the CPU ID update when the field is missing or is not a string
            // field.
            IStrField cpuIDField = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/cpu_id") as IStrField;
            if (cpuIDField != null)
            {
                cpuIDField.Value = _radio.CpuID;
            }

            // Each audio file from the read is placed into the document field named by its tarball
            // path.
            foreach (IAudioFile audio in _audioFilesHolder.AudioFiles())
            {
                CheckAudioFile(doc, audio.AudioTarballPath, audio.AudioFileData, audio.AudioType);
            }

            // This add order sets the output layout: the document at index 0 and the image at
            // index 1.
            _outputParams.Add(doc);
            _outputParams.Add(_cpImage);

            doc.DisableUndoRedo();
            // LLP values are written into the document while undo/redo is switched off, and it is
            // switched back on afterwards.
            LLPHandler.PaseLLPBinToVirtualField(doc, _llpData);
            doc.EnableUndoRedo();

            // Pending selling features are enabled only for the Admin role, using the raw hardware
            // config sections of the radio.
            if (TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                FlexeraRadioSellingFeatureUtil.EnablePendingFeatures(doc, 
                    ExtensionHwConfigSection.GetRawDataDictionary(_radio.HwConfigSections), false);
            }

            LogManager.GetLogger("Performance_Logger").Performance("ReadCPAtomOp.CreateCPDocByImage.CreateDLDocument");

            LoggerUtil.SetTimeStampLabel("ReadCPAtomOp.CreateCPDocByImage.BackupCodeplug");
            if (_bBackupCP)
            {
                BackupCodeplug();
            }
            LogManager.GetLogger("Performance_Logger").Performance("ReadCPAtomOp.CreateCPDocByImage.BackupCodeplug");
        }

        /// <summary>
        /// Covers four cases: with field and data, the field is set and the tone alias is updated;
        /// with field but no data, the field is cleared and logged; with data but no field, only a
        /// log entry is written; with neither, nothing happens.
        /// </summary>
        private void CheckAudioFile(IDLDocument doc, string audioTarballFieldPath, byte[] audioData, String typeOfAudioForLoger)
        {
            IField field = doc.Root.GetField(audioTarballFieldPath);
            if (field != null)
            {
                if(audioData != null)
                {
                    //Update virtual field tonefile.
                    field.CPValue = audioData;
                    
                    //BG-9898,doc of read codeplug is not one whole update tonefile is not correct.
                    RPKInterfaceSingleton.GetInstance().ProcessCodeplug(doc, "update_tone_alias");
                }
                else
                {
                    field.CPValue = null;
                    LogManager.GetLogger("CP_Logger").UserOperation (
                        string.Format("{0} TarBall field exist, but no value from radio", typeOfAudioForLoger));
                }
            }
            else
            {
                if(audioData != null)
                {
                    LogManager.GetLogger("CP_Logger").UserOperation(
                            string.Format("{0} TarBall in radio exists, but no virtual field exist", typeOfAudioForLoger));
                }
            }
        }

        #region IAtomOp Members

        public void Run(ProgressChangedEventHandler progHandler)
        {
            // Disposing the runner at the end of the using block covers both steps; the
            // null-conditional operator passes a null CPU ID when _radio is null.
            using (TaskRunner runner = new TaskRunner(_radio?.CpuID, 192, SchedulerSingleton.Instance))
            {
                // This blocks until the scheduler grants resources, so no radio I/O starts before
                // that.
                runner.WaitForResources();
                ReadCPImage(progHandler);
                CreateCPDocByImage();
            }
        }

        public double Cost
        {
            get { return 1; }
        }

        /// <summary>
        /// Both arguments are optional; the (bool) cast throws when args[1] is present but is not a
        /// bool.
        /// </summary>
        public void Init(params object[] args)
        {
            if (args.Length >= 1)
            {
                _radio = args[0] as IRadio;
            }

            if (args.Length >= 2)
            {
                _bBackupCP = (bool)args[1];
            }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<object> OutPutPars
        {
            // The wrapper is a live view, so entries added later are visible through a collection
            // that was already handed out.
            get { return _outputParams.AsReadOnly(); }
        }

        public bool IsPureIO
        {
            get { return true; }
        }

        /// <summary>
        /// Cancel the reading such as CP reading by calling the api of radio communication.
        /// This member will be set when reading starts.
        /// </summary>
        public void CancelReading()
        {
            // A cancel is sent only once the read has produced an operation id.
            if (!string.IsNullOrEmpty(_opId))
            {
                _radio.CancelReadingOperation(_opId);
            }
        }

        #endregion

        /// <summary>
        /// Backup the data read from radio to the default codeplug backup directory.
        /// </summary>
        private void BackupCodeplug()
        {
            if (!Directory.Exists(DirectoriesOptions.DefaultCpBakDir))
            {
                Directory.CreateDirectory(DirectoriesOptions.DefaultCpBakDir);
            }
            // This takes the third dot-separated part of RadioVersion; for example, "1.2.3" gives
            // "3". A version with fewer than three parts throws IndexOutOfRangeException.
            String cbpCpuid = _radio.RadioVersion.Split('.')[2];
            // The directory and file name are joined by plain string concatenation, so
            // DefaultCpBakDir must end with a path separator. A file name looks like
            // serial_cpversion_part_cpuid.cpe.
            string backupFilePath = DirectoriesOptions.DefaultCpBakDir + _radio.SerialNumber + "_" + _radio.CPVersion + "_" + cbpCpuid + "_" + _radio.CpuID + ".cpe";
            // Copies of the LLP data, image and audio holder are passed so the backup does not
            // share buffers with this object; a null LLP stays null.
            FileSaveUtility.BackupFile(_radio.CpuID, 
                (_llpData == null) ? null : _llpData.Clone() as byte[], _cpImage.Clone() as byte[], _audioFilesHolder.Clone() as AudioFilesHolder, 
                backupFilePath);
        }

        /// <summary>
        /// Both outputs stay null when the archive has no item with that name, and a later item
        /// with the same name replaces an earlier one.
        /// </summary>
        private void GetCpAndLLPImageFromCpeFile(string cpeFilePath, out byte[] cpImage, out byte[] llpData)
        {
            cpImage = null;
            llpData = null;
            IArchiveFile archiveObj = CArchiveFileFactory.OpenArchiveFileFactory(cpeFilePath);
            if (archiveObj == null)
            {
                throw new CCustomException("Can not get ArchiveFile handler in ReadCpAtomOp");
            }
            List<KeyValuePair<string, byte[]>> dataList = new List<KeyValuePair<string, byte[]>>();
            archiveObj.ReadArchiveFile(cpeFilePath, ref dataList);
            foreach (KeyValuePair<string, byte[]> kvp in dataList)
            {
                if (kvp.Key == ArchiveFile.ArchiveItemNames.CodePlugName)
                {
                    cpImage = kvp.Value;
                }
                else if (kvp.Key == ArchiveFile.ArchiveItemNames.LLP)
                {
                    llpData = kvp.Value;
                }
            }
        }

        private byte[] GetTarballImage(string tarFilePath)
        {
            byte[] tarballImage = null;
            
            using (Stream s = File.OpenRead(tarFilePath))
            {
                // The file is copied into memory in chunks of 16384 bytes until Read returns 0,
                // then returned as a single array.
                byte[] readBuffer = new byte[16384];
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    int bytes_read;
                    while((bytes_read = s.Read(readBuffer, 0, readBuffer.Length)) > 0)
                    {
                        memoryStream.Write(readBuffer, 0, bytes_read);
                    }

                    tarballImage = memoryStream.ToArray();
                }
            }

            return tarballImage;
        }

        //This method is only for test. It reads the cp and llp from a cpe file and the audio files from
        //tar files in a special place instead of the radio.
        private void DummyRead(ProgressChangedEventHandler progHandler)
        {
            try
            {
                LoggerUtil.SetTimeStampLabel("ReadCPAtomOp.ReadCPImage.ReadLLP");
                _radio.ProgressChanged += progHandler;
                // Reads the image and LLP from a fixed local .cpe file instead of the radio.
                GetCpAndLLPImageFromCpeFile("C:\\Users\\Public\\Documents\\Pager\\Pager_0753.cpe", out _cpImage, out _llpData);
                int index = 0;
                // This loop fills the existing audio entries with data from local tar files.
                foreach(IAudioFile audioFile in _audioFilesHolder.AudioFiles())
                {
                    ((AudioFile)(audioFile)).AudioFileData = GetTarballImage(string.Format(@"C:\Temp\sample_test{0}.tar", index));
                }

                LogManager.GetLogger("Performance_Logger").Performance("ReadCPAtomOp.ReadCPImage.ReadCodeplug");
            }
            finally
            {
                _radio.ProgressChanged -= progHandler;
            }
        }

        private void MountAudioToneToVirtualField(IDLDocument document, byte[] llpData)
        {
            // A null document makes this return without doing anything.
            if(document == null)
            {
                return;
            }

            if(llpData == null)
            {
                string toneCollectionPath = "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/tonefile_tarball";
                document.Root.GetNode(toneCollectionPath);
                return;
            }
        }
    }
}
