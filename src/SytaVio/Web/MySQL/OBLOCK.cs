using System;
using System.Collections.Generic;
using SytaVio;

namespace SytaVio.Web.MySQL
{
    /**
     * <summary>
     *	Description for OBLOCK.
     * </summary>
     * <module>Databse</module>
     * <date> Date: 3/29/2010 8:10:28 PM. </date>
     */

    public class OBLOCK
    {
        /*--------------------------------------------------------------------*/

        /** Table oblock. */
        public static string _Table = "block";
        /** Primary Key oblock. */
        public static string _Key = "id_block";
        /** Number of params oblock. */
        public static int _ParamCount = 7;

        /*--------------------------------------------------------------------*/

        /** Document type */ 
        public int ObjectID = 3;

		/// <summary>
		/// Field order matches column order: process reads data[0..6], and getContainers writes the
		/// same seven in this order.
		/// </summary>
		private int _ID_BLOCK;
		private int _ID_WORKER;
		private int _ID_BLOCK_CATALOG;
		private int _BLOCK_INDEX;
		private string _BLOCK_NAME;
		private string _BLOCK_DESCRIPTION;
		private int _ACTIVE;

        /*--------------------------------------------------------------------*/

		/** Constructor oblock. */
		public OBLOCK()
		{
			_ID_BLOCK = 0;
			_ID_WORKER = 0;
			_ID_BLOCK_CATALOG = 0;
			_BLOCK_INDEX = 0;
			_BLOCK_NAME = string.Empty;
			_BLOCK_DESCRIPTION = string.Empty;
			_ACTIVE = 0;
        }

        /*--------------------------------------------------------------------*/

        /** ID_BLOCK (int). */
        public int ID_BLOCK
		{
            get { return _ID_BLOCK; }
            set { _ID_BLOCK = value; }
		}

        /*--------------------------------------------------------------------*/

        /** ID_WORKER (int). */
        public int ID_WORKER
		{
            get { return _ID_WORKER; }
            set { _ID_WORKER = value; }
		}

        /*--------------------------------------------------------------------*/

        /** ID_BLOCK_CATALOG (int). */
        public int ID_BLOCK_CATALOG
		{
            get { return _ID_BLOCK_CATALOG; }
            set { _ID_BLOCK_CATALOG = value; }
		}

        /*--------------------------------------------------------------------*/

        /** BLOCK_INDEX (int). */
        public int BLOCK_INDEX
		{
            get { return _BLOCK_INDEX; }
            set { _BLOCK_INDEX = value; }
		}

        /*--------------------------------------------------------------------*/

        /** BLOCK_NAME (string). */
        public string BLOCK_NAME
		{
            get { return _BLOCK_NAME; }
            set { _BLOCK_NAME = value; }
		}

        /*--------------------------------------------------------------------*/

        /** BLOCK_DESCRIPTION (string). */
        public string BLOCK_DESCRIPTION
		{
            get { return _BLOCK_DESCRIPTION; }
            set { _BLOCK_DESCRIPTION = value; }
		}

        /*--------------------------------------------------------------------*/

        /** ACTIVE (int). */
        public int ACTIVE
		{
            get { return _ACTIVE; }
            set { _ACTIVE = value; }
        }

        /*--------------------------------------------------------------------*/

        /** Stores the last ID inserted for this item */
        public static int LastID;

        /*--------------------------------------------------------------------*/

        /**
         * Insert this instance .
         * <param name="obj"> New data (OBLOCK). </param>
         * <returns>Operation result (Boolean)</returns>
         */
        public static bool insert(OBLOCK obj)
        {
            // LastID is shared by all threads and overwritten by each insert. 0 is taken as
            // failure, so read it right after the call.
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
            // An empty result comes back as a new empty list.
            List<string[]> list = Tools.select(_Table, elements, attributes);

            if (list.Count > 0)
                return list;
            else
                return new List<string[]>();
        }

        /*--------------------------------------------------------------------*/

        /**
         * Delete a instance.
         * <param name="obj"> Instance to delete (OBLOCK). </param>
         * <returns>Operation result (Boolean)</returns>
         */
        public static bool delete(OBLOCK obj)
        {
            // Deletes by ID_BLOCK only; the other fields are ignored.
            return delete(obj.ID_BLOCK);
        }

