using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.CPService
{
    /// <summary>The codeplug services of one definition and model, with the service extensions the definition names.</summary>
    public sealed class CPServices : ICPServices
    {
        private static readonly ILog Log = LogManager.GetLogger("CPServices");
        private readonly CodeplugDefinition definition;
        private readonly string model;
        private readonly List<ICpServiceExt> extensions;

        public CPServices(CodeplugDefinition definition, string model)
        {
            this.definition = definition;
            this.model = model;
            extensions = CreateExtensions(definition.ServiceExtensions);
        }

        /// <summary>
        /// Fills the document with every field at its default, the model and codeplug version in
        /// root_data, or with the values of the default image when one is given.
        /// </summary>
        public void CreateDefaultData(byte[] defaultImage, IDLDocument doc)
        {
            DLDocument dl = AsDL(doc);
            dl.Build(definition, model);
            SetRootField(doc, "model_type", model);
            BELVEVEX.Tetra.PackManager.IModel info = BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel(model, null);
            if (info != null)
            {
                SetRootField(doc, "model_num", info.ModelNumber);
            }
            SetRootField(doc, "codeplug_struct_version", definition.Version);
            if (defaultImage != null)
            {
                dl.Unpack(defaultImage, true);
            }
            Run(doc, e => e.OnCreatedDefaultData(doc));
            // The default data is the document's first content: what attaches to unpacked data (the
            // menu configuration's constraints) attaches to it too.
            Run(doc, e => e.OnUnpackedData(doc));
            dl.SetDocumentClean();
        }

        public void PackData(ref byte[] image, IDLDocument doc)
        {
            Run(doc, e => e.OnPrePackData(doc));
            image = AsDL(doc).Pack();
        }

        public void UnpackData(byte[] image, IDLDocument doc, bool enableDependencyCode = true)
        {
            DLDocument dl = AsDL(doc);
            // A document that holds changes not yet saved (lab edits unpacked when lab mode ends)
            // keeps its modified mark; any other one is clean after the unpack.
            bool modified = dl.IsDocumentDirty();
            if (dl.Definition != definition || dl.Root == null)
            {
                dl.Build(definition, model);
            }
            dl.Unpack(image, enableDependencyCode);
            Run(doc, e => e.OnUnpackedData(doc));
            dl.SetDocumentClean();
            if (modified)
            {
                dl.SetModifyFlag();
            }
        }

        public void Dispose()
        {
            extensions.Clear();
        }

        private void Run(IDLDocument doc, Action<ICpServiceExt> hook)
        {
            foreach (ICpServiceExt e in extensions)
            {
                try
                {
                    hook(e);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Service extension {0} failed on {1}", e.GetType().Name, doc.ArchFilePath);
                }
            }
        }

        private static void SetRootField(IDLDocument doc, string name, string value)
        {
            IField field = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/" + name);
            if (field != null)
            {
                field.StrValue = value;
            }
        }

        private static DLDocument AsDL(IDLDocument doc)
        {
            DLDocument dl = doc as DLDocument;
            if (dl == null)
            {
                throw new ArgumentException("The codeplug services work on documents made by DLDocumentFactory", "doc");
            }
            return dl;
        }

        /// <summary>Creates the named ICpServiceExt classes (by class name, from the loaded assemblies).</summary>
        private static List<ICpServiceExt> CreateExtensions(IEnumerable<string> names)
        {
            var result = new List<ICpServiceExt>();
            List<string> wanted = names.ToList();
            if (wanted.Count == 0)
            {
                return result;
            }
            foreach (Type t in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(SafeTypes)
                .Where(t => typeof(ICpServiceExt).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
            {
                if (wanted.Contains(t.Name) || wanted.Contains(t.FullName))
                {
                    result.Add((ICpServiceExt)Activator.CreateInstance(t));
                }
            }
            return result;
        }

        private static IEnumerable<Type> SafeTypes(System.Reflection.Assembly a)
        {
            try
            {
                return a.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
