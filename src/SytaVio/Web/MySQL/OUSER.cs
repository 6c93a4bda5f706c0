/*
 * Represents one row of the user table, eight columns from id and role id through names, email,
 * password and active flag, and wraps Tools calls that insert, select, update and delete those
 * rows. Data leaves an object through getContainers as typed, column-named Container values and
 * returns through process, which parses the positional string arrays from Tools.select. ID_ROL
 * holds the id_rol that the admin user list joins against the rol table. Instance methods delegate
 * to the static versions, and LastID is shared by all instances.
 */
using System;
using System.Collections.Generic;
using SytaVio;
namespace SytaVio.Web.MySQL {
    public class OUSER {
        #region Variables
        private int _ID_USER;
        private int _ID_ROL;
        private string _UNIQUE;
        private string _USER_NAME;
        private string _USER_LASTNAME;
        private string _EMAIL;
        private string _PASSWORD;
        private int _ACTIVE;
        #endregion
        #region Funciones

        public OUSER()
        {
            this._ID_USER = 0;
            this._ID_ROL = 0;
            this._UNIQUE = string.Empty;
            this._USER_NAME = string.Empty;
            this._USER_LASTNAME = string.Empty;
            this._EMAIL = string.Empty;
            this._PASSWORD = string.Empty;
            this._ACTIVE = 0;
        }

        #endregion
        #region Propiedades

        public int ID_USER { get => _ID_USER; set => _ID_USER = value; }
        public int ID_ROL { get => _ID_ROL; set => _ID_ROL = value; }
        public string UNIQUE { get => _UNIQUE; set => _UNIQUE = value; }
        public string USER_NAME { get => _USER_NAME; set => _USER_NAME = value; }
        public string USER_LASTNAME { get => _USER_LASTNAME; set => _USER_LASTNAME = value; }
        public string EMAIL { get => _EMAIL; set => _EMAIL = value; }
        public string PASSWORD { get => _PASSWORD; set => _PASSWORD = value; }
        public int ACTIVE { get => _ACTIVE; set => _ACTIVE = value; }
        #endregion


        #region Methods
        public static bool insert(OUSER obj) {
            List<Container> containers = getContainers(obj);
            LastID = Tools.insert(_Table, containers);
            // Success means Tools.insert returned a nonzero id. That id is left in the static
            // LastID for the caller to read right after the call, before another insert replaces
            // it.
            if (LastID == 0) return false;
            else return true;
        }

        public bool insert() {
            return OUSER.insert(this);
        }

        public static List<string[]> select(string elements, string attributes) {
            List<string[]> lista = Tools.select(_Table, elements, attributes);
            if (lista.Count != 0) return lista;
            else return new List<string[]>();

        }

        public static bool delete(OUSER obj) {
            return OUSER.delete(obj.ID_USER);
        }

        public static bool delete(int index) {
            // Only the key is needed. delete(OUSER) and the instance delete pass ID_USER here, so
            // an object that was never loaded still has ID_USER 0 and targets id_user=0.
            return Tools.delete(_Table, string.Format("WHERE id_user={0}",index));
        }

        public bool delete() {
            return OUSER.delete(this);
        }


        public static bool update(OUSER obj) {
            // aqui en el atributo index pongo mi cve
            return Tools.update(_Table, getContainers(obj), string.Format("WHERE {0} = {1}", _Key, obj.ID_USER));
        }

        public bool update() {
            return OUSER.update(this);
        }

        public static OUSER getObjectByID(int id) {
            List<OUSER> lista = process(Tools.select(_Table,string.Format("WHERE {0}={1}",_Key,id)));
            if (lista.Count != 0) return lista[0];
            else return null;
        }

        public static List<OUSER> getObjects(string condition) {
            List<OUSER> lista = process(Tools.select(_Table,condition));
            return lista;
        }

        /// <summary>
        /// Reads eight columns by position: 0 id_user, 1 id_rol, 2 UNIQUE, 3 name, 4 last name, 5
        /// email, 6 password, 7 active. A row with fewer than eight fields throws
        /// IndexOutOfRangeException, and ID_USER, ID_ROL or ACTIVE throw FormatException when not
        /// numeric.
        /// </summary>
        private static List<OUSER> process(List<string[]> list) {
            List<OUSER> lista = new List<OUSER>();
            for (int i = 0; i < list.Count; i++) {
                string[] element = list[i];
                OUSER obj = new OUSER();
                obj.ID_USER = Convert.ToInt32(element[0]);
                obj.ID_ROL = Convert.ToInt32(element[1]);
                obj.UNIQUE = Convert.ToString(element[2]);
                obj.USER_NAME = Convert.ToString(element[3]);
                obj.USER_LASTNAME = Convert.ToString(element[4]);
                obj.EMAIL = Convert.ToString(element[5]);
                obj.PASSWORD = Convert.ToString(element[6]);
                obj.ACTIVE = Convert.ToInt32(element[7]);
                lista.Add(obj);
            }
            return lista;
        }

        /// <summary>
        /// The order matches process, and _ParamCount holds the same count of eight. Adding a
        /// property means changing the constructor, process and this list together.
        /// </summary>
        public static List<Container> getContainers(OUSER obj) {
            List<Container> _container = new List<Container>();
            _container.Add(new Container(TypeCode.Int32, obj.ID_USER,"ID_USER"));
            _container.Add(new Container(TypeCode.Int32, obj.ID_ROL,"ID_ROL"));
            _container.Add(new Container(TypeCode.String, obj.UNIQUE,"UNIQUE"));
            _container.Add(new Container(TypeCode.String, obj.USER_NAME,"USER_NAME"));
            _container.Add(new Container(TypeCode.String, obj.USER_LASTNAME,"USER_LASTNAME"));
            _container.Add(new Container(TypeCode.String, obj.EMAIL,"EMAIL"));
            _container.Add(new Container(TypeCode.String, obj.PASSWORD,"PASSWORD"));
            _container.Add(new Container(TypeCode.Int32, obj.ACTIVE,"ACTIVE"));
            return _container;
        }
        #endregion

        public int ObjectID = 3;
        public static int LastID;
        public static String _Table = "user";
        public static String _Key = "id_user";
        public static int _ParamCount = 8;

    }
}
