using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// The user options: sections of named values kept in "Options.xml" beside the program. The
    /// shipped defaults ("OptionsDefault.xml", same layout) are read first and the user's saved
    /// values override them.
    /// </summary>
    public class OptionsDatabaseSingleton
    {
        #region Constants

        /// <summary>File of the user's saved options, beside the program.</summary>
        public const string OptionsFileName = "Options.xml";

        /// <summary>File of the shipped defaults, beside the program.</summary>
        public const string DefaultOptionsFileName = "OptionsDefault.xml";

        #endregion

        #region Fields

        private static readonly object instanceLock = new object();
        private static OptionsDatabaseSingleton instance;

        private readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);

        private readonly string optionsFolder;

        #endregion

        #region Constructors

        private OptionsDatabaseSingleton(string folder)
        {
            optionsFolder = folder;
            Load();
        }

        #endregion

        #region Properties

        /// <summary>The options of this program, loaded on first use.</summary>
        public static OptionsDatabaseSingleton Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new OptionsDatabaseSingleton(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                    }
                    return instance;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>Reads the shipped defaults, then the user's saved options over them.</summary>
        public void Load()
        {
            Load(true);
        }

        /// <summary>
        /// Reads the user's saved options again. With <paramref name="reloadDefaults"/> the values in
        /// memory are dropped and the shipped defaults read first; without it the saved values are
        /// laid over the values in memory.
        /// </summary>
        public void Load(bool reloadDefaults)
        {
            lock (sections)
            {
                if (reloadDefaults)
                {
                    sections.Clear();
                    ReadFile(Path.Combine(optionsFolder, DefaultOptionsFileName));
                }
                ReadFile(Path.Combine(optionsFolder, OptionsFileName));
            }
        }

        /// <summary>Returns the stored text of the option, or null when it is not set.</summary>
        public string GetValue(string section, string name)
        {
            lock (sections)
            {
                Dictionary<string, string> values;
                string value;
                if (section != null && name != null && sections.TryGetValue(section, out values) && values.TryGetValue(name, out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>Returns the stored text of the option, or the default's text when it is not set.</summary>
        public string GetValue(string section, string name, object defaultValue)
        {
            string value = GetValue(section, name);
            if (value == null && defaultValue != null)
            {
                value = Convert.ToString(defaultValue, CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>Sets the option in memory (its text form); <see cref="Save"/> writes it.</summary>
        public void SetValue(string section, string name, object value)
        {
            if (section == null || name == null)
            {
                throw new ArgumentNullException(section == null ? "section" : "name");
            }
            lock (sections)
            {
                Dictionary<string, string> values;
                if (!sections.TryGetValue(section, out values))
                {
                    values = new Dictionary<string, string>(StringComparer.Ordinal);
                    sections.Add(section, values);
                }
                values[name] = value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Writes every option to the user's options file.</summary>
        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Options");
            doc.AppendChild(root);
            lock (sections)
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> section in sections)
                {
                    XmlElement sectionElement = doc.CreateElement("Section");
                    sectionElement.SetAttribute("name", section.Key);
                    foreach (KeyValuePair<string, string> option in section.Value)
                    {
                        XmlElement optionElement = doc.CreateElement("Option");
                        optionElement.SetAttribute("name", option.Key);
                        optionElement.SetAttribute("value", option.Value);
                        sectionElement.AppendChild(optionElement);
                    }
                    root.AppendChild(sectionElement);
                }
            }
            doc.Save(Path.Combine(optionsFolder, OptionsFileName));
        }

        private void ReadFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement section in doc.DocumentElement.SelectNodes("Section"))
            {
                string sectionName = section.GetAttribute("name");
                foreach (XmlElement option in section.SelectNodes("Option"))
                {
                    SetValue(sectionName, option.GetAttribute("name"), option.GetAttribute("value"));
                }
            }
        }

        #endregion
    }
}
