// Stand-in for BaseControlLib, the maker's library of base WinForms controls: plain WinForms
// controls with the members this program calls.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseControlLib
{
    /// <summary>Values of gdvGridView.ModeColorRow.</summary>
    public static class EModeColorRow
    {
        public const int AlternatingRows = 1, NoColor = -1;
    }

    /// <summary>Grid whose columns are added by AddColumns (no auto-generated columns).</summary>
    public class gdvGridView : DataGridView
    {
        /// <summary>Values of ModeColorRow.</summary>
        public static class ColorRow
        {
            public const int ON = 1, OFF = -1;
        }

        public gdvGridView() { AutoGenerateColumns = false; }

        /// <summary>1 (ON): SetColorRow colours alternating rows; -1 (OFF): it does not.</summary>
        public int ModeColorRow { get; set; } = ColorRow.OFF;
        public Font FontGrid { get => DefaultCellStyle.Font ?? Font; set => DefaultCellStyle.Font = value; }
        public int RowHeight { get => RowTemplate.Height; set => RowTemplate.Height = value; }

        /// <summary>The cell of a named column; the name matches in any case, as on .NET (Mono's
        /// DataGridView matches it exactly).</summary>
        public new DataGridViewCell this[string columnName, int rowIndex] =>
            this[Columns.Cast<DataGridViewColumn>().First(c => string.Equals(c.Name, columnName, System.StringComparison.OrdinalIgnoreCase)).Index, rowIndex];

        public void SetColorRow(Color color)
        {
            AlternatingRowsDefaultCellStyle.BackColor = ModeColorRow == ColorRow.ON ? color : Color.Empty;
        }

        /// <summary>Adds a "TextBox" or "CheckBox" column bound to field <paramref name="name"/>;
        /// align "ML" = middle left, "MC" = middle centre.</summary>
        public void AddColumns(string kind, string name, string header, int width, bool visible, bool readOnly, string align, string format)
        {
            DataGridViewColumn col = kind == "CheckBox" ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            col.Name = name;
            col.DataPropertyName = name;
            col.HeaderText = header;
            col.Width = width;
            col.Visible = visible;
            col.ReadOnly = readOnly;
            col.DefaultCellStyle.Alignment = align == "MC" ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            if (!string.IsNullOrEmpty(format)) col.DefaultCellStyle.Format = format;
            Columns.Add(col);
        }
    }

    public class btnNormalButton : Button { }

    public class BoldLable : Label { }

    public class TextBox_Normal : TextBox
    {
        public string CodeID_DataSource { get; set; } = "";
    }

    public class ComboBox_Normal : ComboBox
    {
        public bool ReadOnly { get; set; }

        /// <summary>The selected value as text; setting it selects that value once a data source is bound.</summary>
        public string SelectedValueWithDataSource
        {
            get => SelectedValue?.ToString() ?? "";
            set { if (DataSource != null && !string.IsNullOrEmpty(value)) SelectedValue = value; }
        }
    }
}
