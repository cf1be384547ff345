/*
 * Holds one configuration table as a list of records; a new table starts with an empty, non-null
 * list.
 */
using System;
using System.Collections.Generic;

namespace Tetra
{
    /// <summary>A table of the communication configuration.</summary>
    [Serializable]
    public class CommConfigTable<T>
    {
        public CommConfigTable()
        {
            RecordsList = new List<T>();
        }

        public List<T> RecordsList { get; set; }
    }
}
