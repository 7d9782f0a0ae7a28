/*
 * Shows rows of a database table in a Telerik grid and prints the selected rows through a
 * Stimulsoft report. On load, the form adds four text columns bound to Code, FirstName, LastName
 * and Mobile, then binds the grid to a DataTable filled from tblPerson. The print button copies
 * the first four cells of each selected grid row into a new DataTable with the same field names.
 * If at least one row was copied, it loads Report.mrt from the startup folder, registers the table
 * as Person and shows the report.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using System.Data.SqlClient;
    using System.Data;

    public class Form1 : Form
    {
        private RadGridView radGridView1;
        private RadButton radButton5;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            this.InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // These columns are added before DataSource is set, and their FieldName values name
            // the query's columns, so the grid fills them by name.
            this.radGridView1.Columns.Add(new GridViewTextBoxColumn { 
                Name = "Col2",
                HeaderText = "کد",
                FieldName = "Code"
            });
            this.radGridView1.Columns.Add(new GridViewTextBoxColumn { 
                Name = "Col3",
                HeaderText = "نام",
                FieldName = "FirstName"
            });
            this.radGridView1.Columns.Add(new GridViewTextBoxColumn { 
                Name = "Col4",
                HeaderText = "نام خانوادگی",
                FieldName = "LastName"
            });
            this.radGridView1.Columns.Add(new GridViewTextBoxColumn { 
                Name = "Col5",
                HeaderText = "موبایل",
                FieldName = "Mobile"
            });
            SqlConnection connection = new SqlConnection {
                ConnectionString = "Data Source=.;Initial Catalog=dbTest;Integrated Security=True"
            };
            SqlCommand selectCommand = new SqlCommand("select * from tblPerson", connection);
            SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
            DataTable dataTable = new DataTable();
            // Fill opens the connection for the read when it is closed.
            adapter.Fill(dataTable);
            this.radGridView1.DataSource = dataTable;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void radButton5_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn("Code", typeof(string)));
            table.Columns.Add(new DataColumn("FirstName", typeof(string)));
            table.Columns.Add(new DataColumn("LastName", typeof(string)));
            table.Columns.Add(new DataColumn("Mobile", typeof(string)));
            // Counts copied rows apart from i because only selected grid rows are added; if grid
            // rows 1 and 3 are selected, they become table rows 0 and 1.
            int row = 0;
            for (int i = 0; i <= (this.radGridView1.RowCount - 1); i++)
            {
                if (this.radGridView1.Rows[i].IsSelected)
                {
                    // Appends an empty row that the next four lines fill by index.
                    table.Rows.Add();
                    table.Rows[row][0] = this.radGridView1.Rows[i].Cells[0].Value;
                    table.Rows[row][1] = this.radGridView1.Rows[i].Cells[1].Value;
                    table.Rows[row][2] = this.radGridView1.Rows[i].Cells[2].Value;
                    table.Rows[row][3] = this.radGridView1.Rows[i].Cells[3].Value;
                    row++;
                }
            }
            // With no selected rows, no report is loaded or shown.
            if (table.Rows.Count > 0)
            {
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                report.Load(Application.StartupPath + @"\Report.mrt");
                report.RegBusinessObject("Person", table);
                report.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and button, turns off adding new rows and grouping in the grid, and
        /// wires the Load and button Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            TableViewDefinition viewDefinition1 = new TableViewDefinition();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            base.SuspendLayout();
            this.radGridView1.Location = new System.Drawing.Point(8, 8);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.ViewDefinition = viewDefinition1;
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radGridView1.Size = new System.Drawing.Size(485, 163);
            this.radGridView1.TabIndex = 4;
            this.radGridView1.Text = "radGridView1";
            this.radButton5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.radButton5.Location = new System.Drawing.Point(313, 177);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(180, 24);
            this.radButton5.TabIndex = 5;
            this.radButton5.Text = "چاپ";
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(505, 210);
            base.Controls.Add(this.radButton5);
            base.Controls.Add(this.radGridView1);
            base.Name = "Form1";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
