/*
 * Two block-size choices, stored explicitly as 0 and 1.
 */
namespace Tetra.Functional.Basic
{
    public enum BlockSize
    {
        BLOCK_64K = 0,
        BLOCK_128K = 1,
    }
}
