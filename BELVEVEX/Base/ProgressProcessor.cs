using System;
using System.ComponentModel;

namespace BELVEVEX.Base
{
    /// <summary>
    /// Turns the progress of the sections of an operation (each 0–100 %) into the progress of the
    /// whole: each section weighs its share of the estimated costs given at construction.
    /// </summary>
    public class ProgressProcessor
    {
        #region Fields

        private readonly double[] sectionCosts;
        private readonly double totalCost;
        private readonly bool multiSection;
        private int currentSection;
        private int lastPercentage = -1;

        #endregion

        #region Constructors

        /// <summary>Progress over sections of the given estimated costs (e.g. seconds).</summary>
        public ProgressProcessor(double[] sectionCosts)
            : this(sectionCosts, true)
        {
        }

        /// <summary>
        /// Progress over sections of the given costs; without <paramref name="multiSection"/> the
        /// operation counts as one section and reports pass through unweighted.
        /// </summary>
        public ProgressProcessor(double[] sectionCosts, bool multiSection)
        {
            this.sectionCosts = sectionCosts ?? new double[0];
            this.multiSection = multiSection && this.sectionCosts.Length > 0;
            foreach (double cost in this.sectionCosts)
            {
                totalCost += Math.Max(cost, 0);
            }
        }

        #endregion

        #region Events

        /// <summary>Progress of the whole operation (0–100) with the section's state text.</summary>
        public event ProgressChangedEventHandler ProgressChanged;

        #endregion

        #region Methods

        /// <summary>Reports the progress (0–100) of the current section.</summary>
        public void ReportSectionProgress(object sender, ProgressChangedEventArgs e)
        {
            int sectionPercentage = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            int percentage = sectionPercentage;
            if (multiSection && totalCost > 0)
            {
                double done = 0;
                for (int i = 0; i < currentSection && i < sectionCosts.Length; i++)
                {
                    done += Math.Max(sectionCosts[i], 0);
                }
                double current = currentSection < sectionCosts.Length ? Math.Max(sectionCosts[currentSection], 0) : 0;
                percentage = (int)Math.Min(100, (done + current * sectionPercentage / 100.0) * 100.0 / totalCost);
            }
            Raise(sender, percentage, e.UserState);
        }

        /// <summary>The current section is done; the next reports follow the next section.</summary>
        public void MoveToNextSection()
        {
            if (multiSection && currentSection < sectionCosts.Length)
            {
                currentSection++;
            }
        }

        /// <summary>Reports the end of the whole operation (100 %).</summary>
        public void ReportEnd(object sender, object userState)
        {
            currentSection = sectionCosts.Length;
            Raise(sender, 100, userState);
        }

        private void Raise(object sender, int percentage, object userState)
        {
            // The whole never goes back, even when a later section's estimate was too low.
            percentage = Math.Max(percentage, lastPercentage);
            lastPercentage = percentage;
            ProgressChangedEventHandler handler = ProgressChanged;
            if (handler != null)
            {
                handler(sender, new ProgressChangedEventArgs(percentage, userState));
            }
        }

        #endregion
    }
}
