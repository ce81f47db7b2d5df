/*
 * Carries a property's name and order and compares pairs by them, so sorted pairs can be read back
 * in order through Name.
 */
using System;

namespace NorroTec
{
    /// <summary>
    /// PropertySorter排序用：先比较Order，相同再比较Name
    /// </summary>
    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;

        public string Name
        {
            get { return _name; }
        }

        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }

        public int CompareTo(object obj)
        {
            // A non-PropertyOrderPair argument throws InvalidCastException. Examples: ("b",1)
            // sorts before ("a",2); ("A",1) before ("a",1), since ordinal comparison puts 'A' (65)
            // before 'a' (97).
            PropertyOrderPair other = (PropertyOrderPair)obj;
            if (_order == other._order)
            {
                return string.Compare(_name, other._name, StringComparison.Ordinal);
            }
            return _order.CompareTo(other._order);
        }
    }
}
