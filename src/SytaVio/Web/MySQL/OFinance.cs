using System;
using System.Collections.Generic;
using System.ComponentModel;
using SytaVio;

namespace SytaVio.Web.MySQL
{
	/// <summary>
	/// Record for one row of the finance table; process reads its columns by position, so the
	/// column order in the table must match element[0] to element[4].
	/// </summary>
	public class OFINANCE
	{

		private int _ID_FINANCE;

		private int _FINANCE_TYPE;

		private string _FILE_PATH;

		private DateTime _DATE_FINANCE;

		private int _ACTIVE;

		/// <summary>
		/// Shared by every OFINANCE: holds the id from the most recent insert, so two inserts
		/// overwrite each other's value.
		/// </summary>
		public static int LastID;

		public int ObjectID = 3;
 
		public OFINANCE()
		{
			_ID_FINANCE=0;
			_FINANCE_TYPE=0;
			_FILE_PATH=string.Empty;
			// A non-null placeholder date, so an unsaved record still carries a DateTime that
			// getContainers can pass on.
			_DATE_FINANCE=new DateTime(1900,1,1);
			_ACTIVE=0;
		}

		public int ID_FINANCE
		{
			get { return _ID_FINANCE ;}
			set { _ID_FINANCE =value; }
		}

		public int FINANCE_TYPE
		{
			get { return _FINANCE_TYPE ;}
			set { _FINANCE_TYPE =value; }
		}

		public string FILE_PATH
		{
			get { return _FILE_PATH ;}
			set { _FILE_PATH =value; }
		}

		public DateTime DATE_FINANCE
		{
			get { return _DATE_FINANCE ;}
			set { _DATE_FINANCE =value; }
		}

		public int ACTIVE
		{
			get { return _ACTIVE ;}
			set { _ACTIVE =value; }
		}


		public static string _Table = "finance";

		public static string _Key = "id_finance";

		public static int _ParamCount = 5;

		//*************************************************
		//
		// insertar un objeto como un query que retorne false en caso de falla 
		//
		//**************************************************
		public static bool insert(OFINANCE obj)
		{
			// A returned id of 0 is taken as failure, so a row whose real id were 0 would also
			// report false.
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
		public static bool delete(OFINANCE obj)
		{
			return delete(obj.ID_FINANCE); 
		}
		
		public static bool delete(int index)
		{
			// The id is formatted straight into the condition; an int cannot carry extra SQL text.
			return Tools.delete(_Table,string.Format("WHERE id_finance={0}",index)); 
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
		public static bool update(OFINANCE obj)
		{
			// Every column, the key included, goes into the update, so the key must stay equal to
			// the id in the condition.
			return Tools.update(_Table,getContainers(obj), string.Format("WHERE {0} = {1}",_Key,obj.ID_FINANCE));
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
		public static OFINANCE getObjectByID(int id)
		{
			// If more than one row matched, only the first is returned; no row gives null.
			List<OFINANCE> list = process(Tools.select(_Table,string.Format("WHERE {0}={1}", _Key, id)));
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
		public static List<OFINANCE> getObjects(string condition)
		{
			// The condition string is passed through as written, so it must already be a complete
			// clause such as "WHERE ...".
			List<OFINANCE> list = process(Tools.select(_Table,condition));
			return list;
		}

		//*************************************************
		//
		// Obtener un query como una lista de objetos
		//
		//**************************************************
		private static List<OFINANCE> process(List<string[]> list)
		{
			List<OFINANCE> all = new List<OFINANCE> ();			
			for(int i =0; i< list.Count;++i) 
			{
				string[] element = list[i];				
				OFINANCE obj = new OFINANCE();
				// Convert.ToInt32 throws on text that is not a number, and one bad row fails the
				// whole list.
				obj.ID_FINANCE = Convert.ToInt32(element[0]);
				obj.FINANCE_TYPE = Convert.ToInt32(element[1]);
				obj.FILE_PATH = Convert.ToString(element[2]);
				// The date text is parsed with the current culture, so its format must match the
				// machine's settings.
				obj.DATE_FINANCE = Convert.ToDateTime(element[3]);
				obj.ACTIVE = Convert.ToInt32(element[4]);
				all.Add(obj);
			}
			return all;
		}

		//*************************************************
		//
		// Obtener un query de la entidad para insert o update
		//
		//**************************************************
		public static List<Container> getContainers(OFINANCE obj)
		{
			List<Container> list = new List<Container>();
			list.Add(new Container( TypeCode.Int32,obj.ID_FINANCE,"ID_FINANCE"));
			list.Add(new Container( TypeCode.Int32,obj.FINANCE_TYPE,"FINANCE_TYPE"));
			list.Add(new Container( TypeCode.String,obj.FILE_PATH,"FILE_PATH"));
			list.Add(new Container( TypeCode.DateTime,obj.DATE_FINANCE,"DATE_FINANCE"));
			list.Add(new Container( TypeCode.Int32,obj.ACTIVE,"ACTIVE"));
			return list;
		}
		
	}
}
