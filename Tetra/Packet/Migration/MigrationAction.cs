/*
 * Provides the base migration action and the audio-template migration steps. The base node entry
 * point casts both nodes to IField and fans out to a two-field overload and then a
 * destination-only overload, so each subclass overrides just the shape it needs. The
 * audio-template classes instead replace the node entry point and work on the whole documents
 * reached through Document. They act only when the destination document's numeric version is above
 * the source's. AudioTemplateBeforeTransformMigrationAction seeds or remaps profile types, while
 * the NoneMilan2e family repairs profiles whose type points past the template table; its Atex and
 * Rhino variants run that repair first and then add their own step.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// Default action whose field overloads do nothing; subclasses override one or both of them.
    /// </summary>
    public class MigrationAction : IMigrationAction
    {
        /// <summary>
        /// A node that is not an IField reaches the overloads as null. The two-field overload runs
        /// when at least one side is a field, so overrides must allow a null on either side. The
        /// destination-only overload runs after it, and only when the destination is a field, so it
        /// sees anything the two-field step already wrote.
        /// </summary>
        public virtual void DoMigration(INode srcNode, INode destNode)
        {
            IField objSource = srcNode as IField;
            IField objDest = destNode as IField;
            if (objSource != null || objDest != null)
            {
                DoMigration(objSource, objDest);
            }
            if (objDest != null)
            {
                DoMigration(objDest);
            }
        }

        /// <summary>
        /// Hook for actions that need only the destination field; no-op by default.
        /// </summary>
        public virtual void DoMigration(IField destField)
        {
        }

        /// <summary>
        /// Hook for actions that need both fields; either may be null; no-op by default.
        /// </summary>
        public virtual void DoMigration(IField srcField, IField destField)
        {
        }
    }
    /// <summary>
    /// Replaces the node entry point, so the field overloads never run for this family; the work
    /// goes through the overridable MigrationOperation.
    /// </summary>
    public class NoneMilan2eAudioTemplateMigrationAction : MigrationAction
    {
        public override void DoMigration(BELVEVEX.DL.Interface.INode srcNode, BELVEVEX.DL.Interface.INode destNode)
        {
            MigrationOperation(srcNode, destNode);
        }

        /// <summary>
        /// Needs both nodes and a version upgrade, then repairs profile types using a single
        /// candidate template name.
        /// </summary>
        protected virtual void MigrationOperation(BELVEVEX.DL.Interface.INode srcNode, BELVEVEX.DL.Interface.INode destNode)
        {
            if (srcNode == null || destNode == null)
                return;

            IDLDocument oldDoc = srcNode.Document;
            IDLDocument newDoc = destNode.Document;

            if (!IsUpgrade(oldDoc, newDoc))
                return;

            // GetTemplateValue picks the first map entry whose text exactly equals any name in
            // this list.
            List<string> candidateTemplateList = new List<string>{ "Outdoor, Street use" };
            CorrectUnassignedAudioProfile(oldDoc, newDoc, candidateTemplateList);
        }

        /// <summary>
        /// Does nothing if either document supports audio template files. Otherwise each profile
        /// whose type is at or past the number of template header rows gets a template applied.
        /// With 3 header rows, a type of 5 is replaced and a type of 2 is kept.
        /// </summary>
        static void CorrectUnassignedAudioProfile(IDLDocument oldDoc, IDLDocument newDoc, List<string> candidateTemplateName)
        {
            if (Tetra.AudioTemplate.ATFManager.IsAudioTemplateFileSupported(oldDoc)
                || Tetra.AudioTemplate.ATFManager.IsAudioTemplateFileSupported(newDoc))
                return;

            IRecSet audioTemplateSet = newDoc.Root.GetNode("/cp_all_t/cp_tmplt_t/tmplt_data/tmplt_header") as IRecSet;
            if (audioTemplateSet == null)
                return;

            IRecSet audioProfileSet = newDoc.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            if (audioProfileSet == null)
                return;

            for (int i = 0; i < audioProfileSet.TotalNum; i++)
            {
                IListField audioProfileType = audioProfileSet[i, "type"] as IListField;
                if (audioProfileType == null)
                    continue;

                // Values from 0 to TotalNum - 1 name an existing template row, so only larger
                // values are treated as unassigned.
                if (audioProfileType.Value >= audioTemplateSet.TotalNum)
                {
                    // A new handler is created for each profile that needs repair, and the
                    // candidate value is looked up again each time.
                    Tetra.AudioTemplate.IAudioTemplateHandler iTempalteHandler = Tetra.AudioTemplate.AudioTemplateHandlerFactory.CreateTemplateEngine(newDoc);
                    int templateValue = GetTemplateValue(iTempalteHandler.AvailableTemplateValueChoiceMap, candidateTemplateName);
                    iTempalteHandler.ApplyTemplate(templateValue, i, true,false, true);
                }
            }
        }

        /// <summary>
        /// Compares the version strings as integers with int.Parse, which throws on non-numeric
        /// text; equal versions or a downgrade give false.
        /// </summary>
        internal static bool IsUpgrade(IDLDocument oldDoc, IDLDocument newDoc)
        {
            return int.Parse(newDoc.RadioInfor.Version) > int.Parse(oldDoc.RadioInfor.Version);
        }

        /// <summary>
        /// Walks the map in order and returns the key of the first entry whose text is exactly one
        /// of the candidates. If none matches, it returns the key of the first entry, so the map
        /// must hold at least one entry.
        /// </summary>
        static int GetTemplateValue(IList<KeyValuePair<int, string>> valueChoiceMap, List<string> candidateTemplateName)
        {
            foreach (KeyValuePair<int, string> pair in valueChoiceMap)
            {
                int templateIndex = candidateTemplateName.FindIndex(strName => pair.Value == strName);
                if (templateIndex >= 0)
                {
                    return pair.Key;
                }
            }

            return valueChoiceMap[0].Key;
        }
    }
    /// <summary>
    /// Adds a profile-4 conversion after the shared repair; the upgrade check here and in the base
    /// both use IsUpgrade.
    /// </summary>
    public class AtexAudioTemplateMigrationAction : NoneMilan2eAudioTemplateMigrationAction
    {
        protected override void MigrationOperation(BELVEVEX.DL.Interface.INode srcNode, BELVEVEX.DL.Interface.INode destNode)
        {
            if (srcNode == null || destNode == null)
                return;

            IDLDocument oldDoc = srcNode.Document;
            IDLDocument newDoc = destNode.Document;
             if (!NoneMilan2eAudioTemplateMigrationAction.IsUpgrade(oldDoc, newDoc))
                 return;

            base.MigrationOperation(srcNode, destNode);

            // Runs after the base repair, so its writes to table row 3 come last.
            ConvertProfile4ByEditable(oldDoc, newDoc);
        }

        /// <summary>
        /// Fires only when the migration crosses version 7046: the old version is below it and the
        /// new one is at or above it. From 7000 to 7046 it runs; from 7046 to 7100 it does not.
        /// When the old row 3 is marked edited, it copies that row's alias and type from the old
        /// document into the new one.
        /// </summary>
        protected static void ConvertProfile4ByEditable(IDLDocument oldDoc, IDLDocument newDoc)
        {
            const int prevMigratedVersion = 7046;
            int curVersion = int.Parse(oldDoc.RadioInfor.Version);
            int targetVersion = int.Parse(newDoc.RadioInfor.Version);

            if (curVersion < prevMigratedVersion && targetVersion >= prevMigratedVersion)
            {
                // Index [3] selects the fourth row of the audio profile table; the three paths
                // differ only in the column name.
                string aliasFullPath = string.Format("{0}[3]/{1}", "/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table", "alias");
                string typeFullPath = string.Format("{0}[3]/{1}", "/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table", "type");
                string editableFullPath = string.Format("{0}[3]/{1}", "/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table", "edited");

                // The last condition reads the old "edited" flag only when it exists as a bool
                // field.
                if (oldDoc.Root.GetNode(aliasFullPath) != null
                    && newDoc.Root.GetNode(typeFullPath) != null
                    && newDoc.Root.GetNode(editableFullPath) != null
                    && oldDoc.Root.GetNode(editableFullPath) is IBoolField
                    && (oldDoc.Root.GetNode(editableFullPath) as IBoolField).Value)
                    ///edit = true
                    ///at old source doc: if the user have modified the profile4, the editbale must be True
                    ///and the alias value will be the user's setting value
                    ///but at target doc: the type value will be 0 (because the edit's default value is 0)
                    ///and type field's default value is 0
                    ///so alias value will be profile0
                    ///But profile0s' priority is higher than profile4, so this migration action is necessary    
                {
                    newDoc.Root.GetField(aliasFullPath).SetFieldValue(oldDoc.Root.GetField(aliasFullPath).GetFieldValue());
                    newDoc.Root.GetField(typeFullPath).SetFieldValue(oldDoc.Root.GetField(typeFullPath).GetFieldValue());
                }
            }
        }
    }
    /// <summary>
    /// Adds the Rhino GCAI conversion after the shared repair, under the same upgrade requirement.
    /// </summary>
    public class RhinoAudioTemplateMigrationAction : NoneMilan2eAudioTemplateMigrationAction
    {
        protected override void MigrationOperation(BELVEVEX.DL.Interface.INode srcNode, BELVEVEX.DL.Interface.INode destNode)
        {
            if (srcNode == null || destNode == null)
                return;

            IDLDocument oldDoc = srcNode.Document;
            IDLDocument newDoc = destNode.Document;
            if (!NoneMilan2eAudioTemplateMigrationAction.IsUpgrade(oldDoc, newDoc))
                return;

            base.MigrationOperation(srcNode, destNode);

            ConvertAudioTemplateGCAIRhino(oldDoc, newDoc);
        }

        /// <summary>
        /// Rewrites jack_connector_present in every row of the GCAI lookup table. It becomes true
        /// exactly when model_number equals one of the three listed strings (an exact,
        /// case-sensitive match) and false otherwise, so earlier values are overwritten. The table
        /// and both columns are expected to exist.
        /// </summary>
        static void CorrectGCAIJackConnectorPresent(IDLDocument newDoc)
        {
            string[] modelNumbers = { "PMMN4025", "PMMN4062", "PMMN4050" };
            IRecSet gcaiLookupTable = newDoc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
            for (int i = 0; i < gcaiLookupTable.TotalNum; i++)
            {
                IStrField modelNumberFiled = gcaiLookupTable[i, "model_number"] as IStrField;
                IBoolField jackConnectorPresentField = gcaiLookupTable[i, "jack_connector_present"] as IBoolField;

                string modelNumber = modelNumberFiled.Value;

                bool isJackConnectorPresent = false; 
                foreach (string str in modelNumbers)
                {
                    if (modelNumber == str)
                    {
                        isJackConnectorPresent = true; 
                        break;
                    }
                }
                jackConnectorPresentField.Value = isJackConnectorPresent;
            }
        }

        /// <summary>
        /// On an upgrade from a document without audio template file support to one with it,
        /// re-applies each edited profile's current type as a template. The jack-connector
        /// correction follows.
        /// </summary>
        static void ConvertAudioTemplateGCAIRhino(IDLDocument oldDoc, IDLDocument newDoc)
        {
            bool oldSupported = Tetra.AudioTemplate.ATFManager.IsAudioTemplateFileSupported(oldDoc);
            bool newSupported = Tetra.AudioTemplate.ATFManager.IsAudioTemplateFileSupported(newDoc);
            bool isUpgrade = NoneMilan2eAudioTemplateMigrationAction.IsUpgrade(oldDoc, newDoc);

            IRecSet audioProfileSet = newDoc.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            // Returning here also skips the jack-connector correction below.
            if (audioProfileSet == null)
                return;

            if (isUpgrade)
            {
                if (newSupported && !oldSupported)
                {
                    for (int i = 0; i < audioProfileSet.TotalNum; i++)
                    {
                        IListField audioProfileType = audioProfileSet[i, "type"] as IListField;
                        IBoolField editableField = audioProfileSet[i, "edited"] as IBoolField;
                        if (audioProfileType == null || editableField == null)
                            continue;

                        if (editableField.Value)
                        {
                            Tetra.AudioTemplate.IAudioTemplateHandler iTempalteHandler =
                                Tetra.AudioTemplate.AudioTemplateHandlerFactory.CreateTemplateEngine(newDoc);
                            // Uses the profile's own current type value, so the same template is
                            // re-applied rather than a different one chosen.
                            iTempalteHandler.ApplyTemplate(audioProfileType.Value, i, true, true ,true);
                        }
                    }
                }
            }

            // Runs whatever the template-file support flags are, as long as the profile table
            // exists.
            CorrectGCAIJackConnectorPresent(newDoc);
        }

    }
    /// <summary>
    /// Prepares audio profile types before later transforms, working on the whole documents; needs
    /// both nodes and a version upgrade.
    /// </summary>
    public class AudioTemplateBeforeTransformMigrationAction : MigrationAction
    {
        public override void DoMigration(BELVEVEX.DL.Interface.INode srcNode, BELVEVEX.DL.Interface.INode destNode)
        {
            if (srcNode == null || destNode == null)
                return;

            IDLDocument oldDoc = srcNode.Document;
            IDLDocument newDoc = destNode.Document;
            if (!IsUpgrade(oldDoc, newDoc))
                return;

            // The first call works only when the old document has no profile table, and the second
            // only when it has one, so at most one of them changes anything.
            AudioProfileDependencyPreConvertCP(oldDoc, newDoc);
            ConvertAudioTemplateFileSupport(oldDoc, newDoc);
        }

        /// <summary>
        /// For old documents with no profile table, seeds the type of each of the first five new
        /// profiles by template name in the order listed, and marks row 0 as edited. With 3 profile
        /// rows only the first three names are used. A name missing from a row's choice map leaves
        /// that row unchanged.
        /// </summary>
        static void AudioProfileDependencyPreConvertCP(IDLDocument oldDoc, IDLDocument newDoc)
        {
            IRecSet audioProfileSet = newDoc.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            IRecSet oldAudioProfileSet = oldDoc.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            if (oldAudioProfileSet != null)
                return;

            if (audioProfileSet == null)
                return;

            // Array position i decides which template row i receives.
            string[] audioTemplate = { "Outdoor, Street use", "Indoor", "General Purpose", 
                                                                        "Outdoor, Harsh type1", "Outdoor, Harsh type2" };
            for (int i = 0; i < audioTemplate.Length && i < audioProfileSet.TotalNum; i++)
            {
                IListField selectedTempalteField = audioProfileSet[i, "type"] as IListField;
                if (selectedTempalteField != null && selectedTempalteField.ValueChoiceMap != null)
                {
                    SetSelectedTempalteField(selectedTempalteField, audioTemplate[i]);
                }
            }

            // Only row 0 is flagged as edited.
            IBoolField editableField = audioProfileSet[0, "edited"] as IBoolField;
            if (editableField != null)
            {
                editableField.CPValue = true;
            }
        }

        /// <summary>
        /// On an upgrade from a document without audio template file support to one with it,
        /// carries each old profile's template choice over by name. The old type indexes the old
        /// template header; if that row's state is true, its name is matched against the new
        /// handler's available choices. Old type 2 on a header row named "Indoor" matches a choice
        /// "Indoor: x" with key 7, so the new row's type becomes 7.
        /// </summary>
        private static void ConvertAudioTemplateFileSupport(IDLDocument oldDoc, IDLDocument newDoc)
        {
            bool oldSupported = Tetra.AudioTemplate.ATFManager.IsAudioTemplateFileSupported(oldDoc);
            bool newSupported = Tetra.AudioTemplate.ATFManager.IsAudioTemplateFileSupported(newDoc);
            bool isUpgrade = IsUpgrade(oldDoc, newDoc);

            IRecSet oldAudioProfileSet = oldDoc.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            if (oldAudioProfileSet == null)
                return; 
            IRecSet audioProfileSet = newDoc.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            if (audioProfileSet == null)
                return;

            if (isUpgrade)
            {
                if (!oldSupported)
                {
                    if (newSupported)
                    {
                        IRecSet oldAudioTemplateSet = oldDoc.Root.GetNode("/cp_all_t/cp_tmplt_t/tmplt_data/tmplt_header") as IRecSet;
                        if (oldAudioTemplateSet == null)
                            return;

                        // Only rows present in both tables are mapped.
                        for (int i = 0; i < oldAudioProfileSet.TotalNum && i < audioProfileSet.TotalNum; i++)
                        {
                            IListField audioProfileType = oldAudioProfileSet[i, "type"] as IListField;
                            if (audioProfileType == null)
                                continue;

                            // Keeps the index inside the old template header; types past it are
                            // left alone.
                            if (audioProfileType.Value < oldAudioTemplateSet.TotalNum)
                            {
                                IBoolField stateField = oldAudioTemplateSet[audioProfileType.Value, "state"] as IBoolField;
                                if (stateField != null && stateField.Value == true)
                                {
                                    IField audioTemplateNameFiled = oldAudioTemplateSet[audioProfileType.Value, "name"];
                                    if (audioTemplateNameFiled != null)
                                    {
                                        string audioTemplateName = audioTemplateNameFiled.StrValue;

                                        int audioProfileTypeValue = -1;
                                        Tetra.AudioTemplate.IAudioTemplateHandler iTempalteHandler =
                                                Tetra.AudioTemplate.AudioTemplateHandlerFactory.CreateTemplateEngine(newDoc);
                                        foreach (KeyValuePair<int, string> pair in iTempalteHandler.AvailableTemplateValueChoiceMap)
                                        {
                                            if (IsSameTemplateName(audioTemplateName, pair.Value))
                                            {
                                                audioProfileTypeValue = pair.Key;
                                                break;
                                            }
                                        }

                                        // -1 marks no match, and then the new row's type stays as
                                        // it was.
                                        if (audioProfileTypeValue != -1)
                                        {
                                            IListField type = audioProfileSet[i, "type"] as IListField;
                                            if (type != null)
                                            {
                                                type.CPValue = audioProfileTypeValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same integer version rule as NoneMilan2eAudioTemplateMigrationAction.IsUpgrade.
        /// </summary>
        private static bool IsUpgrade(IDLDocument oldDoc, IDLDocument newDoc)
        {
            return int.Parse(newDoc.RadioInfor.Version) > int.Parse(oldDoc.RadioInfor.Version);
        }

        /// <summary>
        /// Sets the field to the key of the first choice whose text exactly equals the name; with
        /// no match the field is left unchanged.
        /// </summary>
        static void SetSelectedTempalteField(IListField selectedTempalteField, string choice)
        {
            foreach (KeyValuePair<int, string> pair in selectedTempalteField.ValueChoiceMap)
            {
                if (pair.Value == choice)
                {
                    selectedTempalteField.CPValue = pair.Key;
                    return;
                }
            }
        }

        /// <summary>
        /// Compares the trimmed old name with the trimmed text before the first ':' in the new
        /// choice. "Indoor : v2" matches " Indoor". Because empty pieces are dropped, ":x" compares
        /// as "x", and an empty choice gives false.
        /// </summary>
        static bool IsSameTemplateName(string oldTemplateChoice, string newTemplateChoice)
        {
            string[] strs = newTemplateChoice.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            if (strs.Length == 0)
                return false;

            return (strs[0].Trim() == oldTemplateChoice.Trim());
        }
    }
}
