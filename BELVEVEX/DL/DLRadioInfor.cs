using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>The model and codeplug version of a document.</summary>
    public class DLRadioInfor : IRadioInfor
    {
        public DLRadioInfor(string model, string version)
        {
            Model = model;
            Version = version;
        }

        public string Model { get; private set; }
        public string Version { get; private set; }
    }
}
