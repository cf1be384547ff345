using BELVEVEX.DL;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.CP.Transform
{
    /// <summary>
    /// The stock transform of list fields: the device value is the value of the selected choice.
    /// UnPack also puts the unpacked value into the field, so a named transform that runs it first
    /// finds the device value in Value.
    /// </summary>
    public class CPTList : ITransform
    {
        public object Pack(IField field)
        {
            return ImageCodec.ToLong(((IListField)field).Value);
        }

        public object UnPack(IField field)
        {
            IListField list = (IListField)field;
            int value = (int)ImageCodec.ToLong(field.CPValue);
            list.Value = value;
            return value;
        }
    }
}
