namespace AppLogic
{
    public class Resource
    {
        /// <summary>
        /// The SQL condition that holds for every date of the year in the column.
        /// </summary>
        public static string getDatesToStringAllYear(string column, int year)
        {
            return string.Format("{0} BETWEEN '{1}-01-01 00:00:00' AND '{1}-12-31 23:59:59'", column, year);
        }
    }
}
