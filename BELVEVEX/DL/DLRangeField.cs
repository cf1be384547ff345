/*
 * Number field whose editor value is a double; packing and unpacking convert it to and from the
 * device value by the scale. The limits, step, default and excluded intervals each come from a
 * bound constraint, then a definition attribute, then the range of the storage type.
 * ValidateConsInternal checks a value against those limits with a tolerance, and RagneSection
 * turns the same limits into the allowed intervals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A number. Limits come from the Min/Max/Step/Exclude constraints or the definition's min, max,
    /// step and exclude ("a-b;c-d") attributes; a scale attribute gives editor value = device value * scale.
    /// </summary>
    public class DLRangeField : DLField, IRangeField
    {
        /// <summary>
        /// Tolerance on the range and exclusion bounds, so a value that lands a rounding error past
        /// a bound still counts as on it; the step check uses its own 1e-6.
        /// </summary>
        private const double Epsilon = 1e-9;

        public DLRangeField(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        public double Value
        {
            get { return Convert.ToDouble(EditorValue, CultureInfo.InvariantCulture); }
            set { EditorValue = value; }
        }

        private double Scale { get { return Def.AttrDouble("scale", 1); } }

        /// <summary>
        /// Without a default attribute, the default is 0 raised to Min where needed: Min -10 gives
        /// 0, and Min 5 gives 5.
        /// </summary>
        public double Default { get { return Doc.Evaluate(this, "default", Def.AttrDouble("default", Math.Max(0, Min))); } }
        public double Min { get { return Doc.Evaluate(this, "min", Def.AttrDouble("min", StorageMin)); } }
        public double Max { get { return Doc.Evaluate(this, "max", Def.AttrDouble("max", StorageMax)); } }
        /// <summary>
        /// The step falls back to the scale, so each device unit is one step; e.g. scale 0.5 gives
        /// step 0.5.
        /// </summary>
        public double Step { get { return Doc.Evaluate(this, "step", Def.AttrDouble("step", Scale)); } }

        public double[][] Exclude
        {
            get
            {
                double[][] con = Doc.Evaluate<double[][]>(this, "exclude", null);
                if (con != null)
                {
                    // Constraint results with fewer than two numbers are dropped, and only the
                    // first two numbers of each result are used.
                    return con.Where(r => r != null && r.Length >= 2).ToArray();
                }
                string spec = Def.Attr("excludeRanges");
                if (string.IsNullOrEmpty(spec))
                {
                    return new double[0][];
                }
                // The attribute reads as "10~20;30~40", which gives [10, 20] and [30, 40]; a part
                // without "~", such as "5", becomes [5, 5].
                return spec.Split(';').Select(r => r.Split('~'))
                    .Select(p => new[] { double.Parse(p[0], CultureInfo.InvariantCulture), double.Parse(p[p.Length - 1], CultureInfo.InvariantCulture) }).ToArray();
            }
        }

        /// <summary>[Min, Max] less the excluded intervals (whose ends stay allowed).</summary>
        public double[][] RagneSection
        {
            get
            {
                var sections = new List<double[]> { new[] { Min, Max } };
                // Each exclusion, taken in order of its lower end, splits every section it
                // overlaps; e.g. [0, 100] less [10, 20] gives [0, 10] and [20, 100].
                foreach (double[] ex in Exclude.OrderBy(e => e[0]))
                {
                    var next = new List<double[]>();
                    foreach (double[] s in sections)
                    {
                        if (ex[1] <= s[0] || ex[0] >= s[1])
                        {
                            next.Add(s);
                            continue;
                        }
                        // An exclusion that reaches past both ends of a section adds neither
                        // piece, so that section disappears.
                        if (ex[0] >= s[0])
                        {
                            next.Add(new[] { s[0], ex[0] });
                        }
                        if (ex[1] <= s[1])
                        {
                            next.Add(new[] { ex[1], s[1] });
                        }
                    }
                    sections = next;
                }
                return sections.ToArray();
            }
        }

        public ConstraintLogic<double> ConDefault { get { return Doc.Bind<double>(this, "default"); } }
        public ConstraintLogic<double> ConMinVal { get { return Doc.Bind<double>(this, "min"); } }
        public ConstraintLogic<double> ConMaxVal { get { return Doc.Bind<double>(this, "max"); } }
        public ConstraintLogic<double> ConStep { get { return Doc.Bind<double>(this, "step"); } }
        public ConstraintLogic<double[][]> ConExclude { get { return Doc.Bind<double[][]>(this, "exclude"); } }

        /// <summary>In range, outside every excluded interval and on the step grid from Min.</summary>
        public override bool ValidateConsInternal(INode self)
        {
            double v = Value, min = Min, max = Max, step = Step;
            if (v < min - Epsilon || v > max + Epsilon)
            {
                return false;
            }
            // The comparisons are strict, so both ends of an excluded interval remain valid
            // values.
            if (Exclude.Any(e => v > e[0] + Epsilon && v < e[1] - Epsilon))
            {
                return false;
            }
            if (step > 0)
            {
                // The value must be a whole number of steps above Min: with Min 0.5 and step 0.25,
                // 1.25 passes (n = 3) and 1.3 fails (n = 3.2); a step of 0 or less skips this
                // check.
                double n = (v - min) / step;
                return Math.Abs(n - Math.Round(n)) < 1e-6;
            }
            return true;
        }

        protected override object ToEditor(object v)
        {
            // Strings are parsed with the invariant culture and float style, so "1.5e3" gives
            // 1500; null gives 0.
            return v is string ? double.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture) : v == null ? 0.0 : Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        protected override string ToText(object v)
        {
            return Convert.ToDouble(v, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
        }

        internal override object DefaultPack()
        {
            // The device value is the editor value divided by the scale, then rounded: 12.5 at
            // scale 0.5 gives 25. Math.Round takes halves to the even neighbour, so 2.5 becomes 2.
            return Math.Round(Value / Scale);
        }

        internal override object DefaultUnPack()
        {
            object cp = RawCP;
            // A boolean image value counts as 1 or 0 and a missing one as 0, then the scale
            // applies; raw 25 at scale 0.5 gives 12.5.
            double d = cp is bool ? ((bool)cp ? 1 : 0) : Convert.ToDouble(cp ?? 0, CultureInfo.InvariantCulture);
            return d * Scale;
        }

        internal override object InitialValue()
        {
            return Default;
        }

        private double StorageMin
        {
            get
            {
                switch (Def.Storage)
                {
                    // Unsigned and unlisted storage types start at 0, and signed bounds are
                    // scaled; e.g. S8 at scale 0.5 gives -64.
                    case StorageType.S8: return sbyte.MinValue * Scale;
                    case StorageType.S16: return short.MinValue * Scale;
                    case StorageType.S32: return int.MinValue * Scale;
                    default: return 0;
                }
            }
        }

        private double StorageMax
        {
            get
            {
                switch (Def.Storage)
                {
                    // Unlisted storage types are capped only by double.MaxValue; e.g. U8 at scale
                    // 0.5 gives 127.5.
                    case StorageType.U8: return byte.MaxValue * Scale;
                    case StorageType.S8: return sbyte.MaxValue * Scale;
                    case StorageType.U16: return ushort.MaxValue * Scale;
                    case StorageType.S16: return short.MaxValue * Scale;
                    case StorageType.U32: return uint.MaxValue * Scale;
                    case StorageType.S32: return int.MaxValue * Scale;
                    default: return double.MaxValue;
                }
            }
        }
    }
}
