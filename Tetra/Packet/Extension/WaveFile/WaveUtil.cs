/*
 * Checks a wave file against one fixed format and plays a wave file briefly. Problems are written
 * to named loggers, and playback never throws.
 */
using System.Media;
using System.Threading;
using Pritatro.Common.LogUtility;

namespace Tetra.Packet.Extension.WaveFile
{
    public static class WaveUtil
    {
        public static bool IsWaveValid(string filePath)
        {
            using (var helper = new WaveFileHelper(filePath))
            {
                if (helper == null || !helper.IsFileLoadOK)
                {
                    LogManager.GetLogger("Feature_Logger").UserOperation("The selected file is not a valid Wave File");
                }
                else
                {
                    // Only 16-bit PCM at 8000 samples per second and no larger than 102400 bytes
                    // is accepted. Anything else is logged with its actual values and rejected.
                    if (helper.BitsPerSample == 16 && helper.SamlesPerSecVal == 8000 && 
                        helper.FormatTag == "PCM" && helper.FileSize <= 102400)
                    {
                        return true;
                    }
                    LogManager.GetLogger("Feature_Logger").UserOperation("The selected file information is, BitPerSample={0},FormatTag={1},SamplePerSec={2},FileSize={3}",
                        helper.BitsPerSample, helper.FormatTag, helper.SamlesPerSecVal, helper.FileSize);
                }
            }

            return false;
        }

        public static void PlayWave(string filePath)
        {
            try
            {
                using (var player = new SoundPlayer(filePath))
                {
                    // Play returns at once while the sound plays on another thread. The 500 ms
                    // pause delays disposing the player. Any failure is logged and swallowed, so
                    // the caller gets no signal.
                    player.Play();
                    Thread.Sleep(500);
                }
            }
            catch (global::System.Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Play the sound failed");
            }
        }
    }
}
