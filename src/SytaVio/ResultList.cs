using System;

namespace SytaVio
{
    /// <summary>
    /// One row of Tools.query, its values as the server gave them (a date stays a DateTime).
    /// </summary>
    public class ResultList
    {
        private object[] _Values;

        public ResultList(object[] values)
        {
            _Values = values;
        }

        /// <summary>
        /// Column i as text.
        /// </summary>
        public string gets(int i)
        {
            return Convert.ToString(_Values[i]);
        }

        /// <summary>
        /// The whole row, in column order, for DataGridView.Rows.Add.
        /// </summary>
        public object[] getAll()
        {
            return _Values;
        }
    }
}
