namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Picture transfer of a radio in mass-storage mode.
    /// </summary>
    public interface IMassStorageRadio
    {
        void CollectPicturesFromRadio(string folderPath, string archiveFile, bool bDelete, out int fileCount);
        void PushPicturesToRadio(string folderPath, string sourceFile, bool bReplace);
    }
}
