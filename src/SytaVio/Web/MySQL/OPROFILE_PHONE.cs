using System;
using System.Collections.Generic;
using SytaVio;

namespace SytaVio.Web.MySQL
{
    /**
     * <summary>
     *	Description for OPROFILE_PHONE.
     * </summary>
     * <module>Databse</module>
     * <date> Date: 3/2/2010 5:07:52 AM. </date>
     */

    public class OPROFILE_PHONE
    {
        /*--------------------------------------------------------------------*/

        /** Table oprofile_phone. */
        public static string _Table = "profile_phone";
        /** Primary Key oprofile_phone. */
        public static string _Key = "id_profile_phone";
        /** Number of params oprofile_phone. */
        public static int _ParamCount = 4;

        /*--------------------------------------------------------------------*/

        /** Document type */ 
        public int ObjectID = 3;

		/// <summary>
		/// Field order matches column order: process reads data[0..3], and getContainers writes the
		/// same four in this order.
		/// </summary>
		private int _ID_PROFILE_PHONE;
		private int _ID_PROFILE;
		private string _PHONE;
		private int _ID_PHONE_TYPE;

        /*--------------------------------------------------------------------*/

		/** Constructor oprofile_phone. */
		public OPROFILE_PHONE()
		{
			_ID_PROFILE_PHONE = 0;
			_ID_PROFILE = 0;
			_PHONE = string.Empty;
			_ID_PHONE_TYPE = 0;
        }

        /*--------------------------------------------------------------------*/

        /** ID_PROFILE_PHONE (int). */
        public int ID_PROFILE_PHONE
		{
            get { return _ID_PROFILE_PHONE; }
            set { _ID_PROFILE_PHONE = value; }
		}

        /*--------------------------------------------------------------------*/

        /** ID_PROFILE (int). */
        public int ID_PROFILE
		{
            get { return _ID_PROFILE; }
            set { _ID_PROFILE = value; }
		}

        /*--------------------------------------------------------------------*/

        /** PHONE (string). */
        public string PHONE
		{
            get { return _PHONE; }
            set { _PHONE = value; }
		}

        /*--------------------------------------------------------------------*/

        /** ID_PHONE_TYPE (int). */
        public int ID_PHONE_TYPE
		{
            get { return _ID_PHONE_TYPE; }
            set { _ID_PHONE_TYPE = value; }
        }

        /*--------------------------------------------------------------------*/

        /** Stores the last ID inserted for this item, on each thread its own */
        [ThreadStatic]
        public static int LastID;

        /*--------------------------------------------------------------------*/

        /**
         * Insert this instance .
         * <param name="obj"> New data (OPROFILE_PHONE). </param>
         * <returns>Operation result (Boolean)</returns>
         */
        public static bool insert(OPROFILE_PHONE obj)
        {
            // LastID is per thread, so only the thread that ran this insert sees the new ID.
            // Another thread reads its own value, which is 0 until it inserts. 0 also means
            // failure.
            LastID = Tools.insert(_Table, getContainers(obj));

            if (LastID == 0)
                return false;
            else
                return true;
        }

        /**
         * Insert this instance .
         * <returns>Operation result (Boolean)</returns>
         */
        public bool insert()
        {
            return insert(this);
        }

        /*----------------------------------------------------------*/

        /*
		 * Select values given a elements and condition.
		 * <param name="elements"> Elements to select (string). </param>
         * <param name="attributes"> Attributes, for example where id like "whatever". (string). </param>
		 */
        public static List<string[]> select(string elements, string attributes)
        {
            List<string[]> list = Tools.select(_Table, elements, attributes);

            if (list.Count > 0)
                return list;
            else
                return new List<string[]>();
        }

        /*--------------------------------------------------------------------*/

        /**
         * Delete a instance.
         * <param name="obj"> Instance to delete (OPROFILE_PHONE). </param>
         * <returns>Operation result (Boolean)</returns>
         */
        public static bool delete(OPROFILE_PHONE obj)
        {
            // Deletes by ID_PROFILE_PHONE only; the other fields are ignored.
            return delete(obj.ID_PROFILE_PHONE);
        }

        /**
         * Delete a instance.
         * <param name="index"> Instance to delete (int). </param>
         * <returns>Operation result (Boolean)</returns>
         */
        public static bool delete(int index)
        {
            // The id is formatted as an int, so only a number reaches the WHERE clause.
            return Tools.delete(_Table, string.Format("WHERE id_profile_phone={0}", index));
        }
 
