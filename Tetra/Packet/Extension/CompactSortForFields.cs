/*
 * Packs the values of non-empty nodes to the front of an array while keeping their relative order,
 * by swapping values between nodes rather than moving the nodes themselves. The constructors
 * chain: an empty value builds an emptiness test, that test gets a default swap which exchanges
 * field values, and the last constructor stores both delegates for DoCompacting.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// moves the values of non-empty fields to the front
    /// </summary>
    internal class CompactSortForFields
    {
        private readonly Func<INode, bool> _isEmpty;
        private readonly Action<INode, INode> _swapValues;

        /// <summary>
        /// A node counts as empty when it is not a field, or its value is null, equals emptyValue
        /// or equals the empty string.
        /// </summary>
        public CompactSortForFields(object emptyValue)
            : this(node =>
            {
                object value = (node as IField)?.GetFieldValue();
                return value == null || value.Equals(emptyValue) || value.Equals(string.Empty);
            })
        {
        }

        public CompactSortForFields(Func<INode, bool> isEmpty)
            : this(isEmpty, (firstNode, secondNode) =>
            {
                IField firstField = firstNode as IField;
                IField secondField = secondNode as IField;
                // If either node is not a field, nothing is swapped.
                if (firstField == null || secondField == null)
                {
                    return;
                }
                object firstValue = firstField.GetFieldValue();
                firstField.SetFieldValue(secondField.GetFieldValue());
                secondField.SetFieldValue(firstValue);
            })
        {
        }

        public CompactSortForFields(Func<INode, bool> isEmpty, Action<INode, INode> swapValues)
        {
            _isEmpty = isEmpty;
            _swapValues = swapValues;
        }

        /// <summary>
        /// Target trails i past empty nodes, so each non-empty value is swapped into the first
        /// empty slot; for example values a, empty, b become a, b, empty.
        /// </summary>
        public void DoCompacting(INode[] nodes)
        {
            int target = 0;
            for (int i = 0; i < nodes.Length; i++)
            {
                if (!_isEmpty(nodes[i]))
                {
                    if (i > target)
                    {
                        _swapValues(nodes[i], nodes[target]);
                    }
                    target++;
                }
            }
        }
    }
}
