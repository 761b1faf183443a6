/*
 * Orders AnalizeData by four states checked in the priority Ban, Speed, Https, Post: at the first
 * of them that only one side holds, that side sorts after the other. If none of these four
 * differs, the result is 0.
 */
using System.Collections.Generic;


namespace CommonTypes
{
    public class AnalizeDataComparer : IComparer<AnalizeData>
    {
        public int Compare(AnalizeData x, AnalizeData y)
        {
            // Ban decides before anything else: x with Ban and y without gives 1 even if y lacks
            // Speed; x with only Speed against y with only Https gives 1 at the Speed step.
            if (x.States.Contains(CheckStateName.Ban) && !y.States.Contains(CheckStateName.Ban))
                return 1;
            if (!x.States.Contains(CheckStateName.Ban) && y.States.Contains(CheckStateName.Ban))
                return -1;
            if (x.States.Contains(CheckStateName.Speed) && !y.States.Contains(CheckStateName.Speed))
                return 1;
            if (!x.States.Contains(CheckStateName.Speed) && y.States.Contains(CheckStateName.Speed))
                return -1;
            if (x.States.Contains(CheckStateName.Https) && !y.States.Contains(CheckStateName.Https))
                return 1;
            if (!x.States.Contains(CheckStateName.Https) && y.States.Contains(CheckStateName.Https))
                return -1;
            if (x.States.Contains(CheckStateName.Post) && !y.States.Contains(CheckStateName.Post))
                return 1;
            if (!x.States.Contains(CheckStateName.Post) && y.States.Contains(CheckStateName.Post))
                return -1;
            return 0;
        }
    }
}
