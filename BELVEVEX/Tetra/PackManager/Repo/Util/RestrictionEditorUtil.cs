using System;
using System.Linq;

namespace BELVEVEX.Tetra.PackManager.Repo.Util
{
    /// <summary>The restriction editor: the program started by iTM (argument -restriction_editor) to choose the fields a user may not change.</summary>
    public static class RestrictionEditorUtil
    {
        /// <summary>The command-line argument that starts the restriction editor.</summary>
        public const string EditorArgument = "-restriction_editor";

        private static readonly Lazy<bool> isEditor = new Lazy<bool>(
            () => Environment.GetCommandLineArgs().Skip(1).Any(a => string.Equals(a, EditorArgument, StringComparison.OrdinalIgnoreCase)));

        /// <summary>True when this program runs as the restriction editor.</summary>
        public static bool IsEditor
        {
            get { return isEditor.Value; }
        }
    }
}
