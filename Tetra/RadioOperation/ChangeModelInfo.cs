using System.Collections.Generic;
using System.Globalization;
using Tetra.MigrationHandler;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// A radio row of the change-model dialog: the models the radio may be converted to and the
    /// chosen one.
    /// </summary>
    public class ChangeModelInfo : RadioInfoBase
    {
        private string _convertToModelType = string.Empty;

        /// <summary>Model types (as text) the radio may be converted to.</summary>
        public List<string> ModelChoices { get; private set; }

        /// <summary>The chosen target model type.</summary>
        public string ConvertToModelType
        {
            get { return _convertToModelType; }
            set
            {
                _convertToModelType = value ?? string.Empty;
                OnPropertyChanged("ConvertToModelType");
            }
        }

        /// <summary>Fills the target models (all models of its product line but its own).</summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            string own = ModelType.ToString(CultureInfo.InvariantCulture);
            List<string> choices = new List<string>(MigrationHandlerFactory.CreateHandler().GetMigrationModels(own));
            choices.Remove(own);
            ModelChoices = choices;
            if (choices.Count > 0 && !choices.Contains(ConvertToModelType))
            {
                ConvertToModelType = choices[0];
            }
        }
    }
}
