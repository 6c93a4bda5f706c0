/*
 * Tests for the finance documents screen. Each test starts from an empty finance table, the
 * settings as Program applies them, and a new FinanceList shown without a dialog. A temporary text
 * file is what the operator picks in file dialogs, so stored copies can be compared with it byte
 * for byte. Dispose closes the screen after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using LorvaDor.Finance;
using SytaVio.Web.MySQL;
using Xunit;

namespace LorvaDor.Tests
{
    /// <summary>
    /// The finance documents screen, started as the program starts it, against MariaDB and the
    /// FTP server of the settings.
    /// </summary>
    public class FinanceTests : IDisposable
    {
        private readonly FinanceList screen;
        private readonly DataGridView grid;
        private readonly string file = Path.Combine(Path.GetTempPath(), "LorvaDor.Tests", "balance.txt");

        public FinanceTests()
        {
            App.DataPath = Path.Combine(Path.GetTempPath(), "LorvaDor.Tests", "data");
            Program.applySettings();
            // A new Guid in the content makes each run's bytes differ, so a copy left on the
            // server by an earlier run cannot pass the comparison.
            File.WriteAllText(file, "Balance " + Guid.NewGuid());
            Tools.delete("finance", string.Empty);
            screen = new FinanceList();
            screen.Show();
            grid = (DataGridView)screen.Controls["dataView"];
        }

        public void Dispose()
        {
            screen.Dispose();
        }

        private void choose(string combo, string text)
        {
            ComboBox box = (ComboBox)screen.Controls[combo];
            // FindStringExact returns -1 for text not in the list, and that index clears the
            // selection.
            box.SelectedIndex = box.FindStringExact(text);
        }

        private void click(string button)
        {
            ((Button)screen.Controls[button]).PerformClick();
        }

        private static int document(int type, DateTime date, int active)
        {
            // FILE_PATH is only filler here; listing and modifying never open the file.
            new OFINANCE { FINANCE_TYPE = type, FILE_PATH = "a.pdf", DATE_FINANCE = date, ACTIVE = active }.insert();
            return OFINANCE.LastID;
        }

        private List<object[]> rows()
        {
            // Each row is taken as id, date and state text.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value }).ToList();
        }

        [Fact]
        public void ListsTheChosenTypesDocumentsOfTheChosenYear()
        {
            // The year's filter is BETWEEN 2019-01-01 00:00:00 AND 2019-12-31 23:59:59. Both of
            // these seconds are inside, while 2018-12-31 23:59:59 and 2020-01-01 00:00:00 fall
            // outside, and type 3 is left out by its type.
            DateTime first = new DateTime(2019, 1, 1), last = new DateTime(2019, 12, 31, 23, 59, 59);
            int active = document(2, first, 1), inactive = document(2, last, 0);
            document(2, first.AddSeconds(-1), 1);
            document(2, last.AddSeconds(1), 1);
            document(3, first, 1);
            // The one answer, No, goes to the question that choosing Auditoria raises.
            Operator op = new Operator(Operator.Click("No"));

            choose("cYear", "2019");
            choose("cDocType", "Balance General");
            Assert.Equal(new[] { new object[] { active, first, "Activo" }, new object[] { inactive, last, "Inactivo" } }, rows());

            // The separator is not a document, so the combo is expected to fall back to its prompt
            // text.
            choose("cDocType", "------------------------------");
            Assert.Equal("Seleccione un documento...", screen.Controls["cDocType"].Text);

            choose("cDocType", "Auditoria");
            op.Done();
            Assert.Equal("No hay un archivo asignado. ¿Quiere asignarlo ahora?", op.Messages[0]);
            // After No, the grid stays empty because no Auditoria document was stored.
            Assert.Empty(rows());
        }

        [Fact]
        public void AddingCopiesUploadsAndThenStoresEachDocumentUnderANewName()
        {
            // Three windows are expected in turn: one answered Yes and two file dialogs, each
            // given the same file. The test then expects two stored documents.
            Operator op = new Operator(Operator.Click("Yes"), Operator.Open(file), Operator.Open(file));
            choose("cDocType", "Remuneraciones");
            click("bAdd");
            op.Done();

            // The test takes type 6 to be Remuneraciones.
            List<OFINANCE> stored = OFINANCE.getObjects("WHERE finance_type=6 AND active=1");
            Assert.Equal(2, stored.Count);
            // Each copy gets a fresh name from genUniqueName, so the two paths differ while
            // keeping the .txt extension.
            Assert.NotEqual(stored[0].FILE_PATH, stored[1].FILE_PATH);
            Assert.Equal(2, grid.Rows.Count);
            foreach (OFINANCE doc in stored)
            {
                Assert.EndsWith(".txt", doc.FILE_PATH);
                Assert.InRange(doc.DATE_FINANCE, DateTime.Now.AddMinutes(-1), DateTime.Now);
                // Both the copy under DataPath and the one downloaded from FtpRoot must match the
                // chosen file.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(App.DataPath, doc.FILE_PATH)));
                using (WebClient ftp = new WebClient { Credentials = new NetworkCredential(App.FtpUser, App.FtpPassword) })
                    Assert.Equal(File.ReadAllBytes(file), ftp.DownloadData(App.FtpRoot + doc.FILE_PATH));
            }
        }

        [Fact]
        public void AFailedUploadShowsTheErrorAndStoresNothing()
        {
            // Nothing listens on port 1, so the upload throws.
            App.FtpRoot = "ftp://127.0.0.1:1/";
            Operator op = new Operator(Operator.Click("No"), Operator.Open(file), Operator.Click("OK"));
            choose("cDocType", "Auditoria");
            click("bAdd");
            op.Done();

            // The third window answered, the one closed with OK, carries the error text.
            Assert.Equal("Hubo un problema al tratar de guardar el archivo, asegurese de tener conexión a internet.", op.Messages[2]);
            Assert.Empty(OFINANCE.getObjects(string.Empty));
            click("bClose");
            Assert.False(screen.Visible);
        }

        [Fact]
        public void ModifyFlipsTheSelectedDocumentBetweenActiveAndInactive()
        {
            // The second document is inserted last and is expected in row 1, so the first one
            // shows whether the change touched only the selected row.
            int other = document(7, DateTime.Now, 1), id = document(7, DateTime.Now, 1);
            Operator op = new Operator(Operator.Click("Yes"), Operator.Click("Yes"));
            choose("cDocType", "Magistrados");
            // The selected row decides which record bModify changes.
            grid.Rows[1].Selected = true;
            // Each press asks for confirmation, and the two Yes steps answer the two presses.
            click("bModify");
            Assert.Equal(new object[] { "Activo", "Inactivo" }, new[] { grid.Rows[0].Cells[2].Value, grid.Rows[1].Cells[2].Value });
            Assert.Equal(0, OFINANCE.getObjectByID(id).ACTIVE);

            grid.Rows[1].Selected = true;
            click("bModify");
            op.Done();
            Assert.Equal("Activo", grid.Rows[1].Cells[2].Value);
            Assert.Equal(1, OFINANCE.getObjectByID(id).ACTIVE);
            Assert.Equal(1, OFINANCE.getObjectByID(other).ACTIVE);
            Assert.Equal("¿Está seguro de cambiar el estado de publicación al archivo seleccionado?", op.Messages[0]);
        }
    }
}
