/*
 * Creates an exporter object by reflection, from a type name looked up in the assembly that
 * contains AlertParametersUtil. The object is constructed with the document, and its Export method
 * is called to get the exported bytes. A missing type or method ends in an exception instead of an
 * empty result.
 */
using BELVEVEX.DL.Interface;
using System;
using System.Linq;
using System.Reflection;

namespace Tetra.Functional.Basic.AlertParameters
{
    public static class ExportAlertParameters
    {
        private const string AssemblyName = "Tetra.Packet.Extension";
        private const string ExporterType = AssemblyName + ".AlertParameters.Json.AlertParamsJsonExporter";

        public static byte[] Export(IDLDocument doc)
        {
            var exporterType = typeof(AlertParametersUtil).Assembly.GetType(ExporterType);

            if (exporterType == null)
            {
                throw new InvalidOperationException(string.Format("{0} does not exist in {1} assembly.", ExporterType, AssemblyName));
            }

            // CreateInstance picks a constructor that accepts the document as its only argument.
            object importer = Activator.CreateInstance(exporterType, doc);
            MethodInfo methodInfo = exporterType.GetMethod("Export");

            if (methodInfo == null)
            {
                throw new MissingMethodException("Method AlertParamsJsonExporter.Export() does not exist.");
            }

            object jsonString = methodInfo.Invoke(importer, null);
            // The Export result is cast to byte[], so any other return type raises
            // InvalidCastException.
            return (byte[])jsonString;
        }
    }
}
