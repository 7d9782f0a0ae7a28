/*
 * Tests Form1 against the local MariaDB database dbTest through the user's unix socket login.
 * ShowForm1With empties tblPerson, inserts one row per given first name, then shows a new Form1
 * and returns its grid. One test checks that the grid lists the inserted names in order. The other
 * checks that the print button opens no report without a selection, and that with rows selected it
 * opens a report holding just those rows.
 */
namespace Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using MySqlConnector;
    using Telerik.WinControls.UI;
    using WindowsFormsApplication1;
    using Xunit;

    public class Form1Tests
    {
        private static RadGridView ShowForm1With(params string[] firstNames)
        {
            using (MySqlConnection connection = new MySqlConnection("Server=/run/mysqld/mysqld.sock;Database=dbTest;User ID=" + Environment.UserName))
            {
                connection.Open();
                new MySqlCommand("delete from tblPerson", connection).ExecuteNonQuery();
                for (int i = 0; i < firstNames.Length; i++)
                {
                    // Codes are the row indices 0, 1, 2 and all rows share the last name and
                    // phone, so the expected report lines differ only by code and first name.
                    MySqlCommand insert = new MySqlCommand("insert into tblPerson values (@code, @name, 'رضایی', '0912')", connection);
                    insert.Parameters.AddWithValue("@code", i.ToString());
                    insert.Parameters.AddWithValue("@name", firstNames[i]);
                    insert.ExecuteNonQuery();
                }
            }
            Form1 form = new Form1();
            form.Show();
            return (RadGridView)form.Controls["radGridView1"];
        }

        [Fact]
        public void StartListsEveryPerson()
        {
            RadGridView grid = ShowForm1With("علی", "مریم");
            Assert.Equal(new object[] { "علی", "مریم" }, Enumerable.Range(0, grid.RowCount).Select(i => grid.Rows[i].Cells[1].Value));
            grid.FindForm().Close();
        }

        [Fact]
        public void PrintShowsOnlySelectedRows()
        {
            RadGridView grid = ShowForm1With("علی", "مریم", "حسن");
            Button print = (Button)grid.FindForm().Controls["radButton5"];
            // Printing with no selection must add no window to Application.OpenForms.
            int openForms = Application.OpenForms.Count;
            grid.ClearSelection();
            print.PerformClick();
            Assert.Equal(openForms, Application.OpenForms.Count);
            grid.Rows[0].IsSelected = true;
            grid.Rows[2].IsSelected = true;
            print.PerformClick();
            Form report = Application.OpenForms[openForms];
            Assert.Equal(new[] { "0  علی  رضایی  0912", "2  حسن  رضایی  0912" }, ((TextBox)report.Controls[0]).Lines);
            report.Close();
            grid.FindForm().Close();
        }
    }
}
