using System;
using System.Collections.Generic;
using System.ComponentModel;
using SytaVio;

namespace SytaVio.Web.MySQL
{
	/// <summary>
	/// Record for one row of the worker table; its eight ID and flag columns are all integers.
	/// </summary>
	public class OWORKER
	{

		private int _ID_WORKER;

		private int _ID_COMPANY;

		private int _ID_BRANCH;

		private int _ID_USER;

		private int _ID_PROFILE;

		private int _ID_PARENT_WORKER;

		private int _ID_WORKER_TYPE;

		private int _ACTIVE;

		/// <summary>
		/// Static and shared by every OWORKER, so read it right after insert before another insert
		/// replaces it.
		/// </summary>
		public static int LastID;

		public int ObjectID = 3;
 
		public OWORKER()
		{
			_ID_WORKER=0;
			_ID_COMPANY=0;
			_ID_BRANCH=0;
			_ID_USER=0;
			_ID_PROFILE=0;
			_ID_PARENT_WORKER=0;
			_ID_WORKER_TYPE=0;
			_ACTIVE=0;
		}

		public int ID_WORKER
		{
			get { return _ID_WORKER ;}
			set { _ID_WORKER =value; }
		}

		public int ID_COMPANY
		{
			get { return _ID_COMPANY ;}
			set { _ID_COMPANY =value; }
		}

		public int ID_BRANCH
		{
			get { return _ID_BRANCH ;}
			set { _ID_BRANCH =value; }
		}

		public int ID_USER
		{
			get { return _ID_USER ;}
			set { _ID_USER =value; }
		}

		public int ID_PROFILE
		{
			get { return _ID_PROFILE ;}
			set { _ID_PROFILE =value; }
		}

		public int ID_PARENT_WORKER
		{
			get { return _ID_PARENT_WORKER ;}
			set { _ID_PARENT_WORKER =value; }
		}

		public int ID_WORKER_TYPE
		{
			get { return _ID_WORKER_TYPE ;}
			set { _ID_WORKER_TYPE =value; }
		}

		public int ACTIVE
		{
			get { return _ACTIVE ;}
			set { _ACTIVE =value; }
		}


		public static string _Table = "worker";

		public static string _Key = "id_worker";

		public static int _ParamCount = 8;

		//*************************************************
		//
		// insertar un objeto como un query que retorne false en caso de falla 
		//
		//**************************************************
		public static bool insert(OWORKER obj)
		{
			// Tools.insert is expected to give the new row's id; 0 is read as a failed insert.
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
			// Hands back a fresh empty list when nothing matched, so callers can test Count
			// without a null check.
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
		public static bool delete(OWORKER obj)
		{
			return delete(obj.ID_WORKER); 
		}
		
		public static bool delete(int index)
		{
			// Deletes by the key column only; with the default id of 0 this targets a row with id
			// 0, if any.
			return Tools.delete(_Table,string.Format("WHERE id_worker={0}",index)); 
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
		public static bool update(OWORKER obj)
		{
			// The key taken from obj picks the row, so an object that was never loaded or
			// inserted, still id 0, touches no saved row or a row with id 0.
			return Tools.update(_Table,getContainers(obj), string.Format("WHERE {0} = {1}",_Key,obj.ID_WORKER));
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
		public static OWORKER getObjectByID(int id)
		{
			// Returns null when no row has this id, so callers must check before use.
			List<OWORKER> list = process(Tools.select(_Table,string.Format("WHERE {0}={1}", _Key, id)));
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
		public static List<OWORKER> getObjects(string condition)
		{
			// An empty result gives an empty list, not null.
			List<OWORKER> list = process(Tools.select(_Table,condition));
			return list;
		}

		//*************************************************
		//
		// Obtener un query como una lista de objetos
		//
		//**************************************************
		private static List<OWORKER> process(List<string[]> list)
		{
			List<OWORKER> all = new List<OWORKER> ();			
			// Each row must hold at least eight fields, or element[n] throws
			// IndexOutOfRangeException.
			for(int i =0; i< list.Count;++i) 
			{
				string[] element = list[i];				
				OWORKER obj = new OWORKER();
				obj.ID_WORKER = Convert.ToInt32(element[0]);
				obj.ID_COMPANY = Convert.ToInt32(element[1]);
				obj.ID_BRANCH = Convert.ToInt32(element[2]);
				obj.ID_USER = Convert.ToInt32(element[3]);
				obj.ID_PROFILE = Convert.ToInt32(element[4]);
				// The parent is another worker's id; 0, the default, is stored like any other
				// value.
				obj.ID_PARENT_WORKER = Convert.ToInt32(element[5]);
				obj.ID_WORKER_TYPE = Convert.ToInt32(element[6]);
				obj.ACTIVE = Convert.ToInt32(element[7]);
				all.Add(obj);
			}
			return all;
		}

		//*************************************************
		//
		// Obtener un query de la entidad para insert o update
		//
		//**************************************************
		public static List<Container> getContainers(OWORKER obj)
		{
			List<Container> list = new List<Container>();
			// The order and names here set which value goes to which column; keep them in step
			// with process and _ParamCount.
			list.Add(new Container( TypeCode.Int32,obj.ID_WORKER,"ID_WORKER"));
			list.Add(new Container( TypeCode.Int32,obj.ID_COMPANY,"ID_COMPANY"));
			list.Add(new Container( TypeCode.Int32,obj.ID_BRANCH,"ID_BRANCH"));
			list.Add(new Container( TypeCode.Int32,obj.ID_USER,"ID_USER"));
			list.Add(new Container( TypeCode.Int32,obj.ID_PROFILE,"ID_PROFILE"));
			list.Add(new Container( TypeCode.Int32,obj.ID_PARENT_WORKER,"ID_PARENT_WORKER"));
			list.Add(new Container( TypeCode.Int32,obj.ID_WORKER_TYPE,"ID_WORKER_TYPE"));
			list.Add(new Container( TypeCode.Int32,obj.ACTIVE,"ACTIVE"));
			return list;
		}
		
	}
}
