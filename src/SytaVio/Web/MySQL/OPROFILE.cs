/*
 * Maps rows of the "profile" table to OPROFILE objects and back. Reads go through Tools.select,
 * and process turns the string-array rows it returns into objects by column position. Writes go
 * through getContainers, which packs the 22 properties into typed Container entries for
 * Tools.insert and Tools.update. Each static insert, delete and update has an instance overload
 * that passes this, and the static LastID holds the outcome of the latest insert.
 */
#region VELLALIA CLASS: OPROFILE
using System;
using System.Collections.Generic;
using SytaVio;

namespace SytaVio.Web.MySQL
{
	public class OPROFILE
	{
		#region Private attributes
		private int		_ID_PROFILE = 0;
		private string	_TITLE_NAME = string.Empty;
		private string	_PROFILE_NAME = string.Empty;
		private string	_PROFILE_LASTNAME = string.Empty;
		private string	_JOB_NAME = string.Empty;
		private string	_JOB_DESCRIPTION = string.Empty;
		private string	_DESCRIPTION = string.Empty;
		private string	_CONTACT_NAME = string.Empty;
		private string	_ADDRESS = string.Empty;
		private string	_ADDRESS2 = string.Empty;
		private int		_ID_CITY = 0;
		private int		_ID_STATE = 0;
		private int		_ID_COUNTRY = 0;
		private string	_SSN = string.Empty;
		private string	_PERSONALID = string.Empty;
		private int		_GENDER = 0;
		private string	_URLPAGE = string.Empty;
		private string	_EMAIL = string.Empty;
		private string	_BIRTH_PLACE = string.Empty;
		/// <summary>
		/// The three dates start at 1900-01-01, so an object whose dates were never set still sends
		/// that value through getContainers on insert or update.
		/// </summary>
		private DateTime	_BIRTH = new DateTime(1900,1,1);
		private DateTime	_DATESTART = new DateTime(1900,1,1);
		private DateTime	_DATEEND = new DateTime(1900,1,1);
		#endregion
		
		#region Static Fields
		public int ObjectID = 3;
		public static string _Table = "profile";
		public static string _Key = "id_profile";
		/// <summary>
		/// Matches the 22 columns that process reads, indexes 0 to 21, and the 22 containers that
		/// getContainers builds; all three must change together when a column is added.
		/// </summary>
		public static int _ParamCount = 22;
		/// <summary>
		/// Static, so every OPROFILE and every caller share it; each insert overwrites it, and it
		/// should be read right after the insert it belongs to.
		/// </summary>
		public static int LastID;
		#endregion
		
		#region Public Constructor
		public OPROFILE(){
		}
		#endregion
		
		#region Properties
		public int ID_PROFILE{	get{ return _ID_PROFILE; 	}	set{ _ID_PROFILE = value;	 }	}
		public string TITLE_NAME{	get{ return _TITLE_NAME; 	}	set{ _TITLE_NAME = value;	 }	}
		public string PROFILE_NAME{	get{ return _PROFILE_NAME; 	}	set{ _PROFILE_NAME = value;	 }	}
		public string PROFILE_LASTNAME{	get{ return _PROFILE_LASTNAME; 	}	set{ _PROFILE_LASTNAME = value;	 }	}
		public string JOB_NAME{	get{ return _JOB_NAME; 	}	set{ _JOB_NAME = value;	 }	}
		public string JOB_DESCRIPTION{	get{ return _JOB_DESCRIPTION; 	}	set{ _JOB_DESCRIPTION = value;	 }	}
		public string DESCRIPTION{	get{ return _DESCRIPTION; 	}	set{ _DESCRIPTION = value;	 }	}
		public string CONTACT_NAME{	get{ return _CONTACT_NAME; 	}	set{ _CONTACT_NAME = value;	 }	}
		public string ADDRESS{	get{ return _ADDRESS; 	}	set{ _ADDRESS = value;	 }	}
		public string ADDRESS2{	get{ return _ADDRESS2; 	}	set{ _ADDRESS2 = value;	 }	}
		public int ID_CITY{	get{ return _ID_CITY; 	}	set{ _ID_CITY = value;	 }	}
		public int ID_STATE{	get{ return _ID_STATE; 	}	set{ _ID_STATE = value;	 }	}
		public int ID_COUNTRY{	get{ return _ID_COUNTRY; 	}	set{ _ID_COUNTRY = value;	 }	}
		public string SSN{	get{ return _SSN; 	}	set{ _SSN = value;	 }	}
		public string PERSONALID{	get{ return _PERSONALID; 	}	set{ _PERSONALID = value;	 }	}
		public int GENDER{	get{ return _GENDER; 	}	set{ _GENDER = value;	 }	}
		public string URLPAGE{	get{ return _URLPAGE; 	}	set{ _URLPAGE = value;	 }	}
		public string EMAIL{	get{ return _EMAIL; 	}	set{ _EMAIL = value;	 }	}
		public string BIRTH_PLACE{	get{ return _BIRTH_PLACE; 	}	set{ _BIRTH_PLACE = value;	 }	}
		public DateTime BIRTH{	get{ return _BIRTH; 	}	set{ _BIRTH = value;	 }	}
		public DateTime DATESTART{	get{ return _DATESTART; 	}	set{ _DATESTART = value;	 }	}
		public DateTime DATEEND{	get{ return _DATEEND; 	}	set{ _DATEEND = value;	 }	}
		#endregion
		
