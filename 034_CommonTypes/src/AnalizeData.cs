/*
 * Keeps a named list of check states sorted and compares such lists as sets. The >= operator asks
 * whether the left side holds every state of the right side, and == matches the two lists position
 * by position. Correct is the path that keeps the order, so anything added straight through States
 * skips the sort that == depends on.
 */
using System.Collections.Generic;


namespace CommonTypes
{
    public class AnalizeData
    {
        private readonly List<CheckStateName> _states = new List<CheckStateName>();

        /// <summary> Состояния </summary>
        public List<CheckStateName> States { get { return _states; } }

        /// <summary>
        /// Добавить состояние
        /// </summary>
        /// <param name="state"></param>
        public void Correct(CheckStateName state)
        {
            States.Add(state);
            States.Sort();
        }
        /// <summary> Имя прокси </summary>
        public string Name { get; set; }

        /// <summary>
        /// Superset test: true when x contains each state of y, so an empty y gives true. Example:
        /// x {A, B, C} with y {A, C} gives true, and y {A, D} gives false once D is not found.
        /// </summary>
        public static bool operator >=(AnalizeData x, AnalizeData y)
        {
            foreach (CheckStateName i in y.States)
                if (!x.States.Contains(i))
                    return false;
            return true;
        }
        public static bool operator <=(AnalizeData x, AnalizeData y)
        {
            return !(x >= y);    
        }
        public static bool operator ==(AnalizeData x, AnalizeData y)
        {
            // States are compared item by item; they are kept sorted, so equal sets line up.
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;
            if (x.States.Count != y.States.Count)
                return false;
            for (int i = 0; i < x.States.Count; i++)
                if (!x.States[i].Equals(y.States[i]))
                    return false;
            return true;
        }
        public static bool operator !=(AnalizeData x, AnalizeData y)
        {
            return !(x == y);  
        }
    }
}
