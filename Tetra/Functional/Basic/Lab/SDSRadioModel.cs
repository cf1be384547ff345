namespace Tetra.Functional.Basic.Lab
{
    /// <summary>
    /// A terminal model with the codeplug range an SDS service file applies to, as entered in the
    /// SDS service-file dialog ("ModelType(MarketingName)" and "12" or "3-40").
    /// </summary>
    public class SDSRadioModel
    {
        public SDSRadioModel(string model, string cpRange)
        {
            Model = model;
            CpRange = cpRange;
        }

        /// <summary>The model as entered, marketing name included.</summary>
        public string Model { get; private set; }

        public string CpRange { get; private set; }

        /// <summary>"model:range", one entry of the ModelVersion list of an XFH file.</summary>
        public override string ToString()
        {
            return Model + ":" + CpRange;
        }
    }
}
