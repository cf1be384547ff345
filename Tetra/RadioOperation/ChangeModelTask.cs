/*
 * Converts a radio's codeplug to another model type by building a default document for the target
 * model and copying over the fields listed as sensitive for the source version and model, plus the
 * application image node. OnDoWork does this against a connected radio and writes the result back.
 * The static ConvertToModel does it on an in-memory document after checking the target against the
 * hardware-ID map. LoadSensitiveList feeds both paths from a packaged XML file. Init must run
 * before OnDoWork, since it sets the target model, power-off flag and progress tracker.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml;

using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Base;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;

using Pritatro.Common.LogUtility;
using Pritatro.Common.Communication.TetraUtility;

using Tetra.Functional.Constants;
using Tetra.Comm.Interfaces;
using Tetra.MemoryManagement.Runner;
using Tetra.RadioOperation.AtomOperation;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class ChangeModelTask : AbstractRadioOpTask
    {
        private bool _powerOff;
		private ProgressProcessor _progressProcessor;
		private string _dstModelType = string.Empty;
        /// <summary>
        /// One weight per progress section, used in order as OnDoWork calls MoveToNextSection:
        /// image read, conversion, then write.
        /// </summary>
        private static readonly double[] CostTime4Operation = new double[] { 10, 10, 25 };

        /// <summary>
        /// Name passed to the pack manager to locate the sensitive-fields metadata;
        /// LoadSensitiveList uses only the first file returned.
        /// </summary>
        private const string SensitiveConfigFileName = "SensitiveFields.xml";

        /// <summary>
        /// XPath for the Field elements; the three constants below are attribute names read from
        /// each Field, not paths.
        /// </summary>
        private const string XPathForSensitiveFields = "SensitiveFields/Field";
        private const string XPathForName = "name";
        private const string XPathForRange = "range";
        private const string XPathForModel = "models";

		public ChangeModelTask()
		{
		}

		/// <summary>
		/// Deserialization constructor; it restores only base state, because GetObjectData adds no
		/// fields of this class.
		/// </summary>
		protected ChangeModelTask(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}
        /// <summary>
        /// Returns a new document of model tarGetModel built from srcCPDoc, or srcCPDoc itself when
        /// it already has that model. On every other path srcCPDoc is disposed, on success and on
        /// failure, so callers must not use their reference afterwards. On failure the partly built
        /// target is disposed too.
        /// </summary>
        public static IDLDocument ConvertToModel(IDLDocument srcCPDoc, uint HwID, string tarGetModel)
        {
            if (srcCPDoc.RadioInfor.Model.Equals(tarGetModel))
            {
                return srcCPDoc;
            }

            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();
            bool availableTarget = false;
            //1. is target model valid
            foreach (ModelHwIDMapRecord record in CommConfigManager.Instance.ModelHwIDMapConfigTable.RecordsList)
            {   
                // HwIDList is comma-separated with empty entries dropped, so "12,,34" yields
                // ["12","34"], and HwID 34 matches by exact string comparison.
                List<string> hwIDList = new List<string>(
                            record.HwIDList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                if (hwIDList.Contains(HwID.ToString()))
                {
                    IModel iModel = modelHandler.GetModel(record.CommonModelNumber);
                    if (iModel != null)
                    {
                        // A record matches only if its model is the requested target and the
                        // source codeplug version is among those the target supports; the first
                        // such record ends the search.
                        if (iModel.ModelType.ToString() == tarGetModel)
                        {
                            List<string> cpVesionList = new List<string>(modelHandler.GetSupportedCpVersions(iModel.ModelType.ToString()));
                            if (cpVesionList.Contains(srcCPDoc.RadioInfor.Version))
                            {
                                availableTarget = true;
                                break;
                            }
                        }
                    }
                }
                
            }
            if (!availableTarget)
            {
                LogManager.GetLogger("TaskManager_Logger").Error("Invalid target model for convert, model: {0}, CP version: {1}",
                    tarGetModel, srcCPDoc.RadioInfor.Version);
                // Reached when no record matched, including when the map has no records.
                throw new CCustomException("ITM_TASK_CONVERT_MODEL_0718", "Invalid target model type or cp version");
            }

            //2. create a buffer for the new model and copy the sensitive fields from old data     
            IDLDocument tarDoc = null;
            try
            {             
                using (ICPServices cpService = CPServiceFactory.CreateCPServices(srcCPDoc.RadioInfor.Version, tarGetModel))
                {
                    tarDoc = DLDocumentFactory.CreateDLDocument();
                    try
                    {
                        cpService.CreateDefaultData(null, tarDoc);
                    }
                    catch (Exception)
                    {
                        LogManager.GetLogger("TaskManager_Logger").Error("Exception in convert model");
                        throw;
                    }
                }
                // The list is chosen by the source version and model, not the target; a path
                // missing from either document is skipped rather than failing.
                List<string> diffNodeList = LoadSensitiveList(srcCPDoc.RadioInfor.Version, srcCPDoc.RadioInfor.Model);

                //The application image information should keep, because the application image will decide the support radio functions
                //(ex: GPS, WAP). And the resource part will not update after convert. so the keep the information.
                diffNodeList.Add("/cp_all_t/cp_root_block/root_data/application_image");             
                foreach (String key in diffNodeList)
                {
                    INode srcNode = srcCPDoc.Root.GetNode(key);
                    INode tarNode = tarDoc.Root.GetNode(key);

                    if (srcNode != null && tarNode != null)
                    {
                        tarNode.CopyValueFrom(srcNode);
                    }
                }
                // Nulled after disposal so the finally block does not dispose it a second time.
                srcCPDoc.Dispose();
                srcCPDoc = null;
                return tarDoc;
            }
            catch (Exception)
            {
                if (tarDoc != null)
                {
                    ((IDisposable)tarDoc).Dispose();
                }
                throw;
            }
            finally
            {
                if (srcCPDoc != null)
                {
                    srcCPDoc.Dispose();
                }
            }
        }

		/// <summary>
		/// Expects exactly the target model, converted with ToString, and the power-off flag, which
		/// must be a boxed bool or the cast throws. With any other count the call returns and
		/// leaves every field unset.
		/// </summary>
		public override void Init(params Object[] args)
		{
			if (args.Length != 2)
            {
                return;
            }
			
			_dstModelType = args[0].ToString();
            _powerOff = (bool) args[1];
			// The progress tracker forwards its changes through ProgressChangedEventHandler to the
			// task's own ReportProgress.
			_progressProcessor = new ProgressProcessor(CostTime4Operation);
			_progressProcessor.ProgressChanged += new ProgressChangedEventHandler(ProgressChangedEventHandler);
		}

        /// <summary>
        /// Reads the codeplug image first. Then, while holding the scheduler resources and keeping
        /// the radio alive, it parses the image, builds the target document, prepares the write and
        /// writes the data back. The radio's current CP version and model decide both the default
        /// data and the sensitive list. Afterwards the radio is either turned off or has its device
        /// info reset, not both.
        /// </summary>
        public override void OnDoWork(DoWorkEventArgs e)
        {
            IDLDocument tarDoc = null;
            IDLDocument orgDoc = null;
            // The image read happens before the resource lock is taken; only parsing, conversion
            // and writing run under it.
            ReadCPAtomOp readOp = new ReadCPAtomOp(new object[] { _radio, true });
            readOp.ReadCPImage(_progressProcessor.ReportSectionProgress);

            // Lock resouce when read
            using (TaskRunner taskRunner = new TaskRunner(_radio?.CpuID, 192,
                                                            Tetra.MemoryManagement.SchedulerSingleton.Instance))
            {
                using (KeepAliveMessageSender keepAliveMessageSender = new KeepAliveMessageSender(_radio))
                {
                    // Blocks until the scheduler grants resources for this radio; both using
                    // blocks are disposed in reverse order once the write finishes.
                    taskRunner.WaitForResources();

                    WriteCPAtomOp writeOp = null;
                    try
                    {
                        readOp.CreateCPDocByImage();
                        orgDoc = readOp.OutPutPars[0] as IDLDocument;
                        //the image only could using once, to save memory
                        readOp = null;

                        // Ends the read section of the progress weights and starts the conversion
                        // section.
                        _progressProcessor.MoveToNextSection();
                        using (ICPServices cpService = CPServiceFactory.CreateCPServices(_radio.CPVersion, _dstModelType))
                        {
                            tarDoc = DLDocumentFactory.CreateDLDocument();
                            try
                            {
                                cpService.CreateDefaultData(null, tarDoc);
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                        List<string> diffNodeList = LoadSensitiveList(_radio.CPVersion, _radio.ModelType.ToString());

                        //The application image information should keep, because the application image will decide the support radio functions
                        //(ex: GPS, WAP). And the resource part will not update after convert. so the keep the information.
                        diffNodeList.Add("/cp_all_t/cp_root_block/root_data/application_image");
                        foreach (String key in diffNodeList)
                        {
                            INode srcNode = orgDoc.Root.GetNode(key);
                            INode tarNode = tarDoc.Root.GetNode(key);

                            if (srcNode != null && tarNode != null)
                            {
                                tarNode.CopyValueFrom(srcNode);
                            }
                        }

                        // Freed once its values are copied, so only the target document remains
                        // while the write is prepared.
                        orgDoc.Dispose();
                        orgDoc = null;

                        _progressProcessor.MoveToNextSection();
                        writeOp = new WriteCPAtomOp(new object[] { _radio, tarDoc, false, true, false });
                        writeOp.PrepareData();
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Runs on success and on failure: both documents are released here, so no
                        // code after this block may touch orgDoc or tarDoc.
                        if (orgDoc != null)
                        {
                            orgDoc.Dispose();
                            orgDoc = null;
                        }

                        if (tarDoc != null)
                        {
                            tarDoc.Dispose();
                            tarDoc = null;
                        }
                    }

                    // WriteData runs outside the try block, after orgDoc and tarDoc have been
                    // disposed, but still under the resource lock and keep-alive.
                    if (writeOp != null)
                    {
                        writeOp.WriteData(_progressProcessor.ReportSectionProgress);
                    }
                }
            }

            _progressProcessor.MoveToNextSection();
            // Add turn off and finalize radio
            if (_powerOff)
            {
                // The power-off path returns here, so the device info reset below is skipped.
                RadioUtilFactory.Instance.TurnOffRadio(_radio);
                return;
            }
            
            DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
        }

        /// <summary>
        /// Returns the name attribute of each Field, in file order, whose models attribute includes
        /// ModelType and whose range attribute covers CpVerInt. With no metadata file the list is
        /// empty. A Field lacking any of the three attributes throws NullReferenceException. Each
        /// call builds a new list, so callers may add to it.
        /// </summary>
        public static List<String> LoadSensitiveList(string CpVerInt, string ModelType)
        {

            List<string> sensitiveFields = new List<string>();

            string[] filenames = PackManagerSingleton.Instance.GetMetadata(MetadataType.SensitiveFields, null,
                                                                            SensitiveConfigFileName, null, null, null);
           if (filenames.Length == 0)
            {
                return sensitiveFields;
            }

            XmlNodeList nodeList = CryptAndZipUtilty.LoadXmlWhenDebugOrUnmixDecompressXml(filenames[0]).SelectNodes(XPathForSensitiveFields);

            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();
            foreach (XmlNode node in nodeList)
            {
                if (modelHandler.InModelList(ModelType, node.Attributes[XPathForModel].Value)
                    && modelHandler.InVersionRange(CpVerInt, node.Attributes[XPathForRange].Value))
                {
                    sensitiveFields.Add(node.Attributes[XPathForName].Value);
                }
            }
            return sensitiveFields;
        }

		private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
		{
			ReportProgress(e.ProgressPercentage, e.UserState);
		}

		/// <summary>
		/// Adds nothing beyond the base data, so the target model, power-off flag and progress
		/// tracker are not serialized.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

        /// <summary>
        /// HasCodeplugWriteSection is always true in this class, so pending feature status for the
        /// radio's TEI is reset whenever the current user is in the Admin role.
        /// </summary>
        public override void TaskSuccessCompleteHandle()
        {
            if (HasCodeplugWriteSection
                && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                FeatureRepository.TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get { return true; }
        }
    }
}
