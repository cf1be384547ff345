namespace Tetra.Functional.Util.Version
{
    /// <summary>
    /// The SUK configuration (the items and their lookup are SukConfiguration's).
    /// </summary>
    internal interface ISukConfiguration
    {
    }
}
