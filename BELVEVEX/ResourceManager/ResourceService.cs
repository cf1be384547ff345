using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace BELVEVEX.ResourceManager
{
    /// <summary>
    /// Resource service reading the language strings of one language from the plain strings file
    /// "Languages/Strings.&lt;abbr&gt;.txt" (lines "key=text"; "\n", "\t" and "\\" escapes; "#"
    /// starts a comment line) and images from the "Images" folder beside the program.
    /// </summary>
    public class ResourceService : IResourceService
    {
        #region Constants

        /// <summary>Folder of the language strings files, beside the program.</summary>
        public const string LanguageFolderName = "Languages";

        /// <summary>Folder of the images, beside the program.</summary>
        public const string ImageFolderName = "Images";

        private const string StringsFilePrefix = "Strings.";
        private const string StringsFileExtension = ".txt";
        private static readonly string[] imageExtensions = { ".png", ".bmp", ".gif", ".jpg", ".ico" };

        #endregion

        #region Fields

        /// <summary>
        /// String keys are case-sensitive; image names are not.
        /// </summary>
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>(StringComparer.Ordinal);
        private readonly Dictionary<string, Bitmap> bitmaps = new Dictionary<string, Bitmap>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Icon> icons = new Dictionary<string, Icon>(StringComparer.OrdinalIgnoreCase);
        private readonly IResourceService fallback;
        private readonly string baseFolder;

        #endregion

        #region Constructors

        /// <summary>
        /// Loads the strings of the language; keys it lacks are looked up in <paramref name="fallback"/>.
        /// </summary>
        public ResourceService(string baseFolder, string languageAbbr, IResourceService fallback)
        {
            this.baseFolder = baseFolder;
            this.fallback = fallback;
            LanguageAbbr = languageAbbr;
            string path = GetStringsFilePath(baseFolder, languageAbbr);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Language strings file not found", path);
            }
            // A line is skipped when it is empty or starts with "#" in the first column. It is
            // also ignored when it has no "=" or starts with "=". Only the first "=" splits, and
            // only the key is trimmed: "a = b=c" gives key "a", value " b=c". A later duplicate
            // key overwrites the earlier one.
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    strings[line.Substring(0, separator).Trim()] = Unescape(line.Substring(separator + 1));
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>Abbreviation of the language, e.g. "en-US".</summary>
        public string LanguageAbbr { get; private set; }

        #endregion

        #region Methods

        /// <summary>Path of the strings file of a language under the program folder.</summary>
        public static string GetStringsFilePath(string baseFolder, string languageAbbr)
        {
            // For example, "en-US" gives baseFolder/Languages/Strings.en-US.txt.
            return Path.Combine(Path.Combine(baseFolder, LanguageFolderName), StringsFilePrefix + languageAbbr + StringsFileExtension);
        }

        /// <summary>Abbreviations of the languages that have a strings file under the program folder.</summary>
        public static List<string> FindLanguageAbbrs(string baseFolder)
        {
            List<string> abbrs = new List<string>();
            string folder = Path.Combine(baseFolder, LanguageFolderName);
            if (Directory.Exists(folder))
            {
                // "Strings.de-DE.txt" gives "de-DE". The list is empty when the folder is missing.
                foreach (string file in Directory.GetFiles(folder, StringsFilePrefix + "*" + StringsFileExtension))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    abbrs.Add(name.Substring(StringsFilePrefix.Length));
                }
            }
            abbrs.Sort(StringComparer.OrdinalIgnoreCase);
            return abbrs;
        }

        public string GetString(string key)
        {
            if (key == null)
            {
                return null;
            }
            string text;
            if (strings.TryGetValue(key, out text))
            {
                return text;
            }
            // A missing key returns the fallback's answer, or the key itself when there is no
            // fallback. TaskManagerCore relies on this to detect a missing description.
            return fallback != null ? fallback.GetString(key) : key;
        }

        public Bitmap GetBitmap(string name)
        {
            lock (bitmaps)
            {
                Bitmap bitmap;
                // Null and "" share one cache entry. A missing image is cached as a blank 16x16
                // transparent bitmap, so the lookup is not repeated. Every caller gets the same
                // instance.
                if (!bitmaps.TryGetValue(name ?? string.Empty, out bitmap))
                {
                    string file = FindImageFile(name);
                    if (file != null)
                    {
                        // The image is copied and disposed so the file is not held open by
                        // Image.FromFile.
                        using (Image image = Image.FromFile(file))
                        {
                            bitmap = new Bitmap(image);
                        }
                    }
                    else
                    {
                        bitmap = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
                    }
                    bitmaps[name ?? string.Empty] = bitmap;
                }
                return bitmap;
            }
        }

        public Icon GetIcon(string name)
        {
            lock (icons)
            {
                Icon icon;
                if (!icons.TryGetValue(name ?? string.Empty, out icon))
                {
                    string file = FindImageFile(name);
                    // An .ico file is loaded as it is; any other image is converted from its
                    // bitmap. The icons lock is held while GetBitmap takes the bitmaps lock;
                    // GetBitmap never takes the icons lock, so the order stays fixed.
                    if (file != null && string.Equals(Path.GetExtension(file), ".ico", StringComparison.OrdinalIgnoreCase))
                    {
                        icon = new Icon(file);
                    }
                    else
                    {
                        icon = Icon.FromHandle(GetBitmap(name).GetHicon());
                    }
                    icons[name ?? string.Empty] = icon;
                }
                return icon;
            }
        }

        /// <summary>
        /// The name is first tried as a path as given. After that the Images folder is searched
        /// with the extensions in the listed order, so "Icon_App.png" wins over "Icon_App.bmp".
        /// Names with invalid path characters give null.
        /// </summary>
        private string FindImageFile(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (name.IndexOfAny(Path.GetInvalidPathChars()) < 0)
            {
                if (File.Exists(name))
                {
                    return name;
                }
                string folder = Path.Combine(baseFolder, ImageFolderName);
                foreach (string extension in imageExtensions)
                {
                    string file = Path.Combine(folder, name + extension);
                    if (File.Exists(file))
                    {
                        return file;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// "\n", "\t" and "\r" become control characters, and any other escaped character is kept
        /// as it is: "\\" gives "\" and "\=" gives "=". A lone trailing backslash stays.
        /// </summary>
        private static string Unescape(string text)
        {
            if (text.IndexOf('\\') < 0)
            {
                return text;
            }
            StringBuilder builder = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    builder.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next == 'r' ? '\r' : next);
                }
                else
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        #endregion
    }
}