		#region Insert
		// Insert one row in database with object that doesn't is a instance 
		public static bool insert( OPROFILE obj){
			// A result of 0 is the only case treated as failure; any other value, for example 17,
			// is kept in LastID and the method returns true.
			LastID = Tools.insert( _Table, getContainers(obj));
			if( LastID == 0) return false;
			return true;
		}
		// Insert one row in database with objects own properties
		public bool insert() {	return insert( this ); }
		#endregion
		
		#region Select
		/// <summary>
		/// Passes both strings to Tools.select unchanged and returns its raw rows; when the count
		/// is zero a new empty list comes back instead.
		/// </summary>
		public static List<string[]> select( string elements, string attributes ){
			List<string[]> m = Tools.select( _Table, elements, attributes );
			if( m.Count != 0 )	return m;
			else	return new List<string[]>();
		}
		#endregion
		
		#region Delete
		public static bool delete( OPROFILE obj ){	return delete( obj.ID_PROFILE );	}
		public static bool delete( int index ){
			  // For index 5 the condition is "WHERE id_profile=5"; the result of Tools.delete is
			  // returned as it is.
			  return Tools.delete(_Table, String.Format("WHERE {0}={1}", _Key, index));
		}
		public bool delete(){	return delete( this );	}
		#endregion
		
		#region Update
		public static bool update( OPROFILE obj ){
			// The object's current ID_PROFILE picks the row, and all 22 containers are sent,
			// ID_PROFILE included, so every column is written from the object's fields.
			return Tools.update( _Table, getContainers(obj), String.Format("WHERE {0} = {1}",_Key,obj.ID_PROFILE));
		}
		public bool update(){ return update(this); }
		#endregion
		
		#region Getter
		public static OPROFILE getObjectByID(int id){
			// Returns the first object built from the matching rows, or null when none match.
			List<OPROFILE> m = process(Tools.select(_Table, String.Format("WHERE {0}={1}", _Key, id)));
			if( m.Count != 0 )	return m[0];
			else	return null;
		}
		/// <summary>
		/// The condition goes to Tools.select as written; with no rows, process returns an empty
		/// list because its loop never runs.
		/// </summary>
		public static List<OPROFILE> getObjects(string condition){
			List<OPROFILE> m = process(Tools.select(_Table, condition));
			return m;
		}
		#endregion
		
