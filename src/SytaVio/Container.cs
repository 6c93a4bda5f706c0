using System;

namespace SytaVio
{
    /// <summary>
    /// One column's value for an insert or update: the value's type, the value and the column's
    /// name.
    /// </summary>
    public class Container
    {
        private TypeCode _Type;
        private object _Value;
        private string _Name;

        public Container(TypeCode type, object value, string name)
        {
            _Type = type;
            _Value = value;
            _Name = name;
        }

        public TypeCode Type { get { return _Type; } }
        public object Value { get { return _Value; } }
        public string Name { get { return _Name; } }

        /// <summary>
        /// The value as an integer.
        /// </summary>
        public int geti { get { return Convert.ToInt32(_Value); } }
    }
}
