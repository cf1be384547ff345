/*
 * Access levels the depot check accepts; only Depot and Lab pass.
 */
namespace Tetra.Security
{
    public enum DepotACL
    {
        Unknown = 0,
        Depot = 75,
        Lab = 100
    }
}
