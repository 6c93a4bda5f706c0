/*
 * Maps rows of the block_catalog table to objects holding an id, a name and an active flag, and
 * wraps Tools calls that insert, select, update and delete them. Writes go through getContainers,
 * which turns an object into typed, column-named Container values for Tools.insert and
 * Tools.update. Reads come back through process, which rebuilds objects from the string arrays
 * that Tools.select returns. Instance methods forward to the static ones with this.
 */
using System;
using System.Collections.Generic;
using SytaVio;
namespace SytaVio.Web.MySQL {
    public class OBLOCK_CATALOG {
        #region Variables
        private int _ID_BLOCK_CATALOG;
        private string _BLOCK_CATALOG_NAME;
        private int _ACTIVE;
        #endregion
        #region Funciones

        public OBLOCK_CATALOG()
        {
            this._ID_BLOCK_CATALOG = 0;
            this._BLOCK_CATALOG_NAME = string.Empty;
            this._ACTIVE = 0;
        }

        #endregion
        #region Propiedades

        public int ID_BLOCK_CATALOG { get => _ID_BLOCK_CATALOG; set => _ID_BLOCK_CATALOG = value; }
        public string BLOCK_CATALOG_NAME { get => _BLOCK_CATALOG_NAME; set => _BLOCK_CATALOG_NAME = value; }
        public int ACTIVE { get => _ACTIVE; set => _ACTIVE = value; }
        #endregion


        #region Methods
        public static bool insert(OBLOCK_CATALOG obj) {
            List<Container> containers = getContainers(obj);
            // A returned id of 0 is read as failure. Any other value stays in the static LastID,
            // which the next insert from any instance overwrites.
            LastID = Tools.insert(_Table, containers);
            if (LastID == 0) return false;
            else return true;
        }

        public bool insert() {
            return OBLOCK_CATALOG.insert(this);
        }

        public static List<string[]> select(string elements, string attributes) {
            List<string[]> lista = Tools.select(_Table, elements, attributes);
            // A fresh empty list is returned when nothing matched, so callers can iterate without
            // checking the count first.
            if (lista.Count != 0) return lista;
            else return new List<string[]>();

        }

        public static bool delete(OBLOCK_CATALOG obj) {
            return OBLOCK_CATALOG.delete(obj.ID_BLOCK_CATALOG);
        }

        public static bool delete(int index) {
            return Tools.delete(_Table, string.Format("WHERE id_block_catalog={0}",index));
        }

        public bool delete() {
            return OBLOCK_CATALOG.delete(this);
        }


        public static bool update(OBLOCK_CATALOG obj) {
            // aqui en el atributo index pongo mi cve
            return Tools.update(_Table, getContainers(obj), string.Format("WHERE {0} = {1}", _Key, obj.ID_BLOCK_CATALOG));
        }

        public bool update() {
            return OBLOCK_CATALOG.update(this);
        }

        public static OBLOCK_CATALOG getObjectByID(int id) {
            // Only the first parsed row is returned; when no row matches, the result is null
            // rather than a default object.
            List<OBLOCK_CATALOG> lista = process(Tools.select(_Table,string.Format("WHERE {0}={1}",_Key,id)));
            if (lista.Count != 0) return lista[0];
            else return null;
        }

        public static List<OBLOCK_CATALOG> getObjects(string condition) {
            List<OBLOCK_CATALOG> lista = process(Tools.select(_Table,condition));
            return lista;
        }

        /// <summary>
        /// Columns are read by position: 0 is the id, 1 the name, 2 the active flag. A row
        /// {"4","Main","1"} becomes ID 4, name Main, ACTIVE 1, while a non-numeric id or flag makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private static List<OBLOCK_CATALOG> process(List<string[]> list) {
            List<OBLOCK_CATALOG> lista = new List<OBLOCK_CATALOG>();
            for (int i = 0; i < list.Count; i++) {
                string[] element = list[i];
                OBLOCK_CATALOG obj = new OBLOCK_CATALOG();
                obj.ID_BLOCK_CATALOG = Convert.ToInt32(element[0]);
                obj.BLOCK_CATALOG_NAME = Convert.ToString(element[1]);
                obj.ACTIVE = Convert.ToInt32(element[2]);
                lista.Add(obj);
            }
            return lista;
        }

        public static List<Container> getContainers(OBLOCK_CATALOG obj) {
            List<Container> _container = new List<Container>();
            _container.Add(new Container(TypeCode.Int32, obj.ID_BLOCK_CATALOG,"ID_BLOCK_CATALOG"));
            _container.Add(new Container(TypeCode.String, obj.BLOCK_CATALOG_NAME,"BLOCK_CATALOG_NAME"));
            _container.Add(new Container(TypeCode.Int32, obj.ACTIVE,"ACTIVE"));
            return _container;
        }
        #endregion

        public int ObjectID = 3;
        public static int LastID;
        public static String _Table = "block_catalog";
        public static String _Key = "id_block_catalog";
        public static int _ParamCount = 3;

    }
}
