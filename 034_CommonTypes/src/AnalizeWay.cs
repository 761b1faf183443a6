/*
 * Builds a route out of transitions. Each Correct call appends an AnalizeRelation and records its
 * destination's state name in an AnalizeData, so Data holds the sorted states the route reaches.
 * Weight totals the transitions' weights, and Satisfy tests whether the reached states cover a
 * request. Equals and GetHashCode compare routes by the ordered names of their transitions.
 */
using System.Collections.Generic;


namespace CommonTypes
{
    public class AnalizeWay
    {
        private readonly AnalizeData _data = new AnalizeData();
        private readonly List<AnalizeRelation> _states = new List<AnalizeRelation>();

        /// <summary> Состояния </summary>
        public List<AnalizeRelation> States { get { return _states; } }

        public AnalizeData Data
        {
            get { return _data; }
        }
        
        /// <summary> Вес маршрута </summary>
        public int Weight
        {
            // Recomputed on every read. An empty route weighs 0, and transitions weighing 2 and 5
            // give 7.
            get
            {
                int w = 0;
                for (int i = 0; i < States.Count; i++) 
                    w += States[i].Weight;
                return w;
            }
        }
        /// <summary>
        /// Добавить переход
        /// </summary>
        /// <param name="relation"></param>
        public void Correct(AnalizeRelation relation)
        {
            // Both lists must change together; adding through States directly leaves Data without
            // the new state.
            States.Add(relation);
            Data.Correct(relation.Dest.StateName);
        }
        /// <summary>
        /// Соответствует ли маршрут запросу
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Satisfy(AnalizeData data)
        {
            // True when Data holds every requested state, so an empty request is always satisfied.
            return Data >= data;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // A non-AnalizeWay object casts to null here, and the typed Equals then returns false.
            var objAsPart = obj as AnalizeWay;
            return Equals(objAsPart);
        }
        /// <summary>
        /// Routes with the same transition names in the same order are equal even when their
        /// weights or data differ.
        /// </summary>
        public bool Equals(AnalizeWay other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            if (States.Count != other.States.Count)
                return false;
            bool b = true;
            for (int i = 0; i < States.Count; i++)
                if (States[i].Name != other.States[i].Name)
                {
                    b = false;
                    break;
                }
            return b;
        }
        public override int GetHashCode()
        {
            // The hash is built from the edge names in order, matching Equals.
            int h = 17;
            for (int i = 0; i < States.Count; i++)
            {
                object n = States[i].Name;
                // unchecked lets the running product wrap on overflow instead of throwing in a
                // checked build.
                h = unchecked(h * 31 + (n == null ? 0 : n.GetHashCode()));
            }
            return h;
        }
    }
}
