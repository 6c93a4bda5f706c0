/*
 * Maps one row of the file table to an object with thirteen fields and wraps the Tools helpers for
 * insert, select, update and delete. Reads go through process, which turns each string array into
 * an OFILE by position. Writes go through getContainers, which lists every property with its type
 * code and column name in the same order. Adding or moving a column means changing both methods
 * together.
 */
using System;
using System.Collections.Generic;


namespace SytaVio.Web.MySQL
{
    public class OFILE
    {
        public static string _Table = "file";
        public static string _Key = "id_file";
        public static int _ParamCount = 13;

        private int _ID_FILE;
        private string _FILE_TITLE;
        private string _FILE_NUMBER;
        private string _FILE_PREROGATIVES;
        private string _FILE_AUTHORITY;
        private string _FILE_AGREEMENT;
        private string _FILE_CONTENT;
        private string _FILE_VOTERS;
        private int _FILE_TYPE;
        private int _FILE_SUBTYPE;
        private string _FILE_PATH;
        private DateTime _FILE_DATE;
        private int _ACTIVE;

        /// <summary>
        /// Instance field that no code reads.
        /// </summary>
        public int ObjectID = 3;
        /// <summary>
        /// Static, so every insert from any instance overwrites it with the id that Tools.insert
        /// returned; 0 marks a failed insert.
        /// </summary>
        public static int LastID;

        /// <summary>
        /// Strings start empty rather than null, numbers start at 0, and FILE_DATE starts at a
        /// fixed DateTime in the year 1900.
        /// </summary>
        public OFILE()
        {
            _ID_FILE = 0;
            _FILE_TITLE = string.Empty;
            _FILE_NUMBER = string.Empty;
            _FILE_PREROGATIVES = string.Empty;
            _FILE_AUTHORITY = string.Empty;
            _FILE_AGREEMENT = string.Empty;
            _FILE_CONTENT = string.Empty;
            _FILE_VOTERS = string.Empty;
            _FILE_TYPE = 0;
            _FILE_SUBTYPE = 0;
            _FILE_PATH = string.Empty;
            _FILE_DATE = new DateTime(1900, 1, 1);
            _ACTIVE = 0;
        }
        
        public int ID_FILE { get { return _ID_FILE; } set { _ID_FILE = value; } }
        public string FILE_TITLE { get { return _FILE_TITLE; } set { _FILE_TITLE = value; } }
        public string FILE_NUMBER { get { return _FILE_NUMBER; } set { _FILE_NUMBER = value; } }
        public string FILE_PREROGATIVES { get { return _FILE_PREROGATIVES; } set { _FILE_PREROGATIVES = value; } }
        public string FILE_AUTHORITY { get { return _FILE_AUTHORITY; } set { _FILE_AUTHORITY = value; } }
        public string FILE_AGREEMENT { get { return _FILE_AGREEMENT; } set { _FILE_AGREEMENT = value; } }
        public string FILE_CONTENT { get { return _FILE_CONTENT; } set { _FILE_CONTENT = value; } }
        public string FILE_VOTERS { get { return _FILE_VOTERS; } set { _FILE_VOTERS = value; } }
        public int FILE_TYPE { get { return _FILE_TYPE; } set { _FILE_TYPE = value; } }
        public int FILE_SUBTYPE { get { return _FILE_SUBTYPE; } set { _FILE_SUBTYPE = value; } }
        public string FILE_PATH { get { return _FILE_PATH; } set { _FILE_PATH = value; } }
        public DateTime FILE_DATE { get { return _FILE_DATE; } set { _FILE_DATE = value; } }
        public int ACTIVE { get { return _ACTIVE; } set { _ACTIVE = value; } }

        /// <summary>
        /// True when Tools.insert returns a nonzero id. That id goes only to LastID, and
        /// obj.ID_FILE keeps its value.
        /// </summary>
        public static bool insert(OFILE obj)
        {
            LastID = Tools.insert(_Table, getContainers(obj));
            if (LastID == 0) return false; else return true;
        }

        public bool insert()
        {
            return insert(this);
        }

        /// <summary>
        /// Returns raw string rows, and an empty result becomes a new empty list.
        /// </summary>
        public static List<string[]> select(string elements, string attributes)
        {
            List<string[]> list = Tools.select(_Table, elements, attributes);
            if (list.Count != 0)
                return list;
            return new List<string[]>();
        }

        public static bool delete(OFILE obj)
        {
            return delete(obj.ID_FILE);
        }

