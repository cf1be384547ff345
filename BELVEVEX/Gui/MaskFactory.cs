using System;
using System.Collections.Generic;
using System.Linq;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// Builds the mask of a mask id: the built-in masks, then those of the custom mask factories
    /// (every ICustomMaskFactory class of the program, public or not). An unknown id gets
    /// <see cref="MaskEdit.Null"/>.
    /// </summary>
    public static class MaskFactory
    {
        private static readonly object padLock = new object();
        private static List<ICustomMaskFactory> customFactories;

        public static MaskEdit CreateMaskEdit(string maskId)
        {
            BuildInMask buildIn;
            if (Enum.TryParse(maskId, out buildIn))
            {
                return buildIn == BuildInMask.DecMask ? (MaskEdit)new DecMaskEdit() : new PureHexMaskEdit();
            }
            foreach (ICustomMaskFactory factory in CustomFactories)
            {
                if (factory.IsSupportedMaskID(maskId))
                {
                    return factory.CreateCustomMask(maskId) ?? MaskEdit.Null;
                }
            }
            return MaskEdit.Null;
        }

        private static List<ICustomMaskFactory> CustomFactories
        {
            get
            {
                lock (padLock)
                {
                    if (customFactories == null)
                    {
                        customFactories = typeof(MaskFactory).Assembly.GetTypes()
                            .Where(t => !t.IsAbstract && !t.IsInterface && typeof(ICustomMaskFactory).IsAssignableFrom(t))
                            .Select(t => (ICustomMaskFactory)Activator.CreateInstance(t, true))
                            .ToList();
                    }
                    return customFactories;
                }
            }
        }
    }
}
