using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.AudioTemplate
{
    /// <summary>
    /// Audio template engine over one document. The template header
    /// (/cp_all_t/cp_tmplt_t/tmplt_data/tmplt_header: state, name and, with template files, type)
    /// lists the templates; the record of the same place in tmplt_body holds the template's audio
    /// parameters under the field names of ergo_audio_profiles_table.
    /// </summary>
    internal class AudioTemplateHandler : IAudioTemplateHandler
    {
        #region Constants
        internal const string TEMPLATE_HEADER_PATH = "/cp_all_t/cp_tmplt_t/tmplt_data/tmplt_header";
        internal const string TEMPLATE_BODY_PATH = "/cp_all_t/cp_tmplt_t/tmplt_data/tmplt_body";
        internal const string AUDIO_PROFILES_PATH = "/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table";

        /// <summary>Profile fields that describe the profile itself; a template never copies them.</summary>
        private static readonly string[] ProfileOwnFields = { "type", "edited", "alias", "state" };
        #endregion

        #region Fields
        private readonly IDLDocument document;
        private readonly List<KeyValuePair<int, string>> choiceMap = new List<KeyValuePair<int, string>>();
        /// <summary>Template value to its place in the template header.</summary>
        private readonly Dictionary<int, int> templateRow = new Dictionary<int, int>();
        #endregion

        internal AudioTemplateHandler(IDLDocument doc)
        {
            document = doc;
            IRecSet header = doc.Root.GetNode(TEMPLATE_HEADER_PATH) as IRecSet;
            if (header == null)
            {
                return;
            }
            for (int i = 0; i < header.TotalNum; i++)
            {
                IRecord rec = header[i];
                IBoolField state = rec["state"] as IBoolField;
                // A template whose state is off is not programmed, so no profile may take it.
                if (state != null && !state.Value)
                {
                    continue;
                }
                IField type = rec["type"];
                int value = type != null ? Convert.ToInt32(type.CPValue) : i;
                if (templateRow.ContainsKey(value))
                {
                    continue;
                }
                IField name = rec["name"];
                templateRow.Add(value, i);
                choiceMap.Add(new KeyValuePair<int, string>(value, name == null ? string.Empty : name.StrValue));
            }
        }

        #region IAudioTemplateHandler
        public List<KeyValuePair<int, string>> AvailableTemplateValueChoiceMap
        {
            get { return choiceMap; }
        }

        public bool IsEditable(int profileIndex)
        {
            IRecord profile = GetProfile(profileIndex);
            IBoolField edited = profile == null ? null : profile["edited"] as IBoolField;
            return edited != null && edited.Value;
        }

        public void ResetAudioTemplate(int profileIndex)
        {
            IRecord profile = GetProfile(profileIndex);
            IField type = profile == null ? null : profile["type"];
            if (type == null)
            {
                return;
            }
            ApplyTemplate(Convert.ToInt32(type.CPValue), profileIndex, true, false, true);
        }

        public void ApplyTemplate(int templateValue, int profileIndex, bool applyParameters, bool edited, bool updateAlias)
        {
            IRecord profile = GetProfile(profileIndex);
            if (profile == null)
            {
                throw new ArgumentOutOfRangeException("profileIndex", profileIndex, "No audio profile at this index.");
            }
            int row;
            // A template that is not programmed leaves the profile as it is.
            if (!templateRow.TryGetValue(templateValue, out row))
            {
                return;
            }

            IField type = profile["type"];
            if (type != null)
            {
                type.CPValue = templateValue;
            }
            if (applyParameters)
            {
                IRecSet body = document.Root.GetNode(TEMPLATE_BODY_PATH) as IRecSet;
                IRecord source = body == null ? null : body[row];
                if (source != null)
                {
                    CopyParameters(source, profile);
                }
            }
            IField editedField = profile["edited"];
            if (editedField != null)
            {
                editedField.CPValue = edited;
            }
            IStrField alias = profile["alias"] as IStrField;
            if (updateAlias && alias != null)
            {
                string name = GetTemplateDisplayName(choiceMap.Find(p => p.Key == templateValue).Value);
                alias.Value = alias.MaxLength > 0 && name.Length > alias.MaxLength ? name.Substring(0, alias.MaxLength) : name;
            }
            document.SetModifyFlag();
        }
        #endregion

        #region Helpers
        private IRecord GetProfile(int profileIndex)
        {
            IRecSet profiles = document.Root.GetNode(AUDIO_PROFILES_PATH) as IRecSet;
            return profiles == null ? null : profiles[profileIndex];
        }

        /// <summary>
        /// The part of a template name before its first colon ("Indoor: Normal" → "Indoor").
        /// </summary>
        internal static string GetTemplateDisplayName(string templateName)
        {
            if (templateName == null)
            {
                return string.Empty;
            }
            int colon = templateName.IndexOf(':');
            return (colon < 0 ? templateName : templateName.Substring(0, colon)).Trim();
        }

        /// <summary>
        /// Copies every field of <paramref name="source"/> into the field of the same name under
        /// <paramref name="target"/>, going down into inner sets; the profile's own fields are kept.
        /// </summary>
        private static void CopyParameters(INode source, INode target)
        {
            foreach (INode child in source.Children)
            {
                if (source is IRecord && Array.IndexOf(ProfileOwnFields, child.Name) >= 0)
                {
                    continue;
                }
                INode dest = target.GetChild(child.Name);
                if (dest == null)
                {
                    continue;
                }
                IField sourceField = child as IField;
                IField destField = dest as IField;
                if (sourceField != null && destField != null)
                {
                    destField.CPValue = sourceField.CPValue;
                }
                else if (sourceField == null && destField == null)
                {
                    CopyParameters(child, dest);
                }
            }
        }
        #endregion
    }
}