        /// <summary>
        /// Appends the index to the key test, so 7 gives WHERE id_file=7.
        /// </summary>
        public static bool delete(int index)
        {
            return Tools.delete(_Table, "WHERE " + _Key + "=" + index);
        }

        public bool delete()
        {
            return delete(this);
        }

        /// <summary>
        /// Writes every column from getContainers, ID_FILE included, to the row whose id_file
        /// equals obj.ID_FILE.
        /// </summary>
        public static bool update(OFILE obj)
        {
            return Tools.update(_Table, getContainers(obj), "WHERE " + _Key + " = " + obj.ID_FILE);
        }

        public bool update()
        {
            return update(this);
        }

        /// <summary>
        /// Returns the first converted row, or null when none matches.
        /// </summary>
        public static OFILE getObjectByID(int id)
        {
            List<OFILE> list = process(Tools.select(_Table, "WHERE " + _Key + "=" + id));
            if (list.Count != 0)
                return list[0];
            return null;
        }

        /// <summary>
        /// The condition is passed unchanged, so, as in getObjectByID, it must carry its own WHERE
        /// keyword.
        /// </summary>
        public static List<OFILE> getObjects(string condition)
        {
            List<OFILE> list = process(Tools.select(_Table, condition));
            return list;
        }

        /// <summary>
        /// Reads positions 0 (id_file) through 12 (ACTIVE), so every row needs at least 13 entries.
        /// Convert.ToInt32 turns a null string into 0, but a non-numeric string throws
        /// FormatException.
        /// </summary>
        private static List<OFILE> process(List<string[]> list)
        {
            List<OFILE> ol = new List<OFILE>();
            for (int i = 0; i < list.Count; i++)
            {
                string[] str = list[i];
                OFILE obj = new OFILE();
                obj.ID_FILE = Convert.ToInt32(str[0]);
                obj.FILE_TITLE = Convert.ToString(str[1]);
                obj.FILE_NUMBER = Convert.ToString(str[2]);
                obj.FILE_PREROGATIVES = Convert.ToString(str[3]);
                obj.FILE_AUTHORITY = Convert.ToString(str[4]);
                obj.FILE_AGREEMENT = Convert.ToString(str[5]);
                obj.FILE_CONTENT = Convert.ToString(str[6]);
                obj.FILE_VOTERS = Convert.ToString(str[7]);
                obj.FILE_TYPE = Convert.ToInt32(str[8]);
                obj.FILE_SUBTYPE = Convert.ToInt32(str[9]);
                obj.FILE_PATH = Convert.ToString(str[10]);
                obj.FILE_DATE = Convert.ToDateTime(str[11]);
                obj.ACTIVE = Convert.ToInt32(str[12]);
                ol.Add(obj);
            }
            return ol;
        }

        /// <summary>
        /// Each entry pairs a value with its TypeCode and the column name that Tools.insert and
        /// Tools.update receive, in the same order process reads.
        /// </summary>
        public static List<Container> getContainers(OFILE obj)
        {
            List<Container> list = new List<Container>();
            list.Add(new Container(TypeCode.Int32, obj.ID_FILE, "ID_FILE"));
            list.Add(new Container(TypeCode.String, obj.FILE_TITLE, "FILE_TITLE"));
            list.Add(new Container(TypeCode.String, obj.FILE_NUMBER, "FILE_NUMBER"));
            list.Add(new Container(TypeCode.String, obj.FILE_PREROGATIVES, "FILE_PREROGATIVES"));
            list.Add(new Container(TypeCode.String, obj.FILE_AUTHORITY, "FILE_AUTHORITY"));
            list.Add(new Container(TypeCode.String, obj.FILE_AGREEMENT, "FILE_AGREEMENT"));
            list.Add(new Container(TypeCode.String, obj.FILE_CONTENT, "FILE_CONTENT"));
            list.Add(new Container(TypeCode.String, obj.FILE_VOTERS, "FILE_VOTERS"));
            list.Add(new Container(TypeCode.Int32, obj.FILE_TYPE, "FILE_TYPE"));
            list.Add(new Container(TypeCode.Int32, obj.FILE_SUBTYPE, "FILE_SUBTYPE"));
            list.Add(new Container(TypeCode.String, obj.FILE_PATH, "FILE_PATH"));
            list.Add(new Container(TypeCode.DateTime, obj.FILE_DATE, "FILE_DATE"));
            list.Add(new Container(TypeCode.Int32, obj.ACTIVE, "ACTIVE"));
            return list;
        }
	}
}
