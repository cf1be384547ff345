/*
 * Registry constants: the key path for the application's settings, the "My Properties" section
 * name, and the "Using Compression" value name.
 */
namespace Tetra.Functional.Basic
{
    public static class TetraCPSEnviroment
    {
        #region Registry
        public const string RegistryTetraCPS = @"Software\Pritatro\TETRA\CPS\Multilanguage\TetraCPS";
        public const string Registry_Section_MyProperties = "My Properties";
        public const string Registry_Key_UsingCompression = "Using Compression";
        #endregion
    }
}
