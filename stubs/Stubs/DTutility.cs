// Stand-in for the maker's picker library "DTutility" (namespaces DTutility and DTutility.BLL): a
// code/name lookup on a catalogue view and a dialog that lets the user pick one row of a table.
using System;
using System.Data;
using System.Windows.Forms;

namespace DTutility.BLL
{
    public class DsqlBLL
    {
        private readonly string strConnection;

        public DsqlBLL(string connection)
        {
            strConnection = connection;
        }

        /// <summary>Columns ma and ten of a view, under an optional SQL filter.</summary>
        public DataTable Load_DT_to_DMselect(string view, string filter)
        {
            string sql = "SELECT ma, ten FROM " + view;
            if (!string.IsNullOrEmpty(filter))
                sql += " WHERE " + filter;
            return Common.SqlText.Select(strConnection, sql);
        }
    }
}

namespace DTutility
{
    /// <summary>
    /// Lists the rows (key, name) of a table whose key is not yet used in another table under a
    /// constraint, e.g. the subjects not yet assigned to a grade. The chosen row's key and name go
    /// into the two text boxes.
    /// </summary>
    public class FrmGetValue : Form
    {
        private readonly TextBox txtCode;
        private readonly TextBox txtName;
        private readonly string strConnection;
        private readonly string strSql;
        private DataGridView gdvList;
        private Button btnChon;
        private Button btnBoQua;

        /// <summary>Header of the key column.</summary>
        public string _Col1Header = "Mã";
        /// <summary>Header of the name column.</summary>
        public string _Col2Header = "Tên";

        /// <param name="unused">Always passed empty by the program; its meaning is not known.</param>
        /// <param name="constraint">SQL condition on excludeTable, e.g. FK_KhoiLopID ='10'.</param>
        public FrmGetValue(TextBox code, TextBox name, string connection, string table, string excludeTable,
            string keyColumn, string excludeKeyColumn, string nameColumn, string unused, string constraint)
        {
            txtCode = code;
            txtName = name;
            strConnection = connection;

            strSql = "SELECT " + keyColumn + ", " + nameColumn + " FROM " + table;
            if (!string.IsNullOrEmpty(excludeTable))
            {
                strSql += " WHERE " + keyColumn + " NOT IN (SELECT " + excludeKeyColumn + " FROM " + excludeTable;
                if (!string.IsNullOrEmpty(constraint))
                    strSql += " WHERE " + constraint;
                strSql += ")";
            }

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            gdvList = new DataGridView();
            gdvList.Name = "gdvList";
            gdvList.Dock = DockStyle.Fill;
            gdvList.ReadOnly = true;
            gdvList.AllowUserToAddRows = false;
            gdvList.AllowUserToDeleteRows = false;
            gdvList.MultiSelect = false;
            gdvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gdvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gdvList.RowHeadersVisible = false;
            gdvList.CellDoubleClick += new DataGridViewCellEventHandler(gdvList_CellDoubleClick);

            btnChon = new Button();
            btnChon.Name = "btnChon";
            btnChon.Text = "Chọn";
            btnChon.Location = new System.Drawing.Point(190, 8);
            btnChon.Click += new EventHandler(btnChon_Click);

            btnBoQua = new Button();
            btnBoQua.Name = "btnBoQua";
            btnBoQua.Text = "Bỏ qua";
            btnBoQua.Location = new System.Drawing.Point(280, 8);
            btnBoQua.Click += new EventHandler(btnBoQua_Click);

            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            pnlButtons.Controls.Add(btnChon);
            pnlButtons.Controls.Add(btnBoQua);

            Controls.Add(gdvList);
            Controls.Add(pnlButtons);
            AcceptButton = btnChon;
            CancelButton = btnBoQua;
            ClientSize = new System.Drawing.Size(460, 380);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = "Chọn giá trị";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            gdvList.DataSource = Common.SqlText.Select(strConnection, strSql);
            gdvList.Columns[0].HeaderText = _Col1Header;
            gdvList.Columns[1].HeaderText = _Col2Header;
        }

        private void gdvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnChon_Click(sender, e);
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = gdvList.CurrentRow;
            if (row == null)
                return;
            txtCode.Text = Convert.ToString(row.Cells[0].Value).Trim();
            txtName.Text = Convert.ToString(row.Cells[1].Value).Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
