using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace CyneRex.LogLibrary.Helpers
{
    /// <summary>
    /// Three-value tuple with settable properties and a parameterless constructor, usable by
    /// XmlSerializer, with value equality.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{ToString()}")]
    public class SerializedTuple<TItem1, TItem2, TItem3> : IEquatable<SerializedTuple<TItem1, TItem2, TItem3>>
    {
        private TItem1 _item1;
        private TItem2 _item2;
        private TItem3 _item3;

        /// <summary>
        /// Создает новый экземпляр класса, обобщенного для конкретных классов.
        /// </summary>
        public SerializedTuple()
        {
        }

        /// <summary>
        /// Создает новый экземпляр класса, обобщенного для конкретных классов <paramref name="item1"/>, <paramref name="item2"/> и <paramref name="item3"/> внутри одного объекта.
        /// </summary>
        /// <param name="item1"></param>
        /// <param name="item2"></param>
        /// <param name="item3"></param>
        public SerializedTuple(TItem1 item1, TItem2 item2, TItem3 item3)
        {
            _item1 = item1;
            _item2 = item2;
            _item3 = item3;
        }

        /// <summary>
        /// Получает или задает первую часть данного кортежа.
        /// </summary>
        [XmlAttribute]
        public TItem1 Item1
        {
            get { return _item1; }
            set { _item1 = value; }
        }

        /// <summary>
        /// Получает или задает вторую часть данного кортежа.
        /// </summary>
        [XmlAttribute]
        public TItem2 Item2
        {
            get { return _item2; }
            set { _item2 = value; }
        }

        /// <summary>
        /// Получает или задает третью часть данного кортежа.
        /// </summary>
        [XmlAttribute]
        public TItem3 Item3
        {
            get { return _item3; }
            set { _item3 = value; }
        }

        /// <summary>
        /// Возвращает значение, указывающее, равен ли заданный кортеж <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/> текущему кортежу.
        /// </summary>
        /// <returns>
        /// Значение true, если <paramref name="obj"/> является объектом <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/> и все его компоненты равны соответствующим компонентам текущего кортежа; в противном случае — значение false.
        /// </returns>
        /// <param name="obj">Object, который требуется сравнить с текущим экземпляром. </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            return Equals(obj as SerializedTuple<TItem1, TItem2, TItem3>);
        }

        /// <summary>
        /// Возвращает хэш-код для текущего экземпляра <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/>.
        /// </summary>
        /// <returns>
        /// 32-разрядное целое число со знаком, являющееся хэш-кодом для текущего экземпляра кортежа <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // XOR of item hashes: items with equal hashes cancel, so (a, a, c) and (b, b, c) hash
            // the same; equal tuples still always hash equal.
            return EqualityComparer<TItem1>.Default.GetHashCode(Item1) ^ EqualityComparer<TItem2>.Default.GetHashCode(Item2) ^ EqualityComparer<TItem3>.Default.GetHashCode(Item3);
        }

        /// <summary>
        /// Возвращает строку, представляющую значение указанного кортежа, объект <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/>.
        /// </summary>
        /// <returns>
        /// Строка, представляющая значение текущего кортежа <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/>, в форме "Item1: ...; Item2: ...; Item3: ...".
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            return String.Format("Item1: {0}; Item2: {1}; Item3: {2}", Item1, Item2, Item3);
        }

        /// <summary>
        /// Определяет, равны ли значения двух указанных кортежей <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/>.
        /// </summary>
        /// <returns>
        /// Значение true, если параметры <paramref name="left"/> и <paramref name="right"/> равны; в противном случае — значение false.
        /// </returns>
        /// <param name="left">Кортеж, левый операнд оператора равенства.</param><param name="right">Кортеж, правый операнд оператора равенства.</param>
        public static bool operator ==(SerializedTuple<TItem1, TItem2, TItem3> left, SerializedTuple<TItem1, TItem2, TItem3> right)
        {
            // The object casts route through object.Equals, which handles null on either side and
            // then calls the override, avoiding recursion into this operator.
            return Equals((object)left, (object)right);
        }
        /// <summary>
        /// Определяет, равны ли значения двух указанных кортежей <see cref="SerializedTuple{TItem1,TItem2,TItem3}"/>.
        /// </summary>
        /// <returns>
        /// Значение true, если параметры <paramref name="left"/> и <paramref name="right"/> не равны; в противном случае — значение false.
        /// </returns>
        /// <param name="left">Кортеж, левый операнд оператора неравенства.</param><param name="right">Кортеж, правый операнд оператора неравенства.</param>
        public static bool operator !=(SerializedTuple<TItem1, TItem2, TItem3> left, SerializedTuple<TItem1, TItem2, TItem3> right)
        {
            return !(left == right);
        }

        public bool Equals(SerializedTuple<TItem1, TItem2, TItem3> other)
        {
            // Only a null other returns false early; the same reference still compares item by
            // item.
            if (ReferenceEquals(other, null)) return false;
            return EqualityComparer<TItem1>.Default.Equals(Item1, other.Item1) && EqualityComparer<TItem2>.Default.Equals(Item2, other.Item2) && EqualityComparer<TItem3>.Default.Equals(Item3, other.Item3);
        }
    }
}
