/*
 * Keeps at most a fixed number of values under string keys and evicts the least recently used one
 * when a new key arrives at capacity. A dictionary maps each key to its node in a linked list
 * ordered from most to least recently used, so lookup, promotion and eviction each touch one node.
 * Reads and writes lock on the dictionary, which guards both structures together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BELVEVEX.Tetra.PackManager.Repo.Model
{
    /// <summary>
    /// A small cache of query results keyed by a formatted string. When full, the entry used
    /// least recently is dropped.
    /// </summary>
    public class QueryCacher
    {
        private readonly int _capacity;
        private readonly Dictionary<string, LinkedListNode<KeyValuePair<string, object>>> _map =
            new Dictionary<string, LinkedListNode<KeyValuePair<string, object>>>();
        private readonly LinkedList<KeyValuePair<string, object>> _order = new LinkedList<KeyValuePair<string, object>>();

        public QueryCacher(int capacity)
        {
            // A capacity below 1 is raised to 1, so there is always room for the newest entry.
            _capacity = Math.Max(1, capacity);
        }

        /// <summary>The cached value of the key (string.Format(keyFormat, args)), or null.</summary>
        public object GetCache(string keyFormat, params object[] args)
        {
            string key = MakeKey(keyFormat, args);
            lock (_map)
            {
                LinkedListNode<KeyValuePair<string, object>> node;
                if (!_map.TryGetValue(key, out node))
                {
                    // A cached null value reads the same as a miss.
                    return null;
                }
                // A hit moves the node to the front, making it the last candidate for eviction.
                _order.Remove(node);
                _order.AddFirst(node);
                return node.Value.Value;
            }
        }

        /// <summary>Caches value under string.Format(keyFormat, args).</summary>
        public void DoCache(object value, string keyFormat, params object[] args)
        {
            string key = MakeKey(keyFormat, args);
            lock (_map)
            {
                LinkedListNode<KeyValuePair<string, object>> node;
                if (_map.TryGetValue(key, out node))
                {
                    // Replacing an existing key drops its old node and never evicts another entry.
                    _order.Remove(node);
                }
                else if (_map.Count >= _capacity)
                {
                    // Eviction happens only for a new key at capacity. With capacity 2: caching A
                    // and B, reading A, then caching C drops B.
                    _map.Remove(_order.Last.Value.Key);
                    _order.RemoveLast();
                }
                node = _order.AddFirst(new KeyValuePair<string, object>(key, value));
                _map[key] = node;
            }
        }

        private static string MakeKey(string keyFormat, object[] args)
        {
            // With no arguments the format is used as is, so braces in it are not parsed and
            // cannot throw.
            return (args == null || args.Length == 0) ? keyFormat : string.Format(CultureInfo.InvariantCulture, keyFormat, args);
        }
    }
}
