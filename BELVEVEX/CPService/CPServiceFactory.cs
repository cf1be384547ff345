using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Util;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.CPService
{
    /// <summary>Makes the codeplug services of a codeplug version and model from the definition the packs hold.</summary>
    public static class CPServiceFactory
    {
        /// <summary>The services for <paramref name="cpVersion"/> and <paramref name="model"/> (model type); throws when no pack holds their definition.</summary>
        public static ICPServices CreateCPServices(string cpVersion, string model)
        {
            CodeplugDefinition definition = PackStore.Instance.GetDefinition(model, cpVersion);
            if (definition == null)
            {
                throw new CCustomException(PMErrorCode.PM0625_Definition_Not_Found.ToString(),
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "No codeplug definition for model {0}, version {1}", model, cpVersion));
            }
            return new CPServices(definition, model);
        }
    }
}
