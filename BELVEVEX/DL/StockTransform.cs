using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>The plain conversion of a field kind, used when the definition names no transform.</summary>
    public class StockTransform : ITransform
    {
        public object Pack(IField field)
        {
            return ((DLField)field).DefaultPack();
        }

        public object UnPack(IField field)
        {
            return ((DLField)field).DefaultUnPack();
        }
    }
}
