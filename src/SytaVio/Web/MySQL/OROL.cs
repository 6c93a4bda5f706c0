/*
 * Holds one row of the rol table (id, role name, active flag) and moves it to and from the
 * database through the Tools helpers. getContainers converts an object into the typed, named
 * Container list used by insert and update. process converts the string rows from Tools.select
 * back into objects. Each instance method calls its static counterpart with this, and LastID,
 * _Table and _Key are shared by every instance.
 */
using System;
using System.Collections.Generic;
using SytaVio;
namespace SytaVio.Web.MySQL {
    public class OROL {
        #region Variables
        private int _ID_ROL;
        private string _ROL_NAME;
        private int _ACTIVE;
        #endregion
        #region Funciones

        public OROL()
        {
            this._ID_ROL = 0;
            this._ROL_NAME = string.Empty;
            this._ACTIVE = 0;
        }

        #endregion
        #region Propiedades

        public int ID_ROL { get => _ID_ROL; set => _ID_ROL = value; }
        public string ROL_NAME { get => _ROL_NAME; set => _ROL_NAME = value; }
        public int ACTIVE { get => _ACTIVE; set => _ACTIVE = value; }
        #endregion


        #region Methods
        public static bool insert(OROL obj) {
            List<Container> containers = getContainers(obj);
            LastID = Tools.insert(_Table, containers);
            // Zero from Tools.insert counts as failure. The id is stored in LastID before the
            // check, so a failed insert also leaves LastID at 0.
            if (LastID == 0) return false;
            else return true;
        }

        public bool insert() {
            return OROL.insert(this);
        }

        public static List<string[]> select(string elements, string attributes) {
            List<string[]> lista = Tools.select(_Table, elements, attributes);
            if (lista.Count != 0) return lista;
            else return new List<string[]>();

        }

        public static bool delete(OROL obj) {
            return OROL.delete(obj.ID_ROL);
        }

        public static bool delete(int index) {
            // The filter names the column id_rol literally, while update and getObjectByID use
            // _Key, so the two must stay equal.
            return Tools.delete(_Table, string.Format("WHERE id_rol={0}",index));
        }

        public bool delete() {
            return OROL.delete(this);
        }


        public static bool update(OROL obj) {
            // aqui en el atributo index pongo mi cve
            return Tools.update(_Table, getContainers(obj), string.Format("WHERE {0} = {1}", _Key, obj.ID_ROL));
        }

        public bool update() {
            return OROL.update(this);
        }

        public static OROL getObjectByID(int id) {
            List<OROL> lista = process(Tools.select(_Table,string.Format("WHERE {0}={1}",_Key,id)));
            if (lista.Count != 0) return lista[0];
            else return null;
        }

        public static List<OROL> getObjects(string condition) {
            List<OROL> lista = process(Tools.select(_Table,condition));
            return lista;
        }

        /// <summary>
        /// Expects each row as id, role name and active flag at indexes 0 to 2. An empty input
        /// gives an empty list, which getObjectByID turns into null.
        /// </summary>
        private static List<OROL> process(List<string[]> list) {
            List<OROL> lista = new List<OROL>();
            for (int i = 0; i < list.Count; i++) {
                string[] element = list[i];
                OROL obj = new OROL();
                obj.ID_ROL = Convert.ToInt32(element[0]);
                obj.ROL_NAME = Convert.ToString(element[1]);
                obj.ACTIVE = Convert.ToInt32(element[2]);
                lista.Add(obj);
            }
            return lista;
        }

        public static List<Container> getContainers(OROL obj) {
            List<Container> _container = new List<Container>();
            // The order and column names here fix what Tools.insert and Tools.update receive, and
            // they follow the same order that process reads.
            _container.Add(new Container(TypeCode.Int32, obj.ID_ROL,"ID_ROL"));
            _container.Add(new Container(TypeCode.String, obj.ROL_NAME,"ROL_NAME"));
            _container.Add(new Container(TypeCode.Int32, obj.ACTIVE,"ACTIVE"));
            return _container;
        }
        #endregion

        public int ObjectID = 3;
        public static int LastID;
        public static String _Table = "rol";
        public static String _Key = "id_rol";
        public static int _ParamCount = 3;

    }
}
