/*
 * End-to-end tests against the database of the settings file. They cover start-up through Main,
 * log-in, the user list, App's name lookups and the Block control. An Operator thread answers
 * every dialog these calls open. xUnit builds a new instance for each test, so the constructor's
 * deletes run before every test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorvaDor.Admin;
using LorvaDor.Worker;
using SytaVio.Web.MySQL;
using Xunit;

namespace LorvaDor.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Inserts an active role named after the user, then a user in that role whose password is
        /// "secreto". OROL.LastID and OUSER.LastID are read straight after each insert. Returns the
        /// new user's key.
        /// </summary>
        private static int user(string name, string email, int active)
        {
            OROL rol = new OROL { ROL_NAME = "Rol de " + name, ACTIVE = 1 };
            rol.insert();
            new OUSER { ID_ROL = OROL.LastID, USER_NAME = name, USER_LASTNAME = "Ruiz", EMAIL = email, PASSWORD = "secreto", ACTIVE = active }.insert();
            return OUSER.LastID;
        }

        public AppTests()
        {
            // An empty condition leaves the DELETE with no WHERE, so every row goes. Users are
            // removed before the roles they refer to.
            Tools.delete("user", string.Empty);
            Tools.delete("rol", string.Empty);
        }

        [Fact]
        public void StartLogsInToTheMainWindowThatOpensBothScreens()
        {
            user("Ana", "ana@example.com", 1);
            App.DataPath = Path.Combine(Path.GetTempPath(), "LorvaDor.Tests", "start");
            // Deleting the folder first means the later assertion proves start-up created it.
            if (Directory.Exists(App.DataPath)) Directory.Delete(App.DataPath, true);
            // The expected order is: log in, open the user list and leave it with Back, open
            // finance and leave it with Cerrar, then close the main window so that Application.Run
            // returns.
            Operator op = new Operator(Operator.LogIn("ana@example.com", "secreto"), Operator.Click("Usuarios"), Operator.Click("Back"),
                Operator.Click("Finanzas"), Operator.Click("Cerrar"), Operator.Close("LorvaDor"));
            // Runs Main the way the program starts, and returns only once the main window has
            // closed.
            typeof(Program).Assembly.EntryPoint.Invoke(null, null);
            op.Done();
            Assert.True(Directory.Exists(App.DataPath));
            // The value comes from the test project's settings file through applySettings.
            Assert.Equal("ftp://127.0.0.1:2121/tests/", App.FtpRoot);
        }

        [Fact]
        public void LoginAsksAgainAfterAWrongPassword()
        {
            int id = user("Ana", "ana@example.com", 1);
            // A wrong password must bring the log-in dialog back rather than end the log-in, so
            // login returns true after the second try.
            Operator op = new Operator(Operator.LogIn("ana@example.com", "otra"), Operator.LogIn("ana@example.com", "secreto"));
            Assert.True(App.login());
            op.Done();
            Assert.Equal(id, App.CurrentUser.ID_USER);

            // The password is kept hashed from the first log-in on, and checked in its case.
            Assert.StartsWith("PBKDF2:", OUSER.getObjectByID(id).PASSWORD);
            op = new Operator(Operator.LogIn("ana@example.com", "SECRETO"), Operator.LogIn("ana@example.com", "secreto"));
            Assert.True(App.login());
            op.Done();
        }

        [Fact]
        public void LoginRefusesAnInactiveUserAndEndsOnCancel()
        {
            user("Luis", "luis@example.com", 0);
            // The refused log-in must show the dialog again. Cancelar then ends it, and the third
            // window, closed with OK, is a message box.
            Operator op = new Operator(Operator.LogIn("luis@example.com", "secreto"), Operator.Click("Cancelar"), Operator.Click("OK"));
            Assert.False(App.login());
            op.Done();
            // Messages holds one text per window answered, in order, so index 2 is that last
            // message box.
            Assert.Equal("no", op.Messages[2]);
        }
    
        [Fact]
        public void UserListShowsEveryUserAndFiltersByName()
        {
            user("Ana", "ana@example.com", 1);
            user("Luis", "luis@example.com", 0);
            using (UserList list = new UserList())
            {
                list.Show();
                DataGridView grid = (DataGridView)list.Controls["dataView"];
                // Rows follow insertion order. Cells 1 to 3 are full name, role name and state
                // text, and cell 0 is left out.
                Assert.Equal(new object[] { "Ana Ruiz", "Rol de Ana", "Activo" }, cells(grid.Rows[0]));
                Assert.Equal(new object[] { "Luis Ruiz", "Rol de Luis", "Inactivo" }, cells(grid.Rows[1]));

                // Mixed case still matches "Luis", so the filter ignores case.
                list.Controls["tSearch"].Text = "lUIS";
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal("Luis Ruiz", grid.Rows[0].Cells[1].Value);
                // Blank input counts as no filter and brings back both users.
                list.Controls["tSearch"].Text = "   ";
                Assert.Equal(2, grid.Rows.Count);

                ((Button)list.Controls["bClose"]).PerformClick();
                Assert.False(list.Visible);
            }
        }

        private static object[] cells(DataGridViewRow row)
        {
            return new object[] { row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value };
        }

        [Fact]
        public void AppNamesEventsFilesAndPhoneTypesLoadedOnce()
        {
            Assert.Equal("Noticia", App.getEventName(App.EventType.News));
            Assert.Equal("Aviso", App.getEventName(App.EventType.Notice));
            Assert.Equal("Evento", App.getEventName(App.EventType.Event));
            Assert.Equal(string.Empty, App.getEventName((App.EventType)9));
            Assert.Equal("Acuerdo", App.getMIMERAFileName(App.MIMERAFileType.Agreements));
            Assert.Equal("Sesión", App.getMIMERAFileName(App.MIMERAFileType.Sessions));
            Assert.Equal("Resolución", App.getMIMERAFileName(App.MIMERAFileType.Resolutions));
            Assert.Equal(string.Empty, App.getMIMERAFileName((App.MIMERAFileType)9));

            OPHONE_TYPE type = new OPHONE_TYPE { TYPE_NAME = "Oficina" };
            type.insert();
            // Clearing the cache forces the next lookup to read the table again.
            App.PhoneTypes = null;
            Assert.Equal("Oficina", App.getPhoneType(OPHONE_TYPE.LastID));
            OPHONE_TYPE.delete(OPHONE_TYPE.LastID);
            // The name still comes back after its row is deleted, which shows the types were
            // loaded once and then kept in memory.
            Assert.Equal("Oficina", App.getPhoneType(OPHONE_TYPE.LastID));
        }

        [Fact]
        public void BlockShowsItsTextGrowsWithItAndRaisesItsButtonsEvents()
        {
            using (Form form = new Form())
            {
                Block block = new Block(1, 2, "Estudios", "Primaria\r\nSecundaria\r\nUniversidad");
                // Three lines of 16 pixels each give a height of 48.
                Assert.Equal(3 * 16, block.Height);
                form.Controls.Add(block);
                form.Show();
                Assert.Equal("Estudios", block.Controls["lTitle"].Text);
                Assert.Equal("Primaria\r\nSecundaria\r\nUniversidad", block.Controls["tDescription"].Text);

                List<string> raised = new List<string>();
                block.OnDelete += b => raised.Add("delete " + b.ID);
                block.OnUpdate += b => raised.Add("update " + b.ID);
                block.OnPositionChange += (b, pos) => raised.Add("move " + pos);
                foreach (string name in new[] { "bDel", "bEdit", "bUp", "bDown" })
                    ((Button)block.Controls.Find(name, true)[0]).PerformClick();
                // Up reports a position change of -1 and Down reports +1.
                Assert.Equal(new[] { "delete 1", "update 1", "move -1", "move 1" }, raised);

                block.setReadOnly(true);
                Assert.False(block.Controls.Find("bDel", true)[0].Visible);
            }
        }
    }
}
