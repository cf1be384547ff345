using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.ProfileHandler;

namespace Tetra.Tool.ProfileHandler
{
    /// <summary>
    /// The content of a profile file (.prl, .sprl, .cprl), plain XML:
    /// &lt;Profile kind model version title&gt; with a &lt;Group id&gt; per group (for a custom
    /// profile: per field path) and the codeplug image of the profile document in &lt;Image&gt;
    /// (base64).
    /// </summary>
    public class ProfileFile
    {
        public ProfileFile()
        {
            Groups = new List<string>();
        }

        /// <summary>The kind of profile: Profile, Sds or CustomProfile.</summary>
        public string Kind { get; set; }
        public string Model { get; set; }
        public string Version { get; set; }
        public string Title { get; set; }
        public List<string> Groups { get; private set; }
        /// <summary>The packed codeplug image; null when only the header was read.</summary>
        public byte[] Image { get; set; }

        /// <summary>
        /// Reads a profile file; <paramref name="withImage"/> false leaves the image out. A file that
        /// is not a profile fails with TF0555_PF_Cmd_Open, the message key the callers show.
        /// </summary>
        public static ProfileFile Read(string fileName, bool withImage)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(fileName);
            }
            catch (XmlException ex)
            {
                throw new CCustomException(ProfileFeatureErrorCode.TF0555_PF_Cmd_Open.ToString(), string.Format("{0} is not a profile file", fileName), ex);
            }
            XmlElement root = xml.DocumentElement;
            if (root == null || root.Name != "Profile")
            {
                throw new CCustomException(ProfileFeatureErrorCode.TF0555_PF_Cmd_Open.ToString(), string.Format("{0} is not a profile file", fileName));
            }
            ProfileFile file = new ProfileFile
            {
                Kind = root.GetAttribute("kind"),
                Model = root.GetAttribute("model"),
                Version = root.GetAttribute("version"),
                Title = root.GetAttribute("title")
            };
            file.Groups.AddRange(root.SelectNodes("Group").Cast<XmlElement>().Select(g => g.GetAttribute("id")));
            XmlNode image = root.SelectSingleNode("Image");
            if (withImage && image != null)
            {
                file.Image = Convert.FromBase64String(image.InnerText);
            }
            return file;
        }

        public void Write(string fileName)
        {
            XmlDocument xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = xml.CreateElement("Profile");
            xml.AppendChild(root);
            root.SetAttribute("kind", Kind);
            root.SetAttribute("model", Model);
            root.SetAttribute("version", Version);
            root.SetAttribute("title", Title ?? string.Empty);
            foreach (string group in Groups)
            {
                XmlElement g = xml.CreateElement("Group");
                g.SetAttribute("id", group);
                root.AppendChild(g);
            }
            XmlElement image = xml.CreateElement("Image");
            image.InnerText = Convert.ToBase64String(Image ?? new byte[0]);
            root.AppendChild(image);
            xml.Save(fileName);
        }
    }
}
