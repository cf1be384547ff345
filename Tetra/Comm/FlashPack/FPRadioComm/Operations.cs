/*
 * Operation kinds that select how flash-pack progress is forwarded to the handler.
 */
namespace Tetra.Comm.FlashPack.FPRadioComm
{
    public enum Operations
    {
        NONE = 0,
        WRITE_LANGUAGES_READ = 1,
        WRITE_LANGUAGES_WRITE = 2
    }
}
