/*
 * Maps rows of the phone_type table, each an ID and a type name, to OPHONE_TYPE objects and back,
 * and hands every database call to Tools. getContainers packs both properties as typed Container
 * entries for insert and update, while process turns the string-array rows from Tools.select into
 * objects by column position. The instance insert, update and delete pass this to their static
 * forms, and the static LastID is shared by all instances.
 */
using System;
using System.Collections.Generic;
using SytaVio;

namespace SytaVio.Web.MySQL
{
    public class OPHONE_TYPE
    {

        // constantes de la entidad
        public static String _Table = "phone_type";
        public static String _Key = "id_phone_type";
        /// <summary>
        /// Matches the two Container entries getContainers builds and the two columns process
        /// reads.
        /// </summary>
        public static int _ParamCount = 2;

        // varaibles private

        private int _ID_PHONE_TYPE;
        private String _TYPE_NAME;

        // variable publica
        public static int LastID;
       public int ObjectID = 3; //OBJECTID FOR CONTROLLER


        // Contructor

        public OPHONE_TYPE()
      {

        _ID_PHONE_TYPE = 0;
        // An unset object has ID 0, and update and delete would use that 0 as their key filter.
        _TYPE_NAME = String.Empty;


      } //constructor

        // Propiedades

        /// <summary>INT</summary>
        public int ID_PHONE_TYPE
        {
         get { return _ID_PHONE_TYPE; }
         set { _ID_PHONE_TYPE = value; }
        }
        /// <summary>VARCHAR</summary>
        public String TYPE_NAME
        {
         get { return _TYPE_NAME; }
         set { _TYPE_NAME = value; }
        }

        // metodos public
   
    public static Boolean insert(OPHONE_TYPE obj)
    {

        // Any nonzero value from Tools.insert counts as success and stays in LastID until the next
        // OPHONE_TYPE insert.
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

        // An empty result from Tools.select is replaced by a new empty list.
        List<String[]> list = Tools.select(_Table, elements, attributes);
        if (list.Count != 0)
            return list;
        else
            return new List<String[]>();

    } //select


    public static Boolean delete(OPHONE_TYPE obj)
    {

        return delete(obj.ID_PHONE_TYPE);

    } //delete

    public static Boolean delete(Int32 index)
    {

        // Uses the literal column name instead of _Key; for index 2 the filter is WHERE
        // id_phone_type=2.
        return Tools.delete(_Table, String.Format("WHERE id_phone_type={0}", index));

    } //delete

    public Boolean delete()
    {
        return delete(this);
    }

    public static Boolean update(OPHONE_TYPE obj)
    {

        // The ID is written back through its container and also used in the filter, e.g. WHERE
        // id_phone_type = 4.
        return Tools.update(_Table, getContainers(obj), String.Format("WHERE {0} = {1}", _Key, obj.ID_PHONE_TYPE));

    } //update

    public Boolean update()
    {
        return update(this);
    }

    public static OPHONE_TYPE getObjectByID(Int32 id)
    {

        // Returns only the first row read, or null when none matched.
        List<OPHONE_TYPE> list = process(Tools.select(_Table, String.Format("WHERE {0}={1}", _Key, id)));
        if (list.Count != 0)
            return list[0];
        else
            return null;

    } //getObjectByID

    public static List<OPHONE_TYPE> getObjects(String condition)
    {

        List<OPHONE_TYPE> list = process(Tools.select(_Table, condition));

        return list;

    } //getObjects

    #region "Metodos private"

    private static List<OPHONE_TYPE> process(List<String[]> list)
    {

        List<OPHONE_TYPE> listReturn = new List<OPHONE_TYPE>();
        for (int i = 0; i < list.Count; i++)
        {
            String[] row = list[i];

            OPHONE_TYPE obj = new OPHONE_TYPE();

            // Columns are taken by position: index 0 must be the ID and index 1 the name, and a
            // non-numeric ID makes Convert.ToInt32 throw.
            obj.ID_PHONE_TYPE = Convert.ToInt32(row[0]);
            obj.TYPE_NAME = Convert.ToString(row[1]);

            listReturn.Add(obj);

        }

        return listReturn;

    } //process

    public static List<Container> getContainers(OPHONE_TYPE obj)
    {

        List<Container> list = new List<Container>();

        list.Add(new Container(TypeCode.Int32, obj.ID_PHONE_TYPE, "ID_PHONE_TYPE"));
        list.Add(new Container(TypeCode.String, obj.TYPE_NAME, "TYPE_NAME"));

        return list;

    } //getContainers

    #endregion
    }
}
