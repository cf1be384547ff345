using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// File and folder helpers of the program (paths beside the program, deletes that also remove
    /// read-only files, retries for files other processes still hold).
    /// </summary>
    public static class FileSystem
    {
        /// <summary>Folder of the program.</summary>
        public static string BinDir
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        /// <summary>Folder of the user's files, relative to <see cref="BinDir"/>.</summary>
        public static string DefaultUserPath
        {
            get { return "UserData"; }
        }

        /// <summary>Creates the folder when it does not exist.</summary>
        public static void CreateDirectoryIfNotExist(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>Deletes the file if it exists; with <paramref name="force"/> a read-only file too.</summary>
        public static void DeleteFile(string path, bool force)
        {
            if (!File.Exists(path))
            {
                return;
            }
            if (force)
            {
                File.SetAttributes(path, FileAttributes.Normal);
            }
            File.Delete(path);
        }

        /// <summary>
        /// Deletes the file (read-only too), trying again up to <paramref name="retryCount"/> times
        /// while another process holds it; true when the file is gone.
        /// </summary>
        public static bool DeleteFileSafe(string path, int retryCount)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    DeleteFile(path, true);
                    return true;
                }
                catch (IOException)
                {
                    if (attempt >= retryCount)
                    {
                        return false;
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    if (attempt >= retryCount)
                    {
                        return false;
                    }
                }
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Deletes the folder if it exists, with its content when <paramref name="recursive"/>;
        /// read-only files are deleted too.
        /// </summary>
        public static void DeleteDirectory(string path, bool recursive)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            if (recursive)
            {
                foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }
            }
            Directory.Delete(path, recursive);
        }

        /// <summary>Copies the folder's files and sub-folders into the target folder.</summary>
        public static void CopyDirectory(string source, string target, bool overwrite)
        {
            CreateDirectoryIfNotExist(target);
            foreach (string file in Directory.GetFiles(source))
            {
                string targetFile = Path.Combine(target, Path.GetFileName(file));
                if (overwrite && File.Exists(targetFile))
                {
                    File.SetAttributes(targetFile, FileAttributes.Normal);
                }
                File.Copy(file, targetFile, overwrite);
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)), overwrite);
            }
        }

        /// <summary>Paths of the files matching the pattern in the folder (and its sub-folders when recursive).</summary>
        public static StringCollection SearchDirectory(string path, string pattern, bool recursive)
        {
            StringCollection files = new StringCollection();
            if (Directory.Exists(path))
            {
                files.AddRange(Directory.GetFiles(path, pattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly));
            }
            return files;
        }
    }
}
