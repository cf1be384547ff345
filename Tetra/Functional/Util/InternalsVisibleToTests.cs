using System.Runtime.CompilerServices;

// The tests reach the internal parsers and helpers of the functional parts (e.g. SFPGFile,
// SortUtil, CacheSinger of Tetra.Functional.Basic) directly.
[assembly: InternalsVisibleTo("CPS.Tests")]
