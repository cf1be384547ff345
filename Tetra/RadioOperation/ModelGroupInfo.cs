/*
 * Holds a named group of IModel items plus an icon and description, exposing the list through a
 * settable property.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.RadioOperation
{
    public class ModelGroupInfo
    {
        /// <summary>
        /// Starts as an empty list, so Models reads non-null unless a caller assigns null through
        /// the setter.
        /// </summary>
        private List<IModel> models = new List<IModel>();
        public String Name { get; set; }
        public List<IModel> Models
        {
            get { return models;}
            set { models = value; }
        }

        public String Icon { get; set; }
        public String Description { get; set; }
    }
}
