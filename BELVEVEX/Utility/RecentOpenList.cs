using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Utility
{
    /// <summary>
    /// Recently opened files, newest first, kept in the options
    /// (OPTIONS_RECENT_SECTION/OPT_RECENT_FILES, paths separated by "|").
    /// </summary>
    public class RecentOpenList
    {
        #region Constants

        /// <summary>Number of files the list keeps.</summary>
        public const int MaxCount = 8;

        private const string Section = "OPTIONS_RECENT_SECTION";
        private const string Option = "OPT_RECENT_FILES";

        #endregion

        #region Events

        /// <summary>Raised when the list changed.</summary>
        public event EventHandler Changed;

        #endregion

        #region Properties

        /// <summary>The files, newest first.</summary>
        public IList<string> Files
        {
            get
            {
                string value = OptionsDatabaseSingleton.Instance.GetValue(Section, Option, string.Empty);
                return new List<string>(value.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        #endregion

        #region Methods

        /// <summary>Puts the file at the top of the list (once) and saves the list.</summary>
        public void AddLastFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            List<string> files = new List<string>(Files);
            files.RemoveAll(file => string.Equals(file, path, StringComparison.OrdinalIgnoreCase));
            files.Insert(0, path);
            if (files.Count > MaxCount)
            {
                files.RemoveRange(MaxCount, files.Count - MaxCount);
            }
            OptionsDatabaseSingleton.Instance.SetValue(Section, Option, string.Join("|", files.ToArray()));
            OptionsDatabaseSingleton.Instance.Save();
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
