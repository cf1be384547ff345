/*
 * Manages flash pack slots on radios that implement IGemstoneBMPRadio: it reads which packs sit in
 * which slots, erases slots, and writes mandatory, language and LLS packs built from a software
 * file or raw bytes. WriteLP is the main path: it reads slot info through FlashPackManager, splits
 * the radio's packs into mandatory and other packs, refreshes the mandatory ones with
 * WriteMandatoryFP, then erases unselected packs and writes newly selected ones. Every write
 * builds a MemoryImage of one unit per slot, each pack prefixed by an image header, and sends it
 * through WriteRadio. Progress is routed through the shared static _fpOperation, which
 * SetProcessChanged must set before and clear after each write or erase. The cached slot info for
 * the radio's CpuID is deleted in finally blocks once WriteLP or WriteLLP ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELVEVEX.Utility;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.FlashPack.FPCommonUtil;
using BELVEVEX.Base;
using System.ComponentModel;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.FlashPack.FPRadioComm
{
    /// <summary>
    /// Gemstone BMP版选取Flash Pack 的具体方法类，实现Write Mandatory FlashPack和write Low language flash pack
    /// </summary>
    public class GemstoneBMPFPRadioOperation
    {
        /// <summary>
        /// flash pack operation structure
        /// </summary>
        public struct FPOPerationStatus
        {
            /// <summary>
            /// Callback that FPProgressChanged forwards radio progress to; null means no progress
            /// is reported.
            /// </summary>
            public ProgressChangedEventHandler ProgressChanged;  // progress event
            /// <summary>
            /// Operation currently in progress; FPProgressChanged forwards progress only for
            /// WRITE_LANGUAGES_READ or WRITE_LANGUAGES_WRITE.
            /// </summary>
            public Operations Oper;         // operation
        }
        // static vaiblabes
        public static FPOPerationStatus _fpOperation = new FPOPerationStatus(); 
        /// <summary>
        /// Weights of the two progress sections for WriteLP: the first covers the mandatory pack
        /// step and the second, entered through MoveToNextSection, covers the language pack step.
        /// </summary>
        private static readonly double[] CostTime4GemstoneBMPWriteLP = new double[] { 40, 60 };

        #region Method external implementation
        /// <summary>
        ///  Write mandatory packs only
        /// </summary>
        public static void WriteMandatoryFP(IRadio radio, ReleaseID resID, uint[] slotAddrArry,string swUrl, Dictionary <uint,PackHeader> mandatoryPacks, ref Dictionary<uint, PackHeader> notmandatoryPacks, ref List<uint> emptySlots, ProgressChangedEventHandler handler)
        {
            // Any failure inside, including the CCustomException codes thrown by the helpers,
            // comes out as RD5072 with the original exception kept as the inner exception.
            try
            {
                // With no software file there is nothing to compare against, so the radio is left
                // untouched. WriteLP relies on this for its erase-only path.
                if (!string.IsNullOrEmpty(swUrl))
                {
                    List<FPBase> swPacksList = null;
                    List<FPBase> swMandatoryPacks = null;
                    // 1, 获取sw中的所有flash packs
                    Z19File swFile = FPTools.LoadSoftwareFile(ref swUrl, radio.RadioVersion);
                    // ScanPacks throws if any pack in the file fails the release check, so a
                    // single bad pack aborts the whole operation before anything is erased.
                    ScanPacks(swFile, resID, out swPacksList, radio);
                    // 2, 获取sw中mandatory packs
                    GetMandatoryPacksfromFile(swPacksList, out swMandatoryPacks);
                    // 3, 如果为空直接返回，升级操作
                    if (swMandatoryPacks == null || swMandatoryPacks.Count == 0)
                    {
                        // Returning here happens before any erase, so the radio's current
                        // mandatory packs stay as they are when the file offers none.
                        return;
                    }
                    // 4, 擦除不匹配的packs
                    if (mandatoryPacks != null && mandatoryPacks.Values.Count != 0)
                    {
                        // Every slot that holds a radio mandatory pack is erased, whether or not
                        // it matches the file, and then reused. Sorting after each add keeps the
                        // lowest free address first, which decides where CreateFPImage2Write
                        // places packs.
                        foreach (var item in mandatoryPacks.Keys)
                        {
                            ErasePackFromSlot(radio, item);
                            emptySlots.Add(item);
                            emptySlots.Sort();
                        }
                    }
                    // 5, 判断egde2 radio 剩余空间，若不足够写入对应packs，则擦除后在写入
                    if (CanWriteMandatoryFPtoRadio(radio, resID, notmandatoryPacks, swMandatoryPacks))
                    {
                        MemoryImage memoryImage2Write = null;
                        // Takes the first N sorted empty slots for the N mandatory packs and
                        // removes them from emptySlots. The caller's list therefore no longer
                        // offers those slots to later language pack writes.
                        CreateFPImage2Write(swMandatoryPacks, ref emptySlots, out memoryImage2Write);

                        // Setting the operation before WriteRadio makes it attach
                        // FPProgressChanged, so radio progress reaches the handler. Clearing it
                        // afterwards stops later writes from reporting through a stale handler.
                        SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, true, handler);
                        WriteRadio(radio, resID, memoryImage2Write);
                        SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, false, handler);
                    }
                    else
                    {
                        // 擦除非mandatory packs
                        List<uint> emptySlotsTem = new List<uint>();
                        // Not enough room: every non-LLS non-mandatory pack is sacrificed so the
                        // mandatory packs fit, while the LLS pack in its slot is kept. The keys
                        // are collected first so that the removal below happens after enumeration,
                        // not while the dictionary is being iterated.
                        foreach (var item in notmandatoryPacks)
                        {
                            if (item.Value.type != fp_pack_type_t.FP_PACK_LLS)
                            {
                                emptySlotsTem.Add(item.Key);
                            }
                        }
                        // Erases each non-LLS slot and returns it to the free list. These packs
                        // are later re-added by WriteLP if the user still selects them, because
                        // CheckPacksWithRadio no longer sees them on the radio.
                        foreach (var item in notmandatoryPacks.Keys )
                        {
                            if (notmandatoryPacks[item].type != fp_pack_type_t.FP_PACK_LLS)
                            {
                                ErasePackFromSlot(radio, item);
                                emptySlots.Add(item);
                            }
                        }
                        // Sorted once after the loop, so the freed slots are taken in ascending
                        // address order.
                        emptySlots.Sort();
                        foreach (var item in emptySlotsTem )
                        {
                            // notmandatoryPacks is passed by ref, so shrinking it here changes the
                            // set that WriteLP then compares against the user's selection.
                            if (notmandatoryPacks.ContainsKey(item))
                            {
                                notmandatoryPacks.Remove(item);
                            }
                        }

                        MemoryImage memoryImage2Write = null;
                        // This branch writes with no further slot count check. CreateFPImage2Write
                        // indexes emptySlots by pack position, so it needs at least as many free
                        // slots as mandatory packs.
                        CreateFPImage2Write(swMandatoryPacks, ref emptySlots, out memoryImage2Write);

                        SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, true, handler);
                        WriteRadio(radio,resID, memoryImage2Write);
                        SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, false, handler);
                    }
                }
            }
            catch(Exception ex)
            {
                // RD5072 is raised for any failure in this method.
                throw new CCustomException("RD5072", "Write Mandatory FP Failed", ex);
            }
        }

        /// <summary>
        /// Pairs pack i of the list with emptySlots[i]. For example, with packs A and B and
        /// emptySlots [s1, s2, s3], A goes to s1 and B to s2, and emptySlots ends as [s3]. If the
        /// list has fewer slots than packs, indexing throws.
        /// </summary>
        private static void CreateFPImage2Write(List<FPBase> swMandatoryPacksList, ref List<uint> emptySlots,out MemoryImage image)
        {
            image = new MemoryImage();
            byte[] packData = null;
            FlashMemoryUnit fmUnit = null;
            List<uint> writedSlots = new List<uint>();
            // 根据写入的mandarory flash pack构造一个image
            for (int i = 0; i < swMandatoryPacksList.Count; i++)
            {
                fmUnit = new FlashMemoryUnit();
                FPBase pack = swMandatoryPacksList[i];
                // Each unit holds the image header followed by the raw pack, addressed by the slot
                // address in decimal string form.
                packData = PreparePack(pack);
                fmUnit.ChargeUnit(emptySlots[i].ToString(), packData, 0x00, 1);
                image.AddItem(fmUnit);
                writedSlots.Add(emptySlots[i]);
            }
            // 更新EmptySlots
            foreach (var item in writedSlots)
            {
                // Used slots are taken out of the caller's list, which arrives by ref, under a
                // lock on that list object, so the next write will not pick them again.
                lock (emptySlots)
                {
                    emptySlots.Remove(item);
                }
            }
        }

        /// <summary>
        /// Builds the bytes stored in one slot: InitFPImageHeader output followed by the whole
        /// pack.Data. Its length is header size plus pack length, and the same value is written
        /// into the size field of the header.
        /// </summary>
        private static byte[] PreparePack(FPBase pack)
        {
            // init  fp image header
            byte[] fpImageHeader = InitFPImageHeader(pack.Data);
            byte[] packData = new byte[fpImageHeader.Length + pack.Data.Length];
            Array.Copy(fpImageHeader, 0, packData, 0, fpImageHeader.Length);
            Array.Copy(pack.Data, 0, packData, fpImageHeader.Length, pack.Data.Length);
            return packData;
        }

        /// <summary>
        /// Compares the radio's mandatory packs with those in the software file. It returns true
        /// when the file has none. Otherwise the counts must match, every file pack must find a
        /// radio pack with equal platform, release and revision (plus equal sub-revision unless it
        /// is an LLS pack), and every radio pack must pass PackIsHealthy.
        /// </summary>
        private static bool AnalizeMandatoryPacks(IRadio radio, List<FPBase> swMandatoryPacksList, Dictionary<uint, PackHeader> mandatoryPacks)
        {
            bool ret = false;
            if (swMandatoryPacksList == null || swMandatoryPacksList.Count == 0)
            {
                return true;
            }
            // A count mismatch, including a null radio dictionary, returns false without comparing
            // any headers.
            if (mandatoryPacks != null && mandatoryPacks.Count == swMandatoryPacksList.Count)
            {
                bool breakNotEqual = true;
                for (int i = 0; i < swMandatoryPacksList.Count; i++)
                {
                    FPBase swPack = swMandatoryPacksList[i];
                    foreach (PackHeader headerInRadio in mandatoryPacks.Values)
                    {
                        if (swPack.PackType == (uint)fp_pack_type_t.FP_PACK_LLS)
                        {
                            if (headerInRadio.productPlatform == swPack.ProductPlatform &&
                                headerInRadio.releaseNumber == swPack.ReleaseNumber &&
                                headerInRadio.revision == swPack.RevisionNumber)
                            {
                                // A match ends the inner search. ret is then reset in the else
                                // branch below, so each file pack starts unmatched.
                                ret = true;
                                break;
                            }
                        }
                        else
                        {
                            if (headerInRadio.productPlatform == swPack.ProductPlatform &&
                                               headerInRadio.releaseNumber == swPack.ReleaseNumber &&
                                               headerInRadio.revision == swPack.RevisionNumber &&
                                               headerInRadio.subRevision == swPack.SubRevisionNumber)
                            {
                                ret = true;
                                break;
                            }
                        }
                    }
                    // One file pack with no counterpart on the radio is enough to stop and return
                    // false.
                    if (!ret)
                    {
                        breakNotEqual = false;
                        break;
                    }
                    else
                        ret = false;
                }
                if (breakNotEqual)
                {
                    // Headers alone can agree while the slot is corrupt, so each radio pack is
                    // read back in full and its checksum checked.
                    foreach (var item in mandatoryPacks)
                    {
                        if (!PackIsHealthy(radio, item.Key, item.Value))
                        {
                            breakNotEqual = false;
                            break;
                        }
                    }
                }
                return breakNotEqual;
            }
            return false;
        }

        /// <summary>
        /// Decides whether the file's mandatory packs fit beside the radio's non-mandatory packs.
        /// Both sizes count one image header per pack. The total must fit in the flash pack address
        /// range, and the number of mandatory packs must not exceed the slots not already taken by
        /// non-mandatory packs.
        /// </summary>
        private static bool CanWriteMandatoryFPtoRadio(IRadio radio, ReleaseID resID, Dictionary<uint, PackHeader> notmandatoryPacks, List<FPBase> swMandatoryPacks)
        {
            bool ret = false;
            if (swMandatoryPacks == null || swMandatoryPacks.Count == 0)
                throw new CCustomException("RD5062", "Invalide sw flash pack");
            // Without a flash pack area in the release, the result is false. The caller then takes
            // the erase path.
            if (resID.HasFP)
            {
                uint fpAreaRomSize = 0;
                uint notMandatoryPackSize = 0;
                uint mandatoryImageSizeNeedWritten = 0;

                int pmEmptySlots = 0;
                int notMandatoryPackCount = 0;
                int swMandatoryPacksCount = 0;
                if (notmandatoryPacks != null)
                    notMandatoryPackCount = notmandatoryPacks.Count;
                fpAreaRomSize = resID.FPInfo.pFPEndAdd-resID.FPInfo.pFPStartAdd;
                // For example, with a slot count of 10 and 3 non-mandatory packs on the radio, 7
                // slots count as free, so up to 7 mandatory packs pass the slot test.
                pmEmptySlots = CommConstants.FLASHPACK_SLOTS_NUMBER - notMandatoryPackCount;
                swMandatoryPacksCount = swMandatoryPacks.Count;
                foreach (PackHeader header in notmandatoryPacks.Values)
                {
                    // The size stored in a header covers only the pack, so the image header is
                    // added to get the space the pack really takes in flash.
                    notMandatoryPackSize += header.size + CommConstants.FLASHPACK_IMAGE_HEADER_SIZE;
                }
                foreach (FPBase mandatoryPack in swMandatoryPacks)
                {
                    mandatoryImageSizeNeedWritten += mandatoryPack.PackSize + CommConstants.FLASHPACK_IMAGE_HEADER_SIZE;
                }
                // Both limits must hold. Enough bytes but too few slots, or enough slots but too
                // few bytes, both return false.
                if ((mandatoryImageSizeNeedWritten + notMandatoryPackSize <= fpAreaRomSize) && (swMandatoryPacksCount <= pmEmptySlots))
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// read Packes info
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="resID"></param>
        /// <param name="slotAddrArry"></param>
        /// <param name="packs"></param>
        /// <param name="emptySlots"></param>
        public static void ReadInfo(IRadio radio, ReleaseID resID, uint[] slotAddrArry, out Dictionary<uint, PackHeader> packs, out List<uint> emptySlots)
        {
            // Both outputs are always created, so callers get empty collections rather than null
            // when the release has no flash pack area.
            packs = new Dictionary<uint, PackHeader>();
            emptySlots = new List<uint>();
            if (resID.HasFP)
            {
                PackHeader header = null;
                RadioFPInfo radioPacksInfo = new RadioFPInfo();
                // Only IGemstoneBMPRadio can return all slots in one call, so any other radio
                // fails with RD0020.
                IGemstoneBMPRadio gstBMPRadio = radio as IGemstoneBMPRadio;
                if (gstBMPRadio == null)
                {
                    throw new CCustomException("RD0020", "Radio is not GemstoneBMPRadio in GemstoneBMPFPRadioOperation.ReadInfo()");
                }

                // The dictionary is keyed by slot address, and each requested address is looked up
                // directly. An address missing from it throws on lookup.
                Dictionary<uint, Byte[]> packImages = gstBMPRadio.GetFlashpackSlotsInfo();
                for (int i = 0; i < slotAddrArry.Length; i++)
                {
                    uint emptySlot = 0;
                    uint slotAddr = slotAddrArry[i];
                    // A null image means an empty slot. Otherwise the image header is stripped so
                    // AnalizeInfo sees the pack header at offset 0.
                    byte[] image = packImages[slotAddr] == null ? null : IgnorImageHeader(packImages[slotAddr]);
                    // Reading has side effects: AnalizeInfo erases slots whose data is too short,
                    // fails the release check or has size zero, and reports them as empty. An
                    // emptySlot of 0 means the slot holds a usable pack.
                    header = AnalizeInfo(radio, slotAddr, image, resID, out emptySlot);
                    if (header != null)
                    {
                        packs.Add(slotAddrArry[i], header);
                        radioPacksInfo.AddRadioFPInfo(slotAddrArry[i], header);
                    }
                    if (emptySlot != 0)
                    {
                        emptySlots.Add(emptySlot);
                        radioPacksInfo.AddSlots(emptySlot);
                    }
                }
                // Sorted ascending, so writers fill the lowest free slot addresses first.
                emptySlots.Sort();
                // The result is cached by CpuID. WriteLP and WriteLLP read it through
                // FlashPackManager and delete it when they finish.
                FlashPackManager.Instance.SetRadioInfo(radio.CpuID, radioPacksInfo);
            }
        }
        /// <summary>
        /// write low language pack to radio
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="resID"></param>
        /// <param name="slotAddrArry"></param>
        /// <param name="llpData"></param>
        public static void WriteLLP(IRadio radio, ReleaseID resID, uint[] slotAddrArry, byte[] llpData)
        {
            // Stays null if the first slot is empty or unreadable, which sends the write to the
            // last branch below.
            PackHeader firstPack = null;
            // The first slot address is where the LLS pack always lives; every branch below writes
            // there.
            uint llpAddress = slotAddrArry[0];
            //llp不为空，才做操作
            if (llpData == null || llpData.Length == 0)
                return;
            try
            {
                // 获取radio fp信息
                Dictionary<uint, PackHeader> packs = null;
                List<uint> emptySlots = null;
                // The slot read through FlashPackManager can erase bad slots as a side effect, as
                // ReadInfo does.
                FlashPackManager.Instance.ReadRadioFPInfo(radio, resID, slotAddrArry, out packs, out emptySlots);

                // The new LLS data plus every non-LLS pack already on the radio must fit in the
                // area. The existing LLS pack is left out because it will be overwritten. Image
                // headers are not counted in this sum.
                uint needWriteLLPsize = (uint)llpData.Length;
                //详细分析
                if (packs.Count != 0)
                {
                    foreach (PackHeader header in packs.Values)
                    {
                        if (header.type != fp_pack_type_t.FP_PACK_LLS)
                            needWriteLLPsize += header.size;
                    }
                }

                if (needWriteLLPsize > resID.FPInfo.pFPEndAdd - resID.FPInfo.pFPStartAdd)
                {
                    throw new CCustomException(CommRC.CommonFlashPackExceed.ToString(), "flash pack exceed,Write llp error");
                }
                ReadPackfromFirstSlot(radio, resID, slotAddrArry, out firstPack);
                // An LLS pack already in the first slot is overwritten in place.
                if (firstPack != null && firstPack.type == fp_pack_type_t.FP_PACK_LLS)
                {
                    MemoryImage imageOFLLP2Wrire = PrepareLLpImage(llpData, llpAddress);
                    WriteRadio(radio, resID, imageOFLLP2Wrire);
                }
                else if (firstPack != null && firstPack.type != fp_pack_type_t.FP_PACK_LLS)
                {
                    // Another pack occupies the first slot, so its contents are first copied into
                    // the first slot that reads as empty. That keeps the pack before the LLS data
                    // is written over the first slot.
                    MoveSlotData(radio, slotAddrArry, resID);
                    MemoryImage imageOFLLP2Wrire = PrepareLLpImage(llpData, llpAddress);
                    WriteRadio(radio, resID, imageOFLLP2Wrire);
                }
                else
                {
                    MemoryImage imageOFLLP2Wrire = PrepareLLpImage(llpData, llpAddress);
                    WriteRadio(radio, resID, imageOFLLP2Wrire);
                }
            }
            catch (CCustomException)
            {
                // CCustomException codes from the helpers, such as the area overflow, pass through
                // unchanged. Any other exception becomes RD5073.
                throw;
            }
            catch (Exception)
            {
                throw new CCustomException("RD5073", "Write llp failed");
            }
            finally
            {
                // The cached slot info is always dropped, so the next operation reads the radio
                // afresh.
                FlashPackManager.Instance.DeleteInfo(radio.CpuID);
            }
        }

        /// <summary>
        /// Returns the header of the first slot's pack, or null when the release has no flash pack
        /// area or the slot does not hold a valid non-empty pack for this release.
        /// </summary>
        private static void ReadPackfromFirstSlot(IRadio radio, ReleaseID resID, uint[] slotAddrArry, out PackHeader pack)
        {
            pack = null;
            if (resID.HasFP)
            {
                uint llpAddress = slotAddrArry[0];
                pack = ReadAnalizellpInfo(radio, llpAddress, resID);
            }
        }
        /// <summary>
        /// write language packages to radio
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="releaseID"></param>
        /// <param name="slotAddrArry"></param>
        /// <param name="packs"></param>
        /// <param name="swUrl"></param>
        /// <param name="handler"></param>
        public static void WriteLP(IRadio radio, ReleaseID releaseID, uint[] slotAddrArry, List<PackHeader> packs, string swUrl, ProgressChangedEventHandler handler)
        {
            // Progress from the whole method goes through ProgressProcessor: the mandatory step
            // reports in the first section, and after MoveToNextSection the erase and write steps
            // report in the second.
            try
            {
                Dictionary<uint, PackHeader> packList = null;
                Dictionary<uint, PackHeader> mandatoryPacks = null; // Mandatory packs in radio
                Dictionary<uint, PackHeader> notmandatoryPacks = null; // NO Mandatory packs in radio
                List<uint> emptySlots = null;
                ProgressProcessor process = new ProgressProcessor(CostTime4GemstoneBMPWriteLP);
                process.ProgressChanged += handler;
                // 1, 获取radio中目前的packs，分两类：Mandatory packs or not Mandatory packs
                FlashPackManager.Instance.ReadRadioFPInfo(radio, releaseID, slotAddrArry, out packList, out emptySlots);
                // LANG, FONT and LLS packs go to notmandatoryPacks and everything else counts as
                // mandatory, the same rule GetMandatoryPacksfromFile applies to the file.
                SplitRadioPacks(packList, out mandatoryPacks, out notmandatoryPacks);
                // Runs before any language work. It may erase slots and take free slots, and it
                // updates notmandatoryPacks and emptySlots through ref, so the selection is
                // compared against the radio as it stands after the mandatory step.
                WriteMandatoryFP(radio, releaseID, slotAddrArry, swUrl, mandatoryPacks, ref notmandatoryPacks, ref emptySlots, new ProgressChangedEventHandler(process.ReportSectionProgress));
                process.MoveToNextSection();
                List<PackHeader> needAddedPacksList = null;
                Dictionary<uint, PackHeader> removePacksList = null;
                // 2, 检查选中的packs和radio中的packs
                CheckPacksWithRadio(radio, packs, notmandatoryPacks, out removePacksList, out needAddedPacksList);
                // 4, 空选，只擦除
                if (string.IsNullOrEmpty(swUrl))
                {
                    // Without a software file no pack can be added, so any selection that needs
                    // writing is rejected with RD5056 and only erasing is allowed.
                    if (needAddedPacksList!=null && needAddedPacksList.Count != 0)
                    {
                        throw new CCustomException("RD5056", "Invalide flash pack selected");
                    }
                    if (removePacksList != null && removePacksList.Values.Count != 0)
                    {
                        SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, true, new ProgressChangedEventHandler(process.ReportSectionProgress));
                        RemoveSlotsFromRadio(radio, removePacksList, ref emptySlots);
                        SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, false, new ProgressChangedEventHandler(process.ReportSectionProgress));
                    }
                }
                else  // 5, 对比packs在Sw文件中的信息
                {
                    List<FPBase> swPacksList = null;
                    List<FPBase> packsListInfo = null;

                     // swUrl may be rewritten by LoadSoftwareFile. The file is loaded again here,
                     // separately from the load inside WriteMandatoryFP.
                     Z19File swFile = FPTools.LoadSoftwareFile(ref swUrl,radio.RadioVersion);
                     // 5.1) 获取sw文件中所有packs
                    ScanPacks(swFile,  releaseID, out swPacksList,  radio);
                    // 5.2) 比对Radio中的packs和sw文件中的flashpack，展现给界面
                    CheckPacksWithSw(needAddedPacksList, swPacksList, out packsListInfo);

                     // 6, 擦除注册表中注册的不匹配的slots
                     if (removePacksList != null && removePacksList.Values.Count != 0)
                     {
                         // Unselected packs are erased before the image is built, so their slots
                         // count toward the free slot test that follows.
                         foreach (uint addr in removePacksList.Keys)
                         {
                             ErasePackFromSlot(radio, addr);
                             emptySlots.Add(addr);
                         }
                         emptySlots.Sort();
                     }
                     // 7, Image处理
                     if (packsListInfo!=null && packsListInfo.Count != 0)
                     {
                         // Each pack needs its own slot. Too few free slots fail with RD5069
                         // before anything is written.
                         if (packsListInfo.Count > emptySlots.Count)
                         {
                             throw new CCustomException("RD5069", "Not enough flash pack slots");
                         }

                         MemoryImage memoryImage2Write = null;
                         CreateFPImage2Write(packsListInfo, ref emptySlots, out memoryImage2Write);

                         SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, true, new ProgressChangedEventHandler(process.ReportSectionProgress));
                         // 烧写
                         WriteRadio(radio,releaseID,memoryImage2Write);
                         SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, false, new ProgressChangedEventHandler(process.ReportSectionProgress));
                     }
                }
            }
            catch (Exception)
            {
                // Exceptions pass through unchanged; the finally block still clears the cached
                // slot info.
                throw;
            }
            finally
            {
                FlashPackManager.Instance.DeleteInfo(radio.CpuID);
            }
        }

        /// <summary>
        /// Erases each given slot, adds it to the caller's free list, and sorts that list
        /// ascending. Radio progress is forwarded only while SetProcessChanged has set
        /// WRITE_LANGUAGES_WRITE with a handler.
        /// </summary>
        private static void RemoveSlotsFromRadio(IRadio radio, Dictionary<uint, PackHeader> needRemovedPacks,ref List<uint> emptySlots)
        {
            try
            {
                if (_fpOperation.Oper == Operations.WRITE_LANGUAGES_WRITE
                            && _fpOperation.ProgressChanged != null)
                {
                    // The same condition is checked again in finally, so the handler is detached
                    // exactly when it was attached, even if an erase throws.
                    radio.ProgressChanged += new ProgressChangedEventHandler(FPProgressChanged);
                }
                foreach (uint addr in needRemovedPacks.Keys)
                {
                    ErasePackFromSlot(radio, addr);
                    emptySlots.Add(addr);
                }
                emptySlots.Sort();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (_fpOperation.Oper == Operations.WRITE_LANGUAGES_WRITE
                    && _fpOperation.ProgressChanged != null)
                {
                    // A new delegate for the same static method compares equal to the one added,
                    // so this removes the earlier subscription.
                    radio.ProgressChanged -= new ProgressChangedEventHandler(FPProgressChanged);
                }
            }
        }
        /// <summary>
        /// check the packs and sw 
        /// </summary>
        /// <param name="packs">packs for write</param>
        /// <param name="packsList">the packs in sw file</param>
        /// <param name="addedPacks">matched packs</param>

        public static void CheckPacksWithSw(List<PackHeader> packs, List<FPBase> packsList, out List<FPBase> addedPacks)
        {
            // Always returns a list. An empty or null selection returns it empty without looking
            // at the file.
            addedPacks = new List<FPBase>();
            if (packs == null || packs.Count == 0)
                return;
            if (packsList == null || packsList.Count == 0)
            {
                // Something was selected but the file has no packs to take it from, so the call
                // fails with RD5071.
                throw new CCustomException("RD5071", "No FP in sw file");
            }
            
            List<string> addedPacksList = new List<string>();
            foreach (PackHeader packInfo in packs)
            {
                addedPacksList.Add(packInfo.imageName);
            }

            // The result follows the file's pack order, not the selection order, and that order
            // decides which slot each pack gets in CreateFPImage2Write.
            for (int i=0;i<packsList.Count;i++)
            {
                // 用严格匹配：语言函数的匹配
                if (addedPacksList.Exists(p => string.Equals(p,packsList[i].GetImageName())))
                    addedPacks.Add(packsList[i]);
            }
        }
        /// <summary>
        /// Read low language pack
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="resID"></param>
        /// <param name="slotAddrArry"></param>
        /// <param name="llpPack"></param>
        public static void ReadLLP(IRadio radio,ReleaseID resID,uint[] slotAddrArry, out FPLocalLanguage llpPack)
        {
            // Null when the release has no flash pack area or the first slot does not hold a valid
            // LLS pack. ReadAnalizePack returns null for any other pack type, so the cast only
            // ever sees an LLS pack or null.
            llpPack = null;
            if (resID.HasFP)
            {
                uint llpAddress = slotAddrArry[0];
                llpPack = (FPLocalLanguage)ReadAnalizePack(radio, llpAddress, resID);
            }
        }
        /// <summary>
        /// find the first empty slots
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="slotAddrArry"></param>
        /// <returns></returns>
        public static uint FindfirstEmptySlots(IRadio radio, uint[] slotAddrArry)
        {
            // 0 is returned when no slot reads as empty.
            uint empytySlot = 0;
            IGemstoneBMPRadio gstRadio = radio as IGemstoneBMPRadio;
            if (gstRadio == null)
            {
                throw new CCustomException(CommRC.RD0020.ToString(), "radio is not GemstoneBMP radio");
            }
            for (int i = 0; i < slotAddrArry.Length; i++)
            {
                // Only the image header region of each slot is read. A slot counts as empty when
                // that read returns no data. Slots are checked in array order, the first slot
                // included.
                MemoryImage img = gstRadio.ReadImageWithExactAddrSize(slotAddrArry[i].ToString(), CommConstants.FLASHPACK_IMAGE_HEADER_SIZE);
                if (img.Size == 0)
                {
                    empytySlot = slotAddrArry[i];
                    break;
                }
            }
            return empytySlot;
        }
        /// <summary>
        /// write image to edge radio
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="imgToWrite"></param>
        /// <returns></returns>
        public static bool WriteRadio(IRadio radio, ReleaseID resID, MemoryImage imgToWrite)
        {
            // ret is never set to false; failures are reported by exceptions.
            bool ret = true;
            // The whole image size is compared with the length of the flash pack area, and larger
            // images fail with RD5051 before the radio is touched.
            if ((uint)imgToWrite.Size > resID.FPInfo.pFPEndAdd - resID.FPInfo.pFPStartAdd)
            {
                throw new CCustomException("RD5051", "FlashPack area exceeded!");
            }
            if (ret)
            {
                // The radio's progress events are forwarded only while SetProcessChanged has put
                // the shared state into WRITE_LANGUAGES_WRITE with a handler.
                if (_fpOperation.Oper == Operations.WRITE_LANGUAGES_WRITE
                    && _fpOperation.ProgressChanged != null)
                {
                    radio.ProgressChanged += new ProgressChangedEventHandler(FPProgressChanged);
                }
                try
                {
                    // An image with no units is accepted and nothing is sent to the radio.
                    if (imgToWrite.Count >= 1)
                    {
                        radio.WriteImage(imgToWrite);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (_fpOperation.Oper == Operations.WRITE_LANGUAGES_WRITE
                    && _fpOperation.ProgressChanged != null)
                    {
                        // The handler is detached even when WriteImage throws, so later writes do
                        // not report through this callback.
                        radio.ProgressChanged -= new ProgressChangedEventHandler(FPProgressChanged);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// pc true stores the operation and handler in the shared state, and false resets it to
        /// NONE. A null handler leaves the state unchanged, so WriteRadio then only forwards
        /// progress if an earlier call left it set.
        /// </summary>
        public static void SetProcessChanged(Operations op, bool pc, ProgressChangedEventHandler handler)
        {
            if (handler != null)
            {
                if (pc)
                {
                    _fpOperation.Oper = op;
                    _fpOperation.ProgressChanged = handler;
                }
                else
                {
                    _fpOperation.Oper = Operations.NONE;
                    _fpOperation.ProgressChanged = null;
                }
            }
        }

    
        #endregion // end of Method external implment

        #region Method inner implment
        /// <summary>
        /// packs is created before anything else, so it is empty rather than null when the file has
        /// no flash packs.
        /// </summary>
        public static void ScanPacks(Z19File swFile,ReleaseID resID, out List<FPBase> packs, IRadio radio)
        {
            // use file object as parameter for unit test mockup
            try
            {
                packs = new List<FPBase>();
                if (swFile.FlashPacks(null) == null)
                {
                    return;
                }
                FPBase pack;
                // Each S-record image becomes a typed pack. A single image that is empty, fails
                // the release check or fails InitData aborts the scan with RD0002.
                foreach (KeyValuePair<string, SRecord> fpPair in swFile.FlashPacks(null))
                {
                    pack = CreatePack(fpPair.Value.Image, radio,resID);
                    if (pack == null)
                    {
                        throw new CCustomException(CommRC.RD0002.ToString(), "Bad sw image");
                    }
                    packs.Add(pack);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the first slot without changing it. It requests the image header plus 48 bytes,
        /// parses the first 16 bytes after the image header as the pack header, and returns null
        /// when the read fails, the header does not match the release, or the size is zero.
        /// </summary>
        private static PackHeader ReadAnalizellpInfo(IRadio radio, uint llpAddr, ReleaseID resID)
        {
            PackHeader retHeader = null; // 返回的header信息
            fp_header_t header = new fp_header_t(); // analize from raw data
            bool readOk = true;

            byte[] buffer = null;
            byte[] fpHeader = new byte[16]; // fp 头16个字节

            // ReadPack strips the image header, so buffer starts at the pack header.
            if (!ReadPack(radio, llpAddr, CommConstants.FLASHPACK_IMAGE_HEADER_SIZE + 16 + 32, out buffer))
            {
                readOk = false;
            }
            else // 读取到数据
            {
                if (buffer.Length >= 16)
                {
                    Array.Copy(buffer, 0, fpHeader, 0, 16);
                    header.GetHeaderfromRawData(fpHeader);
                }
                else
                {
                    readOk = false;
                }
            }

            if (readOk && !AnalizeHeader(radio,header, resID))
            {
                readOk = false;
            }

            // A pack size of zero marks the slot as empty, so no info is built for it.
            if (readOk && header.pack_size == 0) // 为空，标记，以便擦除
            {
                readOk = false;
            }

            if (readOk)
            {
                retHeader = CreateInfo(header, buffer, resID);
            }

            return retHeader;
        }

        /// <summary>
        /// Same layout as PreparePack: image header, then the LLS bytes, as a single unit addressed
        /// at the first slot.
        /// </summary>
        private static MemoryImage PrepareLLpImage(byte[] llpData,uint llpAddr)
        {
            byte[] llpHeader = InitFPImageHeader(llpData);
            byte[] packData = new byte[llpHeader.Length + llpData.Length];
            Array.Copy(llpHeader, 0, packData, 0, llpHeader.Length);
            Array.Copy(llpData, 0, packData, llpHeader.Length, llpData.Length);
            MemoryImage image = new MemoryImage();
            FlashMemoryUnit fmUnit = new FlashMemoryUnit();
            fmUnit.ChargeUnit(llpAddr.ToString(), packData, 0, 1);
            image.AddItem(fmUnit);
            return image;
        }

        /// <summary>
        /// Mandatory means any pack type other than TETRA_FONT, TETRA_LANG and LLS. For example, a
        /// file with one font, one language and one keyboard pack yields just the keyboard pack.
        /// </summary>
        private static void GetMandatoryPacksfromFile(List<FPBase> swPacksList, out List<FPBase> swMandatoryPacks)
        {
            swMandatoryPacks = new List<FPBase>();
            // An empty or null list fails with RD5062, and WriteMandatoryFP wraps that in RD5072.
            if (swPacksList == null || swPacksList.Count == 0)
                throw new CCustomException("RD5062","Invalide sw flash pack ");
            
            foreach (FPBase item in swPacksList)
            {
                if (item.PackType != (uint)fp_pack_type_t.FP_PACK_TETRA_FONT &&
                item.PackType != (uint)fp_pack_type_t.FP_PACK_TETRA_LANG &&
                item.PackType != (uint)fp_pack_type_t.FP_PACK_LLS)
                    swMandatoryPacks.Add(item);
            }
        }


        /// <summary>
        /// Splits the radio's non-mandatory packs against the user's selection. Unselected non-LLS
        /// packs go to removedPacks. Selected packs already present and healthy are kept, and every
        /// other selected pack goes to needAddedPacks.
        /// </summary>
        private static void CheckPacksWithRadio(IRadio radio, List<PackHeader> selPacks, Dictionary<uint, PackHeader> packList, out Dictionary<uint, PackHeader> removedPacks, out List<PackHeader> needAddedPacks)
        {
            removedPacks = new Dictionary<uint, PackHeader>();
            needAddedPacks = new List<PackHeader>();
            // 未选中的Packs
            if (selPacks == null || selPacks.Count == 0)
            {
                // Nothing selected: every non-LLS pack is marked for erase, and the LLS pack is
                // never removed this way.
                foreach (var item in packList)
                {
                    if (item.Value.type != fp_pack_type_t.FP_PACK_LLS)
                        removedPacks.Add(item.Key, item.Value);
                }
                return;
            }
            // 选中的Packs
            if (packList == null || packList.Values.Count == 0)
            {
                // An empty radio means every selected pack must be written.
                foreach (var item in selPacks)
                {
                    needAddedPacks.Add(item);
                }
            }
            else
            {
                List<PackHeader> pakcsRetain = new List<PackHeader>();
                List<string> addedImageNames = new List<string>();   // 选中的image name
                foreach (var item in selPacks)
                {
                    if (item.imageName != null)
                    {
                        addedImageNames.Add(item.imageName);
                    }
                }

                foreach (var radPack in packList)
                {
                    uint addr = radPack.Key;
                    PackHeader headerInRadio = radPack.Value;

                    // for the pack is in addedImageNames or pack is low language pack
                    if (addedImageNames.Exists(x => string.Equals(x, packList[addr].imageName)) ||
                        packList[addr].type == fp_pack_type_t.FP_PACK_LLS) 
                    {
                        // check CRC of the pack
                        if (PackIsHealthy(radio, addr, headerInRadio) ||
                            packList[addr].type == fp_pack_type_t.FP_PACK_LLS)
                        {
                            pakcsRetain.Add(packList[addr]);
                        }
                    }
                    else
                    {
                        removedPacks.Add(addr, packList[addr]);
                    }
                }

                // Matching is by image name. For example, if "A" and "B" are selected and only a
                // healthy "A" is on the radio, needAddedPacks ends as ["B"].
                foreach (var selPack in selPacks)
                {
                    bool isNeedAdded = true;
                    foreach (var pack in pakcsRetain)
                    {
                        if (pack.imageName == selPack.imageName)
                        {
                            isNeedAdded = false;
                            break;
                        }
                    }
                    if (isNeedAdded)
                        needAddedPacks.Add(selPack);
                }
            }
        }

        /// <summary>
        /// Builds the slot's info from data that has already had its image header stripped. A null
        /// image marks the slot empty without erasing it. Data shorter than 16 bytes, a header that
        /// fails AnalizeHeader or a pack size of zero gets the slot erased on the radio and
        /// reported through emptySlot.
        /// </summary>
        private static PackHeader AnalizeInfo(IRadio radio, uint startAddr, byte[] packData, ReleaseID releaseID, out uint emptySlot)
        {
            PackHeader retHeader = null; // 返回的header信息
            emptySlot = 0;
            fp_header_t header = new fp_header_t(); // analize from raw data
            bool readOk = true;
            byte[] fpHeader = new byte[16]; // fp 头16个字节
            // No data means nothing to erase; the slot is simply reported free.
            if (packData == null)
            {
                readOk = false;
                emptySlot = startAddr;
            }
            else// 读取到数据
            {
                // The pack header is the first 16 bytes of the data.
                if (packData.Length >= 16)
                {
                    Array.Copy(packData, 0, fpHeader, 0, 16);
                    header.GetHeaderfromRawData(fpHeader);
                }
                else
                {
                    readOk = false;
                    ErasePackFromSlot(radio, startAddr);
                    emptySlot = startAddr;
                }
            }


            if (readOk && !AnalizeHeader(radio,header, releaseID))
            {
                readOk = false;
                ErasePackFromSlot(radio, startAddr);
                emptySlot = startAddr;
            }

            if (readOk && header.pack_size == 0) // 为空，标记，以便擦除
            {
                readOk = false;
                ErasePackFromSlot(radio, startAddr);
                emptySlot = startAddr;
            }

            if (readOk)
            {
                retHeader = CreateInfo(header, packData, releaseID);
            }

            return retHeader;
        }

        /// <summary>
        /// Refuses addresses outside the flash pack range with RD5068 before touching the radio.
        /// </summary>
        private static void ErasePackFromSlot(IRadio radio, uint startAddr)
        {
            if (startAddr < CommConstants.FLASHPACK_START_ADDRESS || startAddr > CommConstants.FLASHPACK_END_ADDRESS)
            {
                throw new CCustomException("RD5068", "Invalide flash Pack slot addr");
            }
            // The end address is inclusive. For example, with a slot size of 0x10000 and a start
            // of 0x200000, the erase runs through 0x20FFFF.
            uint endAddr = startAddr + CommConstants.FLASHPACK_SLOT_SIZE - 1;
            try
            {
                // Addresses are passed as decimal strings, as in every radio call in this class.
                // Any failure of the erase becomes RD5070.
                radio.EraseFromTo(startAddr.ToString(), endAddr.ToString());
            }
            catch (Exception)
            {
                throw new CCustomException("RD5070", "Erase slot failed");
            }
        }

        /// <summary>
        /// Reads a whole pack, but only an LLS pack. It reads the header, checks it against the
        /// release, rejects size zero or any other type, then reads image header plus pack size
        /// bytes and builds the typed pack, which is null if InitData fails.
        /// </summary>
        private static FPBase ReadAnalizePack(IRadio radio, uint startAddr, ReleaseID releaseID)
        {
            FPBase retPack = null; // 返回的Pack信息
            fp_header_t header = new fp_header_t();
            byte[] packData = null;

            bool readOk = true;

            // readOk starts true, so the header read always runs; each later step runs only while
            // every earlier step has succeeded.
            if (readOk && !ReadHeader(radio, startAddr, header))
            {
                readOk = false;
            }

            if (readOk && !AnalizeHeader(radio, header, releaseID))
            {
                readOk = false;
            }

            if (readOk)
            {
                if (header.pack_size == 0) // sot is empty
                {
                    readOk = false;
                }

                if (header.pack_type != (uint)fp_pack_type_t.FP_PACK_LLS)//is not llp
                {
                    readOk = false;
                }
            }

            // ReadPack strips the image header, so packData holds just the pack, header included.
            if (readOk && !ReadPack(radio, startAddr, CommConstants.FLASHPACK_IMAGE_HEADER_SIZE + header.pack_size, out packData))
            {
                readOk = false;
            }

            if (readOk)
            {
                retPack = CreatePack(header, packData, radio);
            }

            return retPack;
        }
        /// <summary>
        /// listen the progress changed event of radio
        /// output the progress status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void FPProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // report flash pack loading progress
            if (_fpOperation.Oper != Operations.NONE
                && _fpOperation.ProgressChanged != null)
            {
                // Read progress is always reported as 0%. Write progress passes the radio's
                // percentage through, and the operation travels as UserState.
                switch (_fpOperation.Oper)
                {
                    case Operations.WRITE_LANGUAGES_READ:
                        _fpOperation.ProgressChanged.Invoke(sender, new ProgressChangedEventArgs(0, Operations.WRITE_LANGUAGES_READ));
                        break;
                    case Operations.WRITE_LANGUAGES_WRITE:
                        ProgressChangedEventArgs p1 = new ProgressChangedEventArgs(e.ProgressPercentage, Operations.WRITE_LANGUAGES_WRITE);
                        _fpOperation.ProgressChanged.Invoke(sender, p1);
                        break;
                    default:
                        break;
                }
            }
        }

        // 剥离FPImageHeader 数据
        private static byte[] IgnorImageHeader(byte[] data)
        {
            // The input must be at least FLASHPACK_IMAGE_HEADER_SIZE bytes long. Everything after
            // the header is copied into a new array.
            byte[] retData = new byte[data.Length - CommConstants.FLASHPACK_IMAGE_HEADER_SIZE];
            Array.Copy(data, CommConstants.FLASHPACK_IMAGE_HEADER_SIZE, retData, 0, data.Length - CommConstants.FLASHPACK_IMAGE_HEADER_SIZE);
            return retData;
        }


        // 将slot中的数据搬移到一个空的slot中，为第一个llp的bootrom写入服务
        private static void MoveSlotData(IRadio radio, uint[] slotAddrArry, ReleaseID resID)
        {
            // Copies the pack in the first slot to the first slot that reads as empty, so that the
            // LLS write to the first slot can overwrite it. Nothing here erases or records either
            // slot.
            uint firstSlot = 0;
            uint llpAddress = slotAddrArry[0];
            // 1, 找到第一个空flash packslot
            firstSlot = FindfirstEmptySlots(radio, slotAddrArry);
            // FindfirstEmptySlots returns 0 when no slot reads as empty, and any address outside
            // the flash pack range aborts with RD5069 before anything is read.
            if (firstSlot < CommConstants.FLASHPACK_START_ADDRESS || firstSlot > CommConstants.FLASHPACK_END_ADDRESS)
            {
                throw new CCustomException("RD5069", "No enough flash pack slot");
            }
            // 2, 备份flash pack slot的数据
            MemoryImage imgFlash = radio.ReadImage(llpAddress.ToString(), CommConstants.FLASHPACK_SLOT_SIZE);
            MemoryImage imgToWrite = new MemoryImage();
            FlashMemoryUnit fmUnit = new FlashMemoryUnit();
            byte[] Data = new byte[imgFlash.Size];
            int DataTestEndAddr = 0;
            // 2.1 准备数据
            for (int i = 0; i < imgFlash.Count; i++)
            {
                // The image may come back as several units, which are joined in order into one
                // buffer the size of the image.
                Array.Copy(imgFlash[i].Data, 0, Data, DataTestEndAddr, imgFlash[i].Data.Length);
                DataTestEndAddr += imgFlash[i].Data.Length;
            }
            fmUnit.ChargeUnit(firstSlot.ToString(), Data, 0, 1);
            imgToWrite.AddItem(fmUnit);
            // 3, 写入到radio
            WriteRadio(radio, resID, imgToWrite);
        }

        /// <summary>
        /// Builds the image header: FLASHPACK_IMAGE_ID at SECTION_ID_OFFSET and, at
        /// FLASHPACK_IMAGE_SIZE_OFFSET, the total length of header plus pack. For example, a
        /// 1000-byte pack gets header size + 1000. BitConverter writes the bytes in the byte order
        /// of the machine running the code.
        /// </summary>
        private static byte[] InitFPImageHeader(byte[] packData)
        {
            byte[] ImageHeader = new byte[CommConstants.FLASHPACK_IMAGE_HEADER_SIZE];
            byte[] temData = BitConverter.GetBytes(CommConstants.FLASHPACK_IMAGE_ID);
            Array.Copy(temData, 0, ImageHeader, (int)CommConstants.SECTION_ID_OFFSET, temData.Length);
            temData = BitConverter.GetBytes(CommConstants.FLASHPACK_IMAGE_HEADER_SIZE + packData.Length);
            Array.Copy(temData, 0, ImageHeader, (int)CommConstants.FLASHPACK_IMAGE_SIZE_OFFSET, temData.Length);
            return ImageHeader;
        }

        // split the radio packs into two classes: mandatory pack and no mandatory pack
        private static void SplitRadioPacks(Dictionary<uint, PackHeader> radioPacksHeader, out Dictionary<uint, PackHeader> mandatoryPacks, out Dictionary<uint, PackHeader> notmandatoryPacks)
        {
            // Both outputs always exist, so a null or empty input gives two empty dictionaries.
            mandatoryPacks = new Dictionary<uint, PackHeader>();
            notmandatoryPacks = new Dictionary<uint, PackHeader>();

            if (radioPacksHeader == null || radioPacksHeader.Values.Count == 0)
                return;
            foreach (var item in radioPacksHeader)
            {
                // Uses the same classification as GetMandatoryPacksfromFile, so radio packs and
                // file packs are split by one rule.
                if (item.Value.type == fp_pack_type_t.FP_PACK_TETRA_LANG ||
                    item.Value.type == fp_pack_type_t.FP_PACK_TETRA_FONT ||
                    item.Value.type == fp_pack_type_t.FP_PACK_LLS)
                {
                    notmandatoryPacks.Add(item.Key, item.Value);
                }
                else
                {
                    mandatoryPacks.Add(item.Key, item.Value);
                }
            }
        }


        /// <summary>
        /// create fp image from raw data
        /// 从MemoryImage创建一个FlashPack
        /// </summary>
        /// <param name="fpImage">fpImage</param>
        /// <returns>flash pack</returns>
        protected static FPBase CreatePack(MemoryImage fpImage, IRadio radio, ReleaseID resID)
        {
            // An empty image returns null, which ScanPacks turns into RD0002.
            if (fpImage == null || fpImage.Size == 0)
            {
                return null;
            }
            // Compacting merges the image into contiguous units. The file image carries no image
            // header, so the pack header is read directly from the first unit.
            fpImage.CompactUnits();
            fp_header_t header = new fp_header_t();
            header.GetHeaderfromRawData(fpImage[0].Data);
            if (AnalizeHeader(radio, header, resID))
            {
                return CreatePack(header, fpImage[0].Data,radio);
            }
            return null;
        }

        #region utility functions
        /// <summary>
        /// Reads the image header plus 16 bytes, strips the image header, and parses the pack
        /// header into the object passed in. It returns false when the radio returns no data for
        /// that range.
        /// </summary>
        protected static bool ReadHeader(IRadio radio, uint addr, fp_header_t header)
        {
            IGemstoneBMPRadio gstBMPRadio = radio as IGemstoneBMPRadio;
            if (gstBMPRadio == null)
            {
                throw new CCustomException(CommRC.RD0020.ToString(), "radio is not GemstoneBMP radio");
            }
            MemoryImage headerImage = gstBMPRadio.ReadImageWithExactAddrSize(addr.ToString(), CommConstants.FLASHPACK_IMAGE_HEADER_SIZE + 16);
            // extract flash pack header and verify
            headerImage.CompactUnits();
            if (headerImage.Count != 0)
            {
                byte[] data=null;
                data = IgnorImageHeader(headerImage[0].Data);
                header.GetHeaderfromRawData(data);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// verify flash pack header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        protected static bool AnalizeHeader(IRadio radio, fp_header_t header, ReleaseID resID)
        {
            // LLS packs are matched without the sub-revision checks that apply to other types.
            bool isEdge2radio = false;
            if (header.pack_type == (uint)fp_pack_type_t.FP_PACK_LLS)
            {
                isEdge2radio = true;
            }

            bool ret = false;

            // Radios reporting LITTLE_ENDIAN_2 are rejected here before any comparison, so no pack
            // is accepted for them.
            if (radio.ByteOrder == ByteOrder.LITTLE_ENDIAN_2)//ignore the FF packs
            {
                return ret;
            }
           // 对于exe，从小端格式获取flash pack header
            FPBase.HeaderByteReverse(header, radio.ByteOrder);
            // The header must match an entry of the same type in the release's pack table. For
            // example, with a table sub-revision of 3, a non-LLS pack with sub-revision 5 passes
            // and one with 2 fails.
            for (int j = 0; j < resID.FPInfo.fp_packs.Length; j++)
            {
                if (header.pack_type == resID.FPInfo.fp_packs[j].pack_type)
                {
                    if (isEdge2radio)
                    {
                        if (header.pack_product_platform == resID.FPInfo.fp_packs[j].fp_product_platform &&
                            header.pack_release_number == resID.FPInfo.fp_packs[j].fp_release_num &&
                            header.pack_revision_number == resID.FPInfo.fp_packs[j].fp_revision_num)
                        {
                            ret = true;
                            break;
                        }
                    }
                    else
                    {
                        if (header.pack_product_platform == resID.FPInfo.fp_packs[j].fp_product_platform &&
                                                   header.pack_release_number == resID.FPInfo.fp_packs[j].fp_release_num &&
                                                   header.pack_revision_number == resID.FPInfo.fp_packs[j].fp_revision_num &&
                                                   header.pack_sub_revision_num >= resID.FPInfo.fp_packs[j].fp_sub_revision_num && header.pack_product_platform != 0)
                        {
                            ret = true;
                            break;
                        }
                    }


                }
            }
            return ret;
        }
        /// <summary>
        /// read Pack data
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="addr">the start addr</param>
        /// <param name="size">nedd read data length </param>
        /// <param name="buffer">returned pack data</param>
        /// <returns></returns>
        protected static bool ReadPack(IRadio radio, uint addr, uint size, out byte[] buffer)
        {
            // Only IGemstoneBMPRadio can read an exact range, so other radios fail with RD0020.
            IGemstoneBMPRadio gstBMPRadio = radio as IGemstoneBMPRadio;
            if (gstBMPRadio == null)
            {
                throw new CCustomException(CommRC.RD0020.ToString(), "radio is not GemstoneBMP radio");
            }
            buffer = null;
            // size must include the image header, since the header is stripped after the read.
            MemoryImage img = gstBMPRadio.ReadImageWithExactAddrSize(addr.ToString(), size);
            img.CompactUnits();
            if (img.Count != 0)
            {
                byte[] data = new byte[img.Size];
                int dataTestEndAddr = 0;

                // Joins all units in order into one buffer before stripping the header.
                for (int i = 0; i < img.Count; i++)
                {
                    Array.Copy(img[i].Data, 0, data, dataTestEndAddr, img[i].Data.Length);
                    dataTestEndAddr += img[i].Data.Length;
                }
                buffer = IgnorImageHeader(data);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A pack counts as healthy when its full stored length can be read back and the typed
        /// pack's checksum is correct. Unknown pack types are never healthy.
        /// </summary>
        protected static bool PackIsHealthy(IRadio radio, uint startAddr, PackHeader packHeader)
        {
            IGemstoneBMPRadio gstBMPRadio = radio as IGemstoneBMPRadio;
            if (gstBMPRadio == null)
            {
                throw new CCustomException(CommRC.RD0020.ToString(), "radio is not GemstoneBMP radio");
            }

            // The read length is the image header plus the size from the header stored in
            // PackHeader.
            MemoryImage image = gstBMPRadio.ReadImageWithExactAddrSize(startAddr.ToString(), CommConstants.FLASHPACK_IMAGE_HEADER_SIZE + packHeader.size);
            image.CompactUnits();
            byte[] tempData = new byte[image.Size];
            int index = 0;
            for (int i = 0; i < image.Count; i++)
            {
                Array.Copy(image[i].Data, 0, tempData, index, image[i].Data.Length);   				
                index += image[i].Data.Length;
            }
            byte[] data = IgnorImageHeader(tempData);
            FPBase wholePack = null;
            uint wholeImageSize = image.Size - CommConstants.FLASHPACK_IMAGE_HEADER_SIZE;
            // A short read fails here without a checksum. For example, with size 2048, an image
            // that comes back as header + 2000 bytes returns false.
            if (wholeImageSize == packHeader.size)
            {
                switch (packHeader.type)
                {
                    case fp_pack_type_t.FP_PACK_TETRA_LANG: //language pack
                        wholePack = new FPCommonUtil.FPLanguagePack(data, packHeader.size, radio.ByteOrder);
                        break;
                    case fp_pack_type_t.FP_PACK_LLS: //low language pack
                        wholePack = new FPCommonUtil.FPLocalLanguage(data, packHeader.size, radio.ByteOrder);
                        break;
                    case fp_pack_type_t.FP_PACK_TETRA_FONT: //font pack
                        wholePack = new FPCommonUtil.FPFontPack(data, packHeader.size, radio.ByteOrder);
                        break;
                    case fp_pack_type_t.FP_PACK_TETRA_KEYBOARD:
                    case fp_pack_type_t.FP_PACK_TETRA_MENU:
                    case fp_pack_type_t.FP_PACK_TETRA_FIRMWARE:
                    case fp_pack_type_t.FP_PACK_TETRA_MMI_RD:
                    case fp_pack_type_t.FP_PACK_TETRA_HOMESCREEN:
                    case fp_pack_type_t.FP_PACK_TETRA_MMI_MR:
                        wholePack = new FPCommonUtil.FPMandatoryPack(data, packHeader.size, radio.ByteOrder);
                        break;
                    default:
                        return false;
                }
                // IsChecksumCorrect on the typed pack makes the final decision.
                if (wholePack != null && wholePack.IsChecksumCorrect())
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// create pack based on header info
        /// </summary>
        /// <param name="header"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        protected static PackHeader CreateInfo(fp_header_t header, byte[] data, ReleaseID resID)
        {
            // Empty data or a pack size of zero means there is no pack, and null is returned.
            if (data == null || data.Length == 0 || header.pack_size == 0)
            {
                return null;
            }
            PackHeader packHeader = new PackHeader();
            packHeader.type = (fp_pack_type_t)header.pack_type;
            packHeader.size = header.pack_size;
            packHeader.productPlatform = header.pack_product_platform;
            packHeader.releaseNumber = header.pack_release_number;
            packHeader.revision = header.pack_revision_number;
            packHeader.subRevision = header.pack_sub_revision_num;
            // The type-specific info block starts after the 16-byte pack header, aligned to a
            // DWORD boundary.
            uint fpHeaderLen = FPCommonUtil.FPBase.GetByteAlignedAddress(0, 16, (byte)CommConstants.SIZEOF_DWORD); // 对齐的fpheader长度

            switch (header.pack_type)
            {
                case (uint)fp_pack_type_t.FP_PACK_TETRA_LANG:
                    fp_language_pack_info_t langPackinfo = new fp_language_pack_info_t();
                    langPackinfo.GetDatafromRaw(data, fpHeaderLen);
                    // Info fields are byte-reversed only when the release says BIG_ENDIAN_3. The
                    // decision uses the release's byte order rather than the radio's.
                    if (resID.ByteOrder == ByteOrder.BIG_ENDIAN_3)
                        FPCommonUtil.FPLanguagePack.InfoByteReverse(langPackinfo);
                    packHeader.imageName = FPCommonUtil.FPLanguagePack.GetImageName(header, langPackinfo);
                    // packid prefixes the language id with "L", font packs use "F" plus the font
                    // id, and mandatory packs use "M" plus the pack type.
                    packHeader.packid = string.Format("L{0:D}", langPackinfo.language_id);
                    packHeader.compareID = langPackinfo.language_id;
                    packHeader.languageFontID = langPackinfo.lang_font_id;
                    break;
                case (uint)fp_pack_type_t.FP_PACK_TETRA_FONT:
                    fp_font_pack_info_t fontPackInfo = new fp_font_pack_info_t();
                    fontPackInfo.GetDatafromRaw(data, fpHeaderLen);
                    if (resID.ByteOrder == ByteOrder.BIG_ENDIAN_3)
                        FPCommonUtil.FPFontPack.InfoByteReverse(fontPackInfo);
                    packHeader.imageName = FPCommonUtil.FPFontPack.GetImageName(header, fontPackInfo);
                    packHeader.packid = string.Format("F{0:D}", fontPackInfo.font_id);
                    packHeader.compareID = fontPackInfo.font_id;
                    packHeader.languageFontID = fontPackInfo.lang_font_id;
                    break;
                case (uint)fp_pack_type_t.FP_PACK_LLS:
                    fp_lls_pack_info_t llpPackInfo = new fp_lls_pack_info_t();
                    llpPackInfo.GetDatafromRaw(data, fpHeaderLen);
                    if (resID.ByteOrder == ByteOrder.BIG_ENDIAN_3)
                        FPCommonUtil.FPLocalLanguage.InfoByteReverse(llpPackInfo);
                    packHeader.imageName = FPCommonUtil.FPLocalLanguage.GetImageName(header, llpPackInfo);
                    // LLS packs get an empty packid and compare by their base language.
                    packHeader.packid = "";
                    packHeader.compareID = llpPackInfo.pack_based_language;
                    packHeader.languageFontID = 0;
                    break;
                case (uint)fp_pack_type_t.FP_PACK_TETRA_KEYBOARD:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_MENU:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_FIRMWARE:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_MMI_RD:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_HOMESCREEN:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_MMI_MR:
                    packHeader.imageName = FPCommonUtil.FPMandatoryPack.GetImageName(header);
                    packHeader.packid = string.Format("M{0:D}", header.pack_type);
                    break;
                // An unknown type still returns a PackHeader with type, size and revisions filled
                // in, but without imageName or packid.
                default:
                    break;
            }
            return packHeader;
        }

        /// <summary>
        /// Builds the typed pack for a known type from data that begins with the pack header. It
        /// returns null for empty data, a pack size of zero, an unknown type, or when InitData
        /// fails.
        /// </summary>
        protected static FPBase CreatePack(fp_header_t header, byte[] data, IRadio radio)
        {
            if (data == null || data.Length == 0 || header.pack_size == 0)
            {
                return null;
            }
            FPBase retPack = null;
            switch (header.pack_type)
            {
                case (uint)fp_pack_type_t.FP_PACK_TETRA_LANG:
                    retPack = new FPCommonUtil.FPLanguagePack(data, header.pack_size, radio.ByteOrder);
                    break;
                case (uint)fp_pack_type_t.FP_PACK_TETRA_FONT:
                    retPack = new FPCommonUtil.FPFontPack(data, header.pack_size, radio.ByteOrder);
                    break;
                case (uint)fp_pack_type_t.FP_PACK_LLS:
                    retPack = new FPCommonUtil.FPLocalLanguage(data, header.pack_size, radio.ByteOrder);
                    break;
                case (uint)fp_pack_type_t.FP_PACK_TETRA_KEYBOARD:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_MENU:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_FIRMWARE:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_MMI_RD:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_HOMESCREEN:
                case (uint)fp_pack_type_t.FP_PACK_TETRA_MMI_MR:
                    retPack = new FPCommonUtil.FPMandatoryPack(data, header.pack_size, radio.ByteOrder);
                    break;
                default:
                    break;
            }
            if (retPack != null && !retPack.InitData())
            {
                retPack = null;
            }
            return retPack;
        }
        #endregion // end of utility functions

        #endregion // end of method implment
    }
}
