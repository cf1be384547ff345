/*
 * Reads every SUK configuration item once, through a parser supplied at construction, and keeps
 * them in an array. A lookup then returns the first item whose radio criterion, source boot loader
 * version range and target boot loader version range all match.
 */
using System;
using Tetra.Functional.Util.Version;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    internal class SukConfiguration : ISukConfiguration
    {
        #region  Member Fields
        private SukConfigurationItem[] _items;
        private ISukConfigurationParser _parser;
        #endregion

        #region Constructors
        internal SukConfiguration(ISukConfigurationParser parser)
        {
            if (parser == null)
            {
                throw new ArgumentNullException("parser");
            }
            _parser = parser;
            // Parsing happens only here, so later changes to the parser's source are not seen by
            // this instance.
            _items = _parser.Parse();
        }       
        #endregion

        #region Properties
        public SukConfigurationItem[] Configurations
        {
            get { return _items; }
        }

        public ISukConfigurationParser Paser
        {
            get { return _parser; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks items in the parser's array order, so earlier items take precedence when several
        /// match. Returns null when none match; the caller must handle that.
        /// </summary>
        public SukConfigurationItem GetConfigurationItem(IRadio radio, BootLoaderVersion sourceBootLoaderVersion, BootLoaderVersion targetBootLoaderVersion)
        {
            foreach (SukConfigurationItem item in _items)
            {
                if (item.RadioCriterion.IsMatched(radio)
                    && item.BootLoaderSourceVersionRangeCriterion.IsMatched(sourceBootLoaderVersion)
                    && item.BootLoaderTargetVersionRangeCriterion.IsMatched(targetBootLoaderVersion))
                {
                    return item;
                }
            }
            return null;
        }


        #endregion
    }
}
