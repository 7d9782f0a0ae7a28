// Stand-in for Telerik UI for WinForms: the grid and button that Form1 calls, handed on to Windows Forms' own controls.
namespace Telerik.WinControls.UI
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        // The grid holds its template's settings itself.
        public RadGridView MasterTemplate
        {
            get { return this; }
        }

        public bool AllowAddNewRow
        {
            get { return this.AllowUserToAddRows; }
            set { this.AllowUserToAddRows = value; }
        }

        /// <summary>
        /// EnableGrouping and ViewDefinition are only stored by this stub. In Telerik they turn on
        /// the grouping panel and choose the grid's kind of view.
        /// </summary>
        public bool EnableGrouping { get; set; }

        public TableViewDefinition ViewDefinition { get; set; }

        public new GridViewRowCollection Rows
        {
            get { return new GridViewRowCollection(base.Rows); }
        }
    }

    public class GridViewRowCollection
    {
        private readonly DataGridViewRowCollection rows;

        public GridViewRowCollection(DataGridViewRowCollection rows)
        {
            this.rows = rows;
        }

        public GridViewRowInfo this[int index]
        {
            get { return new GridViewRowInfo(this.rows[index]); }
        }
    }

    public class GridViewRowInfo
    {
        private readonly DataGridViewRow row;

        public GridViewRowInfo(DataGridViewRow row)
        {
            this.row = row;
        }

        public bool IsSelected
        {
            get { return this.row.Selected; }
            set { this.row.Selected = value; }
        }

        public DataGridViewCellCollection Cells
        {
            get { return this.row.Cells; }
        }
    }

    public class GridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        public string FieldName
        {
            get { return this.DataPropertyName; }
            set { this.DataPropertyName = value; }
        }
    }

    public class TableViewDefinition
    {
    }

    public class RadButton : Button, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
