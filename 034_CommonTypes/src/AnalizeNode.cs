/*
 * A graph node holding a name, a check state, a list of AnalizeRelation links, and Root and Use
 * flags set by callers.
 */
using System.Collections.Generic;


namespace CommonTypes
{
    public class AnalizeNode
    {
        /// <summary>
        /// Created here and readonly, so Relations is never null.
        /// </summary>
        private readonly List<AnalizeRelation> _relations = new List<AnalizeRelation>();

        public string Name { get; set; }
        public CheckStateName StateName{ get; set; }
        public List<AnalizeRelation> Relations { get { return _relations; } }
        public bool Root { get; set; }
        public bool Use { get; set; }
    }
}
