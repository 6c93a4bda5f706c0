using System;
using System.Collections.Generic;
using System.Configuration;
using MySqlConnector;

namespace SytaVio.Web.MySQL
{
    /// <summary>
    /// Runs the record classes' statements on the database that the connection string "SytaVio" of
    /// the settings file names. Values from containers go to the server as parameters. A statement
    /// the server refuses gives 0, false or an empty list; no exception leaves Tools.
    /// </summary>
    public class Tools
    {
        private static MySqlCommand command(MySqlConnection con, string sql, List<Container> values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
            for (int i = 0; values != null && i < values.Count; i++)
                cmd.Parameters.AddWithValue("@p" + i, Convert.ChangeType(values[i].Value, values[i].Type));
            return cmd;
        }

        private static MySqlConnection open()
        {
            MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["SytaVio"].ConnectionString);
            con.Open();
            return con;
        }

        /// <summary>
        /// Inserts one row and gives its new key, or 0 when the insert fails.
        /// </summary>
        public static int insert(string table, List<Container> values)
        {
            string[] columns = new string[values.Count];
            string[] parameters = new string[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                columns[i] = "`" + values[i].Name + "`";
                parameters[i] = "@p" + i;
            }
            try
            {
                using (MySqlConnection con = open())
                {
                    MySqlCommand cmd = command(con, string.Format("INSERT INTO `{0}` ({1}) VALUES ({2})", table, string.Join(",", columns), string.Join(",", parameters)), values);
                    cmd.ExecuteNonQuery();
                    return (int)cmd.LastInsertedId;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes every container's column in the rows that the condition ("WHERE ...") picks.
        /// </summary>
        public static bool update(string table, List<Container> values, string condition)
        {
            string[] sets = new string[values.Count];
            for (int i = 0; i < values.Count; i++)
                sets[i] = "`" + values[i].Name + "`=@p" + i;
            return execute(string.Format("UPDATE `{0}` SET {1} {2}", table, string.Join(",", sets), condition), values);
        }

        public static bool delete(string table, string condition)
        {
            return execute(string.Format("DELETE FROM `{0}` {1}", table, condition), null);
        }

        private static bool execute(string sql, List<Container> values)
        {
            try
            {
                using (MySqlConnection con = open())
                    command(con, sql, values).ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Every column of each row as text; the condition is taken as written (empty, or
        /// "WHERE ...").
        /// </summary>
        public static List<string[]> select(string table, string condition)
        {
            return select(table, "*", condition);
        }

        /// <summary>
        /// The named columns (elements) of each row as text, in the current culture, so that the
        /// record classes' Convert calls read them back.
        /// </summary>
        public static List<string[]> select(string table, string elements, string attributes)
        {
            List<string[]> rows = new List<string[]>();
            foreach (ResultList row in query(string.Format("SELECT {0} FROM `{1}` {2}", elements, table, attributes)))
                rows.Add(Array.ConvertAll(row.getAll(), Convert.ToString));
            return rows;
        }

        /// <summary>
        /// Runs any SELECT and gives its rows.
        /// </summary>
        public static List<ResultList> query(string sql)
        {
            List<ResultList> rows = new List<ResultList>();
            try
            {
                using (MySqlConnection con = open())
                using (MySqlDataReader reader = command(con, sql, null).ExecuteReader())
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Add(new ResultList(values));
                    }
            }
            catch (Exception)
            {
                return new List<ResultList>();
            }
            return rows;
        }
    }
}
