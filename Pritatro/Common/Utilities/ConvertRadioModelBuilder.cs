using System.Linq;
using System.Xml;
using BELVEVEX.Tetra.PackManager;
using Tetra.MigrationHandler;

namespace Pritatro.Common.Utilities
{
    /// <summary>
    /// Builds ConvertRadioModel.xml of the ITM client's metadata export: for every model, the
    /// models a radio of it may be converted to (Change Model), e.g.
    /// &lt;ConvertModelGroup fromModel="7301"&gt;&lt;toModel&gt;7302&lt;/toModel&gt;&lt;/ConvertModelGroup&gt;.
    /// Models without a target are left out.
    /// </summary>
    public static class ConvertRadioModelBuilder
    {
        public static XmlDocument Do()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            XmlElement root = doc.CreateElement("ConvertRadioModel");
            doc.AppendChild(root);

            IMigrationHandler migrationHandler = MigrationHandlerFactory.CreateHandler();
            foreach (string model in ModelHandlerFactorySingleton.GetInstance().AvailableModelList.OrderBy(m => m, System.StringComparer.Ordinal))
            {
                string[] targets = migrationHandler.GetMigrationModels(model).Where(m => m != model).ToArray();
                if (targets.Length == 0)
                {
                    continue;
                }

                XmlElement group = doc.CreateElement("ConvertModelGroup");
                group.SetAttribute("fromModel", model);
                foreach (string target in targets)
                {
                    XmlElement toModel = doc.CreateElement("toModel");
                    toModel.InnerText = target;
                    group.AppendChild(toModel);
                }
                root.AppendChild(group);
            }

            return doc;
        }
    }
}
