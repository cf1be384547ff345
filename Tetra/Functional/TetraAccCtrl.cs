using BELVEVEX.Tetra.PackManager;

namespace Tetra.Functional
{
    /// <summary>
    /// Access-control helpers shared by the GUI-layout and menu-configuration XML: a node's
    /// "modelVersion" attribute says for which models and codeplug versions it applies.
    /// </summary>
    public static class TetraAccCtrl
    {
        /// <summary>
        /// True when <paramref name="modelVerInfo"/> ("model:versionRange;model:versionRange...")
        /// accepts the codeplug version <paramref name="vId"/> and model <paramref name="mId"/>.
        /// An empty value accepts everything; a section without ':' never matches; an empty model
        /// or version part accepts any model or version.
        /// </summary>
        public static bool IsValidModelVer(string vId, string mId, string modelVerInfo)
        {
            if (string.IsNullOrEmpty(modelVerInfo))
            {
                return true;
            }

            foreach (string section in modelVerInfo.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (IsValidModelVer4OneSection(vId, mId, section))
                {
                    return true;
                }
            }

            return false;
        }

        private static bool IsValidModelVer4OneSection(string vId, string mId, string section)
        {
            string[] parts = section.Split(':');
            if (parts.Length < 2)
            {
                return false;
            }

            IModelHanlder modelHanlder = ModelHandlerFactorySingleton.GetInstance();
            if (!string.IsNullOrEmpty(parts[0]) && !modelHanlder.InModelList(mId, parts[0]))
            {
                return false;
            }

            return string.IsNullOrEmpty(parts[1]) || modelHanlder.InVersionRange(vId, parts[1]);
        }
    }
}
