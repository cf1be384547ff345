/*
 * Plain value type grouping a ushort ID with an offset and size.
 */
namespace Tetra.RadioOperation
{
	public struct BlockInfo
	{
		public ushort ID { get; set; }
		public int offset { get; set; }
		public int size { get; set; }
	}
}
