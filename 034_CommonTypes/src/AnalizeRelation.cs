namespace CommonTypes
{
    public class AnalizeRelation
    {
        public AnalizeNode Source { get; set; }
        public AnalizeNode Dest { get; set; }
        /// <summary> Стоимость перехода по связи </summary>
        public int Weight { get; set; }
        /// <summary> Было ли использовано в маршруте </summary>
        public bool Use { get; set; }

        /// <summary>
        /// Used as the identity of an edge when two routes are compared, for example "A-B".
        /// </summary>
        public string Name { get { return Source.Name + "-" + Dest.Name; } }
    }
}
