using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Util;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// Migrates a codeplug document to another codeplug version (and model): a new document of the
    /// target version gets every value the source holds at the same path; where a migration rule
    /// names an action for a node, the action runs on it (after the plain copy for a field, in place
    /// of it for a set); then the step actions run.
    /// </summary>
    public static class CodeplugMigrator
    {
        /// <summary>File name of the migration rules, beside the program.</summary>
        public const string RulesFileName = "MigrationRules.xml";

        private const string RootDataPath = "/cp_all_t/cp_root_block/root_data/";
        private static readonly ILog Logger = LogManager.GetLogger("Feature_Logger");
        private static string rulesFile;

        /// <summary>The migration rules file; by default <see cref="RulesFileName"/> beside the program.</summary>
        public static string RulesFile
        {
            get { return rulesFile ?? Path.Combine(FileSystem.BinDir, RulesFileName); }
            set { rulesFile = value; }
        }

        /// <summary>
        /// A new document of <paramref name="targetVersion"/> for <paramref name="targetModel"/>
        /// (null or empty: the source's model) holding the migrated values of <paramref name="srcDoc"/>.
        /// </summary>
        public static IDLDocument MigrateCodeplug(IDLDocument srcDoc, string targetVersion, string targetModel)
        {
            if (srcDoc == null)
            {
                throw new ArgumentNullException("srcDoc");
            }
            string model = string.IsNullOrEmpty(targetModel) ? srcDoc.RadioInfor.Model : targetModel;
            string srcVersion = srcDoc.RadioInfor.Version;
            List<MigrationRule> rules = MigrationRule.Load(RulesFile).Where(r => r.Applies(srcDoc, targetVersion, model)).ToList();
            Logger.Debug("Migrate codeplug {0}/{1} to {2}/{3}, {4} rules", srcDoc.RadioInfor.Model, srcVersion, model, targetVersion, rules.Count);

            IDLDocument destDoc = FileNewUtility.CreateDocument(targetVersion, model, false);
            destDoc.SuspendConstraint();
            destDoc.DisableUndoRedo();
            try
            {
                ILookup<string, MigrationRule> fieldRules = rules.Where(r => TypeOf(r) == MigrationType.Field).ToLookup(r => r.Path, StringComparer.Ordinal);
                HashSet<MigrationRule> used = new HashSet<MigrationRule>();
                MigrateNode(srcDoc, destDoc.Root, fieldRules, used);

                // Rules on nodes that only the source holds (removed in the target) see a null destination.
                foreach (MigrationRule rule in fieldRules.SelectMany(g => g).Where(r => !used.Contains(r)))
                {
                    RunAction(rule, srcDoc.Root.GetNode(rule.SourcePath ?? rule.Path), null);
                }
                foreach (MigrationRule rule in rules.Where(r => TypeOf(r) == MigrationType.Step))
                {
                    INode src = string.IsNullOrEmpty(rule.Path) ? srcDoc.Root : srcDoc.Root.GetNode(rule.SourcePath ?? rule.Path);
                    INode dest = string.IsNullOrEmpty(rule.Path) ? destDoc.Root : destDoc.Root.GetNode(rule.Path);
                    RunAction(rule, src, dest);
                }

                // The identity of the target stays that of the new layout.
                SetRootField(destDoc, "codeplug_struct_version", targetVersion);
                SetRootField(destDoc, "model_type", model);
            }
            finally
            {
                destDoc.ResumeConstraint();
                destDoc.EnableUndoRedo();
            }
            destDoc.ClearUndoRedo();
            destDoc.SetModifyFlag();
            return destDoc;
        }

        private static void MigrateNode(IDLDocument srcDoc, INode dest, ILookup<string, MigrationRule> fieldRules, HashSet<MigrationRule> used)
        {
            foreach (INode child in dest.Children)
            {
                string path = MigrationRule.NormalizePath(child.FullName);
                if (fieldRules.Contains(path))
                {
                    if (child is IField)
                    {
                        // A field's action adjusts the copied value (or replaces it).
                        StandardActions.DoCopy(srcDoc.Root.GetNode(child.FullName), child);
                    }
                    foreach (MigrationRule rule in fieldRules[path])
                    {
                        INode src = rule.SourcePath == null ? srcDoc.Root.GetNode(child.FullName) : srcDoc.Root.GetNode(rule.SourcePath);
                        RunAction(rule, src, child);
                        used.Add(rule);
                    }
                }
                else if (child is IField)
                {
                    StandardActions.DoCopy(srcDoc.Root.GetNode(child.FullName), child);
                }
                else
                {
                    MigrateNode(srcDoc, child, fieldRules, used);
                }
            }
        }

        private static MigrationType TypeOf(MigrationRule rule)
        {
            return rule.Type ?? MigrationActionFactory.GetMigrationType(rule.ActionName);
        }

        private static void RunAction(MigrationRule rule, INode src, INode dest)
        {
            IMigrationAction action = MigrationActionFactory.CreateAction(rule.ActionName);
            if (action == null)
            {
                throw new CCustomException("MH0001", "Unknown migration action " + rule.ActionName);
            }
            if (src == null && dest == null)
            {
                return;
            }
            action.DoMigration(src, dest);
        }

        private static void SetRootField(IDLDocument doc, string name, string value)
        {
            IField field = doc.Root.GetField(RootDataPath + name);
            if (field != null)
            {
                field.StrValue = value;
            }
        }
    }
}
