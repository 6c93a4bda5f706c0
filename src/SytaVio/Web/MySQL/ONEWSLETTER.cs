/*
 * Maps rows of the newsletter table to ONEWSLETTER objects and back, and hands every database call
 * to Tools. Writes go through getContainers, which packs the four properties into typed, named
 * Container entries for Tools.insert and Tools.update. Reads go through Tools.select, and process
 * turns its string-array rows into objects by column position. The instance insert, update and
 * delete pass this to their static forms, and the static LastID is shared by all instances.
 */
using System;
using System.Collections.Generic;
using SytaVio;

namespace SytaVio.Web.MySQL
{
    public class ONEWSLETTER
    {

        // constantes de la entidad
        public static String _Table = "newsletter";
        public static String _Key = "id_newsletter";
        /// <summary>
        /// Equals the number of Container entries getContainers builds and the number of columns
        /// process reads, so all three must change together.
        /// </summary>
        public static int _ParamCount = 4;

        // varaibles private

        private int _ID_NEWSLETTER;
        private String _EMAIL;
        private DateTime _DATENEWSLETTER;
        private int _ACTIVE;

        // variable publica
        public static int LastID;
       public int ObjectID = 3; //OBJECTID FOR CONTROLLER


        // Contructor

        public ONEWSLETTER()
      {

        _ID_NEWSLETTER = 0;
        _EMAIL = String.Empty;
        // A fresh object has ID 0 and uses 1900-01-01 rather than DateTime.MinValue as its unset
        // date.
        _DATENEWSLETTER = new DateTime(1900, 1, 1);
        _ACTIVE = 0;


      } //constructor

        // Propiedades

        /// <summary>INT</summary>
        public int ID_NEWSLETTER
        {
         get { return _ID_NEWSLETTER; }
         set { _ID_NEWSLETTER = value; }
        }
        /// <summary>VARCHAR</summary>
        public String EMAIL
        {
         get { return _EMAIL; }
         set { _EMAIL = value; }
        }
        /// <summary>DATETIME</summary>
        public DateTime DATENEWSLETTER
        {
         get { return _DATENEWSLETTER; }
         set { _DATENEWSLETTER = value; }
        }
        /// <summary>INT</summary>
        public int ACTIVE
        {
         get { return _ACTIVE; }
         set { _ACTIVE = value; }
        }

        // metodos public
   
    public static Boolean insert(ONEWSLETTER obj)
    {

        // A result of 0 counts as failure, and any other value counts as success; either way the
        // value stays in LastID until the next insert.
        LastID = Tools.insert(_Table, getContainers(obj));
        if (LastID == 0)
          return false;
        else
          return true;

    } //insert

    public Boolean insert()
    {
        return insert(this);
    }

    public static List<String[]> select(String elements, String attributes)
    {

        // elements and attributes reach Tools.select unchanged, and an empty result is replaced by
        // a new empty list.
        List<String[]> list = Tools.select(_Table, elements, attributes);
        if (list.Count != 0)
            return list;
        else
            return new List<String[]>();

    } //select


    public static Boolean delete(ONEWSLETTER obj)
    {

        return delete(obj.ID_NEWSLETTER);

    } //delete

    public static Boolean delete(Int32 index)
    {

        // The key column is spelled out here instead of taken from _Key, so renaming it means
        // changing both; for index 5 the filter is WHERE id_newsletter=5.
        return Tools.delete(_Table, String.Format("WHERE id_newsletter={0}", index));

    } //delete

    public Boolean delete()
    {
        return delete(this);
    }

    public static Boolean update(ONEWSLETTER obj)
    {

        // getContainers includes ID_NEWSLETTER, so the key column is written too, with the same
        // value the filter matches, e.g. WHERE id_newsletter = 12.
        return Tools.update(_Table, getContainers(obj), String.Format("WHERE {0} = {1}", _Key, obj.ID_NEWSLETTER));

    } //update

    public Boolean update()
    {
        return update(this);
    }

    public static ONEWSLETTER getObjectByID(Int32 id)
    {

        // Only the first matching row is returned, and null means no row matched.
        List<ONEWSLETTER> list = process(Tools.select(_Table, String.Format("WHERE {0}={1}", _Key, id)));
        if (list.Count != 0)
            return list[0];
        else
            return null;

    } //getObjectByID

    public static List<ONEWSLETTER> getObjects(String condition)
    {

        // condition reaches Tools.select unchanged, so it must take the same WHERE form the other
        // methods build.
        List<ONEWSLETTER> list = process(Tools.select(_Table, condition));

        return list;

    } //getObjects

    #region "Metodos private"

    private static List<ONEWSLETTER> process(List<String[]> list)
    {

        List<ONEWSLETTER> listReturn = new List<ONEWSLETTER>();
        for (int i = 0; i < list.Count; i++)
        {
            String[] row = list[i];

            ONEWSLETTER obj = new ONEWSLETTER();

            // Columns are read by position, so each row must hold id, email, date and active in
            // this order; a value Convert cannot parse throws and no list is returned.
            obj.ID_NEWSLETTER = Convert.ToInt32(row[0]);
            obj.EMAIL = Convert.ToString(row[1]);
            obj.DATENEWSLETTER = Convert.ToDateTime(row[2]);
            obj.ACTIVE = Convert.ToInt32(row[3]);

            listReturn.Add(obj);

        }

        return listReturn;

    } //process

    public static List<Container> getContainers(ONEWSLETTER obj)
    {

        List<Container> list = new List<Container>();

        list.Add(new Container(TypeCode.Int32, obj.ID_NEWSLETTER, "ID_NEWSLETTER"));
        list.Add(new Container(TypeCode.String, obj.EMAIL, "EMAIL"));
        list.Add(new Container(TypeCode.DateTime, obj.DATENEWSLETTER, "DATENEWSLETTER"));
        list.Add(new Container(TypeCode.Int32, obj.ACTIVE, "ACTIVE"));

        return list;

    } //getContainers

    #endregion
    }
}
