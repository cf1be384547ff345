/*
 * Holds the per-radio grid row for the reset-log dialog and, on initialization, works out the
 * flash address range of the reset log. OnInitialize runs base initialization, ignoring any
 * exception it throws, then allocates the radio by CPUID. Gemstone-platform radios get the two
 * fixed constant bounds. Other radios read the application reset-log entry from their FDT. The
 * dialog later parses these "0X" strings back into numbers for its tasks.
 */
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using System;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.RadioOperation {
    internal class ResetLogRadioInfo : RadioInfoBase {
        private const string FreonResetLogStartAddrees = @"0X17000000";
        private const string FreonResetLogEndAddress = @"0X177FFFFF";

        public ResetLogRadioInfo() {

        }
        public string FileNameToExport { get; set; }

        public string StartAddress { get; private set; }

        public string EndAddress { get; private set; }

        /// <summary>
        /// Set during OnInitialize; the dialog uses it to refuse erasing when a selected radio is
        /// on this platform.
        /// </summary>
        internal bool IsGemstoneRadio { get; private set; }
        
        protected override void OnInitialize() {
            try {
                base.OnInitialize();
            } catch (Exception) {
            }
            using (SmartRadioAllocator allocator = new SmartRadioAllocator(this.CPUID)) {
                this.IsGemstoneRadio = CommUtil.IsGemstonePlatform(allocator.Radio);
                if (this.IsGemstoneRadio) {
                    this.StartAddress = FreonResetLogStartAddrees;
                    this.EndAddress = FreonResetLogEndAddress;
                    return;
                }
                IProgrammRadio tmpRadio = (IProgrammRadio)allocator.Radio;
                
                //Resetlog
                uint regionStartAddr = 0;
                uint regionLength = 0;
                bool loaded;

                tmpRadio.GetFdtInfo(FDTType.application_reset_log, out loaded, out regionStartAddr, out regionLength);
                // Without a loaded reset-log entry there is no range to show, so initialization
                // fails for this radio.
                if (!loaded) {
                    throw new InvalidOperationException("The terminal has no reset log region in its FDT.");
                }
                this.StartAddress = @"0X" + Convert.ToString(regionStartAddr, 16);
                // End is start plus length, one past the region, and uint addition wraps on
                // overflow. Hex digits come out lower case, e.g. start 0x1A0000 and length 0x2000
                // give "0X1a0000" and "0X1a2000".
                this.EndAddress = @"0X" + Convert.ToString(regionStartAddr + regionLength, 16);
            }
        }
    }
}
