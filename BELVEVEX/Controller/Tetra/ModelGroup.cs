using System.Globalization;
using BELVEVEX.Tetra.PackManager;

namespace BELVEVEX.Controller.Tetra
{
    /// <summary>
    /// Product-line groups of the radio models (the product line of the model database).
    /// </summary>
    public static class ModelGroup
    {
        /// <summary>Product line of the MILAN2 radios.</summary>
        public const string MILAN2 = "MILAN2";

        /// <summary>True when the model type <paramref name="model"/> (a number) belongs to the MILAN2 product line.</summary>
        public static bool IsMilan2(string model)
        {
            int modelType;
            if (!int.TryParse(model, NumberStyles.Integer, CultureInfo.InvariantCulture, out modelType))
            {
                return false;
            }
            IModel radioModel = ModelHandlerFactorySingleton.GetInstance().GetModel(modelType);
            return radioModel != null && radioModel.ProductLine == MILAN2;
        }
    }
}
