/*
 * Holds one configuration entry that pairs a criterion over radios and two criteria over boot
 * loader versions with a SUK file name. The constructor requires all four values to be non-null.
 * Afterwards, the properties read and replace them with no checks.
 */
using System;
using BELVEVEX.Utility.Criteria;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util.Version;

namespace Tetra.RadioOperation
{
    internal class SukConfigurationItem
    {
        #region Fields

        private ICriterion<IRadio> _radioCriterion;
        private ICriterion<BootLoaderVersion> _bootLoaderVersionSourceRangeCriterion;
        private ICriterion<BootLoaderVersion> _bootLoaderVersionTargetRangeCriterion;
        private string _sukFilename;

        #endregion

        #region Constructors
       
        /// <summary>
        /// The arguments are checked in order, and the first null one causes an
        /// ArgumentNullException naming that parameter. If both version criteria are null, for
        /// example, the exception names sourceVersionRangeCriterion.
        /// </summary>
        internal SukConfigurationItem(ICriterion<IRadio> radioCriterion, ICriterion<BootLoaderVersion> sourceVersionRangeCriterion, ICriterion<BootLoaderVersion> targetVersionRangeCriterion, string sukFilename)
        {
            if (radioCriterion == null)
            {
                throw new ArgumentNullException("radioCriterion");
            }
            if (sourceVersionRangeCriterion == null)
            {
                throw new ArgumentNullException("sourceVersionRangeCriterion");
            }
            if (targetVersionRangeCriterion == null)
            {
                throw new ArgumentNullException("targetVersionRangeCriterion");
            }
            if (sukFilename == null)
            {
                throw new ArgumentNullException("sukFilename");
            }

            // Values are stored through the property setters rather than written directly to the
            // fields, so each assignment goes through that setter's code.
            RadioCriterion = radioCriterion;
            BootLoaderSourceVersionRangeCriterion = sourceVersionRangeCriterion;
            BootLoaderTargetVersionRangeCriterion = targetVersionRangeCriterion;
            SukFilename = sukFilename;
        }

        #endregion
        
        #region Properties

        internal ICriterion<IRadio> RadioCriterion
        {
            get
            {
                return _radioCriterion;
            }
            set
            {
                _radioCriterion = value;
            }
        }

        /// <summary>
        /// Backed by the source range field, which is declared separately from the target range
        /// field even though both hold the same type.
        /// </summary>
        internal ICriterion<BootLoaderVersion> BootLoaderSourceVersionRangeCriterion
        {
            get
            {
                return _bootLoaderVersionSourceRangeCriterion;
            }
            set
            {
                _bootLoaderVersionSourceRangeCriterion = value;
            }
        }

        internal ICriterion<BootLoaderVersion> BootLoaderTargetVersionRangeCriterion
        {
            get
            {
                return _bootLoaderVersionTargetRangeCriterion;
            }
            set
            {
                _bootLoaderVersionTargetRangeCriterion = value;
            }
        }

        internal string SukFilename
        {
            get
            {
                // Null is reported as string.Empty. The constructor rejects null, but the setter
                // does not, so a later assignment of null still reads back as an empty string.
                return _sukFilename ?? string.Empty;
            }
            set
            {
                _sukFilename = value;
            }
        }

        #endregion
    }
}
