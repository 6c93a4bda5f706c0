/*
 * Runs each record class through a reflection-driven round trip: insert, read back by key, change
 * one column, refetch with a WHERE clause, delete, and confirm the row is gone. RoundTrip finds
 * the key and the CRUD methods by name, and AssertSameColumns compares every public property at
 * each stage. Parallelization is off for the whole assembly, so the tests use the database one at
 * a time. The last test checks the failure values Tools returns when the server rejects a table or
 * column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using SytaVio;
using SytaVio.Web.MySQL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorvaDor.Tests
{
    /// <summary>
    /// Each record class against MariaDB through its own insert, getObjectByID, update,
    /// getObjects and delete: every column set on insert must come back in its own property.
    /// </summary>
    public class RecordTests
    {
        /// <summary>
        /// A single fixed instant gives every date column a known value, and each changed date is
        /// derived from it so it differs from the inserted one.
        /// </summary>
        private static readonly DateTime When = new DateTime(2021, 3, 4, 5, 6, 7);

        /// <summary>
        /// T must expose a static _Key field, a key property named by that column upper-cased, a
        /// static LastID, static getObjectByID and getObjects, and parameterless insert, update and
        /// delete returning bool. The changed value must fit the property named by column.
        /// </summary>
        private static void RoundTrip<T>(T record, string column, object changed)
        {
            Type type = typeof(T);
            string keyColumn = (string)type.GetField("_Key").GetValue(null);
            // Upper-casing lets a key column spelled in any case find its property.
            PropertyInfo key = type.GetProperty(keyColumn.ToUpper());
            Assert.True((bool)type.GetMethod("insert", Type.EmptyTypes).Invoke(record, null));
            // The inserted record is given the generated key from LastID, so the key property is
            // compared along with every other column.
            key.SetValue(record, type.GetField("LastID").GetValue(null));
            // This array is the reflection argument list for both getObjectByID calls.
            object[] id = { key.GetValue(record) };

            object read = type.GetMethod("getObjectByID").Invoke(null, id);
            AssertSameColumns(record, read);

            // The change is made on the copy that was read, so the update and later comparisons
            // use the stored object.
            type.GetProperty(column).SetValue(read, changed);
            Assert.True((bool)type.GetMethod("update", Type.EmptyTypes).Invoke(read, null));
            // Concatenation yields "WHERE <keyColumn>=<id>", and Assert.Single requires exactly
            // one matching row.
            IList found = (IList)type.GetMethod("getObjects").Invoke(null, new object[] { "WHERE " + keyColumn + "=" + id[0] });
            Assert.Single(found);
            AssertSameColumns(read, found[0]);

            Assert.True((bool)type.GetMethod("delete", Type.EmptyTypes).Invoke(read, null));
            Assert.Null(type.GetMethod("getObjectByID").Invoke(null, id));
        }

        /// <summary>
        /// Properties come from expected's type and are read from actual with the same
        /// PropertyInfo, so actual must be that type or derived from it.
        /// </summary>
        private static void AssertSameColumns(object expected, object actual)
        {
            foreach (PropertyInfo p in expected.GetType().GetProperties())
                Assert.Equal(p.GetValue(expected), p.GetValue(actual));
        }

        [Fact]
        public void Block()
        {
            // The CRLF in the description checks that line breaks survive storage.
            RoundTrip(new OBLOCK { ID_WORKER = 2, ID_BLOCK_CATALOG = 3, BLOCK_INDEX = 4, BLOCK_NAME = "Perfil", BLOCK_DESCRIPTION = "Uno\r\nDos", ACTIVE = 1 }, "BLOCK_INDEX", 5);
        }

        [Fact]
        public void BlockCatalog()
        {
            RoundTrip(new OBLOCK_CATALOG { BLOCK_CATALOG_NAME = "Estudios", ACTIVE = 1 }, "BLOCK_CATALOG_NAME", "Cursos");
        }

        [Fact]
        public void File()
        {
            RoundTrip(new OFILE { FILE_TITLE = "t", FILE_NUMBER = "n", FILE_PREROGATIVES = "p", FILE_AUTHORITY = "a", FILE_AGREEMENT = "g", FILE_CONTENT = "c", FILE_VOTERS = "v", FILE_TYPE = 2, FILE_SUBTYPE = 3, FILE_PATH = "f.pdf", FILE_DATE = When, ACTIVE = 1 }, "FILE_DATE", When.AddDays(40));
        }

        [Fact]
        public void Finance()
        {
            RoundTrip(new OFINANCE { FINANCE_TYPE = 2, FILE_PATH = "a.pdf", DATE_FINANCE = When, ACTIVE = 1 }, "ACTIVE", 0);
        }

        [Fact]
        public void Newsletter()
        {
            RoundTrip(new ONEWSLETTER { EMAIL = "a@b.c", DATENEWSLETTER = When, ACTIVE = 1 }, "DATENEWSLETTER", When.AddHours(13));
        }

        [Fact]
        public void PhoneType()
        {
            // The accented replacement checks that non-ASCII text round-trips.
            RoundTrip(new OPHONE_TYPE { TYPE_NAME = "Casa" }, "TYPE_NAME", "Móvil");
        }

        [Fact]
        public void Profile()
        {
            RoundTrip(new OPROFILE { TITLE_NAME = "Lic.", PROFILE_NAME = "Ana", PROFILE_LASTNAME = "Ruiz", JOB_NAME = "j", JOB_DESCRIPTION = "jd", DESCRIPTION = "d", CONTACT_NAME = "c", ADDRESS = "a1", ADDRESS2 = "a2", ID_CITY = 2, ID_STATE = 3, ID_COUNTRY = 4, SSN = "s", PERSONALID = "p", GENDER = 5, URLPAGE = "u", EMAIL = "e", BIRTH_PLACE = "b", BIRTH = When, DATESTART = When.AddDays(1), DATEEND = When.AddDays(2) }, "DATEEND", When.AddYears(1));
        }

        [Fact]
        public void ProfilePhone()
        {
            RoundTrip(new OPROFILE_PHONE { ID_PROFILE = 2, PHONE = "555", ID_PHONE_TYPE = 3 }, "PHONE", "556");

            // An insert on another thread, as from another request, leaves this thread's LastID.
            Assert.True(new OPROFILE_PHONE { PHONE = "557" }.insert());
            // Captured right after this thread's own insert.
            int mine = OPROFILE_PHONE.LastID;
            Thread other = new Thread(() => new OPROFILE_PHONE { PHONE = "558" }.insert());
            other.Start();
            // Join makes sure the other insert has finished before the comparison.
            other.Join();
            Assert.Equal(mine, OPROFILE_PHONE.LastID);
        }

        [Fact]
        public void Rol()
        {
            RoundTrip(new OROL { ROL_NAME = "Admin", ACTIVE = 1 }, "ROL_NAME", "Editor");
        }

        [Fact]
        public void State()
        {
            RoundTrip(new OSTATE { STATE_NAME = "Jalisco", ID_COUNTRY = 2 }, "ID_COUNTRY", 3);
        }

        [Fact]
        public void User()
        {
            RoundTrip(new OUSER { ID_ROL = 2, UNIQUE = "u1", USER_NAME = "Ana", USER_LASTNAME = "Ruiz", EMAIL = "ana@x", PASSWORD = "pw", ACTIVE = 1 }, "UNIQUE", "u2");
        }

        [Fact]
        public void Worker()
        {
            RoundTrip(new OWORKER { ID_COMPANY = 2, ID_BRANCH = 3, ID_USER = 4, ID_PROFILE = 5, ID_PARENT_WORKER = 6, ID_WORKER_TYPE = 7, ACTIVE = 1 }, "ID_WORKER_TYPE", 8);
        }

        [Fact]
        public void ToolsGivesFailureValuesWhenTheServerRefuses()
        {
            // One column list from an empty OROL feeds every call; each call must return its
            // failure value rather than throw.
            List<Container> values = OROL.getContainers(new OROL());
            Assert.Equal(0, Tools.insert("no_such_table", values));
            Assert.False(Tools.update("rol", values, "WHERE no_such_column=1"));
            Assert.Empty(Tools.select("no_such_table", string.Empty));
            // This overload also takes a column name, which does not exist here.
            Assert.Empty(Tools.select("rol", "no_such_column", string.Empty));
            Assert.Empty(Tools.query("SELECT * FROM no_such_table"));
            Assert.False(Tools.delete("no_such_table", string.Empty));
        }
    }
}