		#region Process
		/// <summary>
		/// Builds one OPROFILE per row, reading fields strictly by position, so row[0] must be the
		/// id and rows must hold at least 22 entries in table order.
		/// </summary>
		private static List<OPROFILE> process( List<string[]> list ){
			List<OPROFILE> r = new List<OPROFILE>();
			for( int c = 0; c < list.Count; c++){
				string[] row = list[c];
				OPROFILE obj = new OPROFILE();
				// Convert.ToInt32 on a null string gives 0, but text that is not a number throws
				// FormatException, and the whole call fails with it.
				obj.ID_PROFILE = Convert.ToInt32(row[0]);
				obj.TITLE_NAME = Convert.ToString(row[1]);
				obj.PROFILE_NAME = Convert.ToString(row[2]);
				obj.PROFILE_LASTNAME = Convert.ToString(row[3]);
				obj.JOB_NAME = Convert.ToString(row[4]);
				obj.JOB_DESCRIPTION = Convert.ToString(row[5]);
				obj.DESCRIPTION = Convert.ToString(row[6]);
				obj.CONTACT_NAME = Convert.ToString(row[7]);
				obj.ADDRESS = Convert.ToString(row[8]);
				obj.ADDRESS2 = Convert.ToString(row[9]);
				obj.ID_CITY = Convert.ToInt32(row[10]);
				obj.ID_STATE = Convert.ToInt32(row[11]);
				obj.ID_COUNTRY = Convert.ToInt32(row[12]);
				obj.SSN = Convert.ToString(row[13]);
				obj.PERSONALID = Convert.ToString(row[14]);
				obj.GENDER = Convert.ToInt32(row[15]);
				obj.URLPAGE = Convert.ToString(row[16]);
				obj.EMAIL = Convert.ToString(row[17]);
				obj.BIRTH_PLACE = Convert.ToString(row[18]);
				// Convert.ToDateTime parses with the current culture; a null string yields
				// DateTime.MinValue and unparsable text throws FormatException.
				obj.BIRTH = Convert.ToDateTime(row[19]);
				obj.DATESTART = Convert.ToDateTime(row[20]);
				obj.DATEEND = Convert.ToDateTime(row[21]);
				r.Add(obj);
			}
			return r;
		}
		#endregion
		
		#region Containers
		// This method generates all necessary containers to the insertion, update
		public static List<Container> getContainers(OPROFILE obj){
			// Containers are added in the same order process reads the columns; each carries a
			// TypeCode, the property value and the column name in upper case.
			List<Container> l = new List<Container>();
			l.Add( new Container(TypeCode.Int32, obj.ID_PROFILE, "ID_PROFILE"));
			l.Add( new Container(TypeCode.String, obj.TITLE_NAME, "TITLE_NAME"));
			l.Add( new Container(TypeCode.String, obj.PROFILE_NAME, "PROFILE_NAME"));
			l.Add( new Container(TypeCode.String, obj.PROFILE_LASTNAME, "PROFILE_LASTNAME"));
			l.Add( new Container(TypeCode.String, obj.JOB_NAME, "JOB_NAME"));
			l.Add( new Container(TypeCode.String, obj.JOB_DESCRIPTION, "JOB_DESCRIPTION"));
			l.Add( new Container(TypeCode.String, obj.DESCRIPTION, "DESCRIPTION"));
			l.Add( new Container(TypeCode.String, obj.CONTACT_NAME, "CONTACT_NAME"));
			l.Add( new Container(TypeCode.String, obj.ADDRESS, "ADDRESS"));
			l.Add( new Container(TypeCode.String, obj.ADDRESS2, "ADDRESS2"));
			l.Add( new Container(TypeCode.Int32, obj.ID_CITY, "ID_CITY"));
			l.Add( new Container(TypeCode.Int32, obj.ID_STATE, "ID_STATE"));
			l.Add( new Container(TypeCode.Int32, obj.ID_COUNTRY, "ID_COUNTRY"));
			l.Add( new Container(TypeCode.String, obj.SSN, "SSN"));
			l.Add( new Container(TypeCode.String, obj.PERSONALID, "PERSONALID"));
			l.Add( new Container(TypeCode.Int32, obj.GENDER, "GENDER"));
			l.Add( new Container(TypeCode.String, obj.URLPAGE, "URLPAGE"));
			l.Add( new Container(TypeCode.String, obj.EMAIL, "EMAIL"));
			l.Add( new Container(TypeCode.String, obj.BIRTH_PLACE, "BIRTH_PLACE"));
			// DateTime values are passed as DateTime, not text, so any formatting is left to
			// whatever consumes the containers.
			l.Add( new Container(TypeCode.DateTime, obj.BIRTH, "BIRTH"));
			l.Add( new Container(TypeCode.DateTime, obj.DATESTART, "DATESTART"));
			l.Add( new Container(TypeCode.DateTime, obj.DATEEND, "DATEEND"));
			return l;
		}
		#endregion
	}
}
#endregion
