using System;
using System.Collections.Generic;
using System.ComponentModel;
using SytaVio;

namespace SytaVio.Web.MySQL
{
	/// <summary>
	/// Record for one row of the state table, tied to a country through ID_COUNTRY.
	/// </summary>
	public class OSTATE
	{

		private int _ID_STATE;

		private string _STATE_NAME;

		private int _ID_COUNTRY;

		/// <summary>
		/// Shared by all OSTATE objects; only the last successful or failed insert's result is
		/// kept.
		/// </summary>
		public static int LastID;

		public int ObjectID = 3;
 
		public OSTATE()
		{
			_ID_STATE=0;
			_STATE_NAME=string.Empty;
			_ID_COUNTRY=0;
		}

		public int ID_STATE
		{
			get { return _ID_STATE ;}
			set { _ID_STATE =value; }
		}

		public string STATE_NAME
		{
			get { return _STATE_NAME ;}
			set { _STATE_NAME =value; }
		}

		public int ID_COUNTRY
		{
			get { return _ID_COUNTRY ;}
			set { _ID_COUNTRY =value; }
		}


		public static string _Table = "state";

		public static string _Key = "id_state";

		public static int _ParamCount = 3;

		//*************************************************
		//
		// insertar un objeto como un query que retorne false en caso de falla 
		//
		//**************************************************
		public static bool insert(OSTATE obj)
		{
			// On failure LastID is set to 0 as well, so a stale id from an earlier insert is not
			// left behind.
			LastID = Tools.insert(_Table,getContainers(obj));
			if (LastID==0)
				return false;
			else
				return true;
		}


		public bool insert()
		{
			return insert(this);
		}


		//*************************************************
		//
		// seleccionar elementos de un query que retorne el resultset de elements en caso de falla de una lista vacia
		//
		//**************************************************
		public static List<string[]> select(string elements, string attributes)
		{
			List<string[]> list = Tools.select(_Table,elements,attributes);
			if(list.Count != 0)
				return list;
			else
				return new List<string[]>();
		}
		//*************************************************
		//
		// eliminar un objeto de un query que retorne false en caso de falla
		//
		//**************************************************
		public static bool delete(OSTATE obj)
		{
			return delete(obj.ID_STATE); 
		}
		
		public static bool delete(int index)
		{
			// Builds the same condition as update, using the key column name written out.
			return Tools.delete(_Table,string.Format("WHERE id_state={0}",index)); 
		}
		
		public bool delete()
		{
			return delete(this);
		}

		//*************************************************
		//
		// actualizar un objeto como un query que retorne false en caso de falla
		//
		//**************************************************
		public static bool update(OSTATE obj)
		{
			return Tools.update(_Table,getContainers(obj), string.Format("WHERE {0} = {1}",_Key,obj.ID_STATE));
		}
		
		public bool update()
		{
			return update(this);
		}

		//*************************************************
		//
		// Obtener un objeto como un query que retorne nulo en caso de falla
		//
		//**************************************************
		public static OSTATE getObjectByID(int id)
		{
			// Fetches by the key; a missing id gives null, not an empty object.
			List<OSTATE> list = process(Tools.select(_Table,string.Format("WHERE {0}={1}", _Key, id)));
			if(list.Count!=0)
				return list[0];
			else
				return null;
		}

		//*************************************************
		//
		// Obtener un conjunto de objetos como un query que retorne una lista vacia en caso de falla
		//
		//**************************************************
		public static List<OSTATE> getObjects(string condition)
		{
			List<OSTATE> list = process(Tools.select(_Table,condition));
			return list;
		}

		//*************************************************
		//
		// Obtener un query como una lista de objetos
		//
		//**************************************************
		private static List<OSTATE> process(List<string[]> list)
		{
			List<OSTATE> all = new List<OSTATE> ();			
			for(int i =0; i< list.Count;++i) 
			{
				string[] element = list[i];				
				OSTATE obj = new OSTATE();
				obj.ID_STATE = Convert.ToInt32(element[0]);
				// Convert.ToString keeps a null field as null, so STATE_NAME can end up null
				// despite the empty default.
				obj.STATE_NAME = Convert.ToString(element[1]);
				obj.ID_COUNTRY = Convert.ToInt32(element[2]);
				all.Add(obj);
			}
			return all;
		}

		//*************************************************
		//
		// Obtener un query de la entidad para insert o update
		//
		//**************************************************
		public static List<Container> getContainers(OSTATE obj)
		{
			List<Container> list = new List<Container>();
			// Three entries, matching _ParamCount = 3 and the three fields read in process.
			list.Add(new Container( TypeCode.Int32,obj.ID_STATE,"ID_STATE"));
			list.Add(new Container( TypeCode.String,obj.STATE_NAME,"STATE_NAME"));
			list.Add(new Container( TypeCode.Int32,obj.ID_COUNTRY,"ID_COUNTRY"));
			return list;
		}
		
	}
}