        /**
         * Delete a instance .
         * <returns>Operation result (Boolean)</returns>
         */
        public bool delete()
        {
            return delete(this);
        }

        /*--------------------------------------------------------------------*/

        /**
		 * Update a instance.
         * <param name="ob"> Data to update (OPROFILE_PHONE). </param>
         * <returns>Operation result (Boolean)</returns>
		 */
		public static bool update(OPROFILE_PHONE obj)
		{
            // All four columns are written, ID_PROFILE_PHONE included, to the row whose key equals
            // the instance's current ID_PROFILE_PHONE.
            return Tools.update(_Table, getContainers(obj), string.Format("WHERE {0} = {1}", _Key, obj.ID_PROFILE_PHONE));
        }

        /**
		 * Update the current instance (this).
         * <returns>Operation result (Boolean)</returns>
		 */
		public bool update()
		{
			return update(this);
        }

        /*--------------------------------------------------------------------*/

        /**
         * Return a instance with your ID.
         * <param name="obj"> ID_PROFILE_PHONE (Integer). </param>
         * <returns>Specific instance (OPROFILE_PHONE)</returns>
         */
        public static OPROFILE_PHONE getObjectByID(int id)
        {
            // Only the first matching row is returned; no match gives null.
            List<OPROFILE_PHONE> list = process(Tools.select(_Table, string.Format("WHERE {0}={1}", _Key, id)));

            if (list.Count > 0)
                return list[0];
            else
                return null;
        }

        /*--------------------------------------------------------------------*/

        /**
         * Return a list of instance with the specific condition.
         * <param name="condition"> Specific condition (String). </param>
         * <returns>list of elements of type OPROFILE_PHONE</returns>
         */
        public static List<OPROFILE_PHONE> getObjects(string condition)
        {
            // The condition is appended as given and carries its own WHERE, as in "WHERE
            // id_profile=8".
            List<OPROFILE_PHONE> list = process(Tools.select(_Table, condition));

            return list;
        }

        /*--------------------------------------------------------------------*/

        /**
		 * Convert a list array to a list of instance.
		 * <param name="ob"> list string (List<string[]>). </param>
         * <returns>list of elements of type OPROFILE_PHONE</returns>
		 */
		private static List<OPROFILE_PHONE> process(List<string[]> list)
		{
			List<OPROFILE_PHONE> items = new List<OPROFILE_PHONE>();

			// Each row must hold _ParamCount (4) values in column order; a shorter row throws
			// IndexOutOfRangeException. Convert.ToInt32 turns null into 0 and throws
			// FormatException on non-numeric text, while Convert.ToString keeps null as null.
			for(int i = 0; i < list.Count;i++)
			{
				string[] data = list[i];
                OPROFILE_PHONE obj = new OPROFILE_PHONE();

                obj.ID_PROFILE_PHONE = Convert.ToInt32(data[0]);
                obj.ID_PROFILE = Convert.ToInt32(data[1]);
                obj.PHONE = Convert.ToString(data[2]);
                obj.ID_PHONE_TYPE = Convert.ToInt32(data[3]);
   
				items.Add(obj);
			}
			return items;
		}

        /*--------------------------------------------------------------------*/

        /**
		 * Return a Container list of instance.
		 * <param name="ob"> data (OPROFILE_PHONE). </param>
         * <returns>Container list (List<Containers>).</returns>
		 */
		public static List<Container> getContainers(OPROFILE_PHONE obj)
		{
			List<Container> c = new List<Container>();

			// Names must match the table's columns. The order mirrors process, and
			// ID_PROFILE_PHONE is sent even on insert.
			c.Add(new Container (TypeCode.Int32, obj.ID_PROFILE_PHONE, "ID_PROFILE_PHONE"));
			c.Add(new Container (TypeCode.Int32, obj.ID_PROFILE, "ID_PROFILE"));
			c.Add(new Container (TypeCode.String, obj.PHONE, "PHONE"));
			c.Add(new Container (TypeCode.Int32, obj.ID_PHONE_TYPE, "ID_PHONE_TYPE"));
            return c;
        }

        /*--------------------------------------------------------------------*/
    }
}
