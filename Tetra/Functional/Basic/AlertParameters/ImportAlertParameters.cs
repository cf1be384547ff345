/*
 * Finds the importer type by name in the assembly that contains AlertParametersUtil and constructs
 * it with the target document. It then invokes Import(string) with the file name. The return value
 * of Import is not used, so the outcome shows only in the document and in any exception.
 */
using BELVEVEX.DL.Interface;
using System;
using System.Linq;
using System.Reflection;

namespace Tetra.Functional.Basic.AlertParameters
{
    public static class ImportAlertParameters
    {
        private const string AssemblyName = "Tetra.Packet.Extension";
        private const string ImporterType = AssemblyName + ".AlertParameters.Json.AlertParametersImporter";

        public static void Import(IDLDocument doc, string fileName)
        {
            var importerType = typeof(AlertParametersUtil).Assembly.GetType(ImporterType);

            if (importerType == null)
            {
                throw new InvalidOperationException(string.Format("{0} does not exist in {1} assembly.", ImporterType, AssemblyName));
            }

            object importer = Activator.CreateInstance(importerType, doc);
            // The lookup asks for the overload that takes exactly one string, so any other Import
            // overloads are ignored.
            MethodInfo methodInfo = importerType.GetMethod("Import", new Type[] { typeof(string) });

            if (methodInfo == null)
            {
                throw new MissingMethodException("Method AlertParametersImporter.Import(string) does not exist.");
            }

            var val = methodInfo.Invoke(importer, new[] { fileName });
        }
    }
}
