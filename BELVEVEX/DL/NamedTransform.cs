using System.Reflection;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// The transform methods a definition names on a field (attributes pack and unpack, e.g.
    /// PackTransform_Edit_Second / UnpackTransform_Edit_Second of Tetra.Packet.Transforms.Functions).
    /// A direction without a method uses the plain conversion.
    /// </summary>
    public class NamedTransform : ITransform
    {
        private readonly string packName;
        private readonly string unpackName;

        public NamedTransform(string packName, string unpackName)
        {
            this.packName = packName;
            this.unpackName = unpackName;
        }

        public object Pack(IField field)
        {
            MethodInfo m = MethodBinder.Find(packName, field.GetType(), 1);
            return m == null ? ((DLField)field).DefaultPack() : DLDocument.Invoke(m, field);
        }

        public object UnPack(IField field)
        {
            MethodInfo m = MethodBinder.Find(unpackName, field.GetType(), 1);
            return m == null ? ((DLField)field).DefaultUnPack() : DLDocument.Invoke(m, field);
        }
    }
}
