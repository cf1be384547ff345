/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace ObvaLio
{
    public class FastLZWrapper
    {
        public FastLZWrapper()
        {
        }
    }
}
