/*
 * Reaches alert-parameter helpers by reflection rather than by direct reference. Both methods look
 * up a type by its full name inside the assembly that contains this class, then read a static
 * member from it: IsSupported calls a method, and GetNumberOfSupportedUserProfiles reads a field.
 * A missing type makes IsSupported return false but makes GetNumberOfSupportedUserProfiles throw.
 * A missing member throws in both.
 */
using BELVEVEX.DL.Interface;
using System;
using System.Linq;
using System.Reflection;

namespace Tetra.Functional.Basic.AlertParameters
{
    public static class AlertParametersUtil
    {
        private const string AssemblyName = "Tetra.Packet.Extension";
        private const string UtilType = AssemblyName + ".AlertParameters.AlertParametersUtil";

        public static bool IsSupported(IDLDocument doc)
        {
            var type = typeof(AlertParametersUtil).Assembly.GetType(UtilType);

            if (type == null)
            {
                return false;
            }

            MethodInfo methodInfo = type.GetMethod("IsSupportedBy", new Type[] { typeof(IDLDocument) });

            if (methodInfo == null)
            {
                throw new MissingMethodException("Method AlertParametersUtil.IsSupportedBy(IDLDocument) does not exist.");
            }

            // The call is static, so the target is null. The result is unboxed to bool, so the
            // helper method must return exactly a bool.
            var val = methodInfo.Invoke(null, new[] { doc });
            return (bool)val;
        }

        public static int GetNumberOfSupportedUserProfiles()
        {
            var type = typeof(AlertParametersUtil).Assembly.GetType(UtilType);

            if (type == null)
            {
                throw new InvalidOperationException(string.Format("{0} does not exist in {1} assembly.", UtilType, AssemblyName));
            }

            FieldInfo fieldInfo = type.GetField("NumberOfSupportedUserProfiles");

            if (fieldInfo == null)
            {
                throw new MissingFieldException("Field AlertParametersUtil.NumberOfSupportedUserProfiles does not exist.");
            }

            // GetValue(null) reads a static field, and the unboxing cast requires that field to
            // hold an int.
            return (int)fieldInfo.GetValue(null);
        }
    }
}