        /**
         * Delete a instance.
         * <param name="index"> Instance to delete (int). </param>
         * <returns>Operation result (Boolean)</returns>
         */
        public static bool delete(int index)
        {
            // The id is formatted as an int, so only a number reaches the WHERE clause.
            return Tools.delete(_Table, string.Format("WHERE id_block={0}", index));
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
         * <param name="ob"> Data to update (OBLOCK). </param>
         * <returns>Operation result (Boolean)</returns>
		 */
		public static bool update(OBLOCK obj)
		{
            // All seven columns are written, ID_BLOCK included, to the row whose key equals the
            // instance's current ID_BLOCK.
            return Tools.update(_Table, getContainers(obj), string.Format("WHERE {0} = {1}", _Key, obj.ID_BLOCK));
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
         * <param name="obj"> ID_BLOCK (Integer). </param>
         * <returns>Specific instance (OBLOCK)</returns>
         */
        public static OBLOCK getObjectByID(int id)
        {
            // Only the first matching row is returned; no match gives null.
            List<OBLOCK> list = process(Tools.select(_Table, string.Format("WHERE {0}={1}", _Key, id)));

            if (list.Count > 0)
                return list[0];
            else
                return null;
        }

        /*--------------------------------------------------------------------*/

        /**
         * Return a list of instance with the specific condition.
         * <param name="condition"> Specific condition (String). </param>
         * <returns>list of elements of type OBLOCK</returns>
         */
        public static List<OBLOCK> getObjects(string condition)
        {
            // The condition is appended as given and carries its own WHERE, as in "WHERE
            // id_worker=5". The key lookups here use the same form.
            List<OBLOCK> list = process(Tools.select(_Table, condition));

            return list;
        }

        /*--------------------------------------------------------------------*/

        /**
		 * Convert a list array to a list of instance.
		 * <param name="ob"> list string (List<string[]>). </param>
         * <returns>list of elements of type OBLOCK</returns>
		 */
		private static List<OBLOCK> process(List<string[]> list)
		{
			List<OBLOCK> items = new List<OBLOCK>();

			// Each row must hold _ParamCount (7) values in column order; a shorter row throws
			// IndexOutOfRangeException. Convert.ToInt32 turns null into 0 and throws
			// FormatException on non-numeric text, while Convert.ToString keeps null as null.
			for(int i = 0; i < list.Count;i++)
			{
				string[] data = list[i];
                OBLOCK obj = new OBLOCK();

                obj.ID_BLOCK = Convert.ToInt32(data[0]);
                obj.ID_WORKER = Convert.ToInt32(data[1]);
                obj.ID_BLOCK_CATALOG = Convert.ToInt32(data[2]);
                obj.BLOCK_INDEX = Convert.ToInt32(data[3]);
                obj.BLOCK_NAME = Convert.ToString(data[4]);
                obj.BLOCK_DESCRIPTION = Convert.ToString(data[5]);
                obj.ACTIVE = Convert.ToInt32(data[6]);
   
				items.Add(obj);
			}
			return items;
		}

        /*--------------------------------------------------------------------*/

        /**
		 * Return a Container list of instance.
		 * <param name="ob"> data (OBLOCK). </param>
         * <returns>Container list (List<Containers>).</returns>
		 */
		public static List<Container> getContainers(OBLOCK obj)
		{
			List<Container> c = new List<Container>();

			// Names must match the table's columns. The order mirrors process, and ID_BLOCK is
			// sent even on insert.
			c.Add(new Container (TypeCode.Int32, obj.ID_BLOCK, "ID_BLOCK"));
			c.Add(new Container (TypeCode.Int32, obj.ID_WORKER, "ID_WORKER"));
			c.Add(new Container (TypeCode.Int32, obj.ID_BLOCK_CATALOG, "ID_BLOCK_CATALOG"));
			c.Add(new Container (TypeCode.Int32, obj.BLOCK_INDEX, "BLOCK_INDEX"));
			c.Add(new Container (TypeCode.String, obj.BLOCK_NAME, "BLOCK_NAME"));
			c.Add(new Container (TypeCode.String, obj.BLOCK_DESCRIPTION, "BLOCK_DESCRIPTION"));
			c.Add(new Container (TypeCode.Int32, obj.ACTIVE, "ACTIVE"));
            return c;
        }

        /*--------------------------------------------------------------------*/
    }
}
