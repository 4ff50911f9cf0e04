/*
 * Shows the program's main window. On load it calls AppVariable.checkfileXML and closes itself if
 * that returns false; otherwise it shows a status line of unit, department, province, login kind
 * and user name. Each System menu entry opens its dialog modally. After the connection and
 * parameter dialogs, the matching AppVariable state is reloaded so that later forms see the new
 * values. The catalogue menu opens frmDanhMucChung with both connection strings held by
 * AppVariable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GalnoTix.GUI
{
    /// <summary>
    /// Main window: loads the settings and catalogue caches when it opens and leads to the other
    /// forms through its menu.
    /// </summary>
    public class frmMainSystem : DevComponents.DotNetBar.Office2007Form
    {
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuHeThong;
        private ToolStripMenuItem mnuKetNoi;
        private ToolStripMenuItem mnuThamSo;
        private ToolStripMenuItem mnuSaoLuu;
        private ToolStripMenuItem mnuPhucHoi;
        private ToolStripMenuItem mnuDuongDan;
        private ToolStripMenuItem mnuThoat;
        private ToolStripMenuItem mnuDanhMuc;
        private Label lblThongTin;

        private IContainer components = null;// Required designer variable.

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mnuMain = new MenuStrip();
            this.mnuHeThong = new ToolStripMenuItem();
            this.mnuKetNoi = new ToolStripMenuItem();
            this.mnuThamSo = new ToolStripMenuItem();
            this.mnuSaoLuu = new ToolStripMenuItem();
            this.mnuPhucHoi = new ToolStripMenuItem();
            this.mnuDuongDan = new ToolStripMenuItem();
            this.mnuThoat = new ToolStripMenuItem();
            this.mnuDanhMuc = new ToolStripMenuItem();
            this.lblThongTin = new Label();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new ToolStripItem[] { this.mnuHeThong, this.mnuDanhMuc });
            this.mnuMain.Location = new Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new Size(784, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuHeThong
            // 
            this.mnuHeThong.DropDownItems.AddRange(new ToolStripItem[] {
                this.mnuKetNoi, this.mnuThamSo, this.mnuSaoLuu, this.mnuPhucHoi, this.mnuDuongDan, new ToolStripSeparator(), this.mnuThoat });
            this.mnuHeThong.Name = "mnuHeThong";
            this.mnuHeThong.Text = "&Hệ thống";
            // 
            // mnuKetNoi
            // 
            this.mnuKetNoi.Name = "mnuKetNoi";
            this.mnuKetNoi.Text = "&Kết nối cơ sở dữ liệu";
            this.mnuKetNoi.Click += new EventHandler(this.mnuKetNoi_Click);
            // 
            // mnuThamSo
            // 
            this.mnuThamSo.Name = "mnuThamSo";
            this.mnuThamSo.Text = "&Tham số hệ thống";
            this.mnuThamSo.Click += new EventHandler(this.mnuThamSo_Click);
            // 
            // mnuSaoLuu
            // 
            this.mnuSaoLuu.Name = "mnuSaoLuu";
            this.mnuSaoLuu.Text = "&Sao lưu cơ sở dữ liệu";
            this.mnuSaoLuu.Click += new EventHandler(this.mnuSaoLuu_Click);
            // 
            // mnuPhucHoi
            // 
            this.mnuPhucHoi.Name = "mnuPhucHoi";
            this.mnuPhucHoi.Text = "&Phục hồi cơ sở dữ liệu";
            this.mnuPhucHoi.Click += new EventHandler(this.mnuPhucHoi_Click);
            // 
            // mnuDuongDan
            // 
            this.mnuDuongDan.Name = "mnuDuongDan";
            this.mnuDuongDan.Text = "Đường &dẫn cơ sở dữ liệu";
            this.mnuDuongDan.Click += new EventHandler(this.mnuDuongDan_Click);
            // 
            // mnuThoat
            // 
            this.mnuThoat.Name = "mnuThoat";
            this.mnuThoat.Text = "T&hoát";
            this.mnuThoat.Click += new EventHandler(this.mnuThoat_Click);
            // 
            // mnuDanhMuc
            // 
            this.mnuDanhMuc.Name = "mnuDanhMuc";
            this.mnuDanhMuc.Text = "&Danh mục";
            this.mnuDanhMuc.Click += new EventHandler(this.mnuDanhMuc_Click);
            // 
            // lblThongTin
            // 
            this.lblThongTin.Dock = DockStyle.Bottom;
            this.lblThongTin.Name = "lblThongTin";
            this.lblThongTin.Size = new Size(784, 23);
            this.lblThongTin.TabIndex = 1;
            // 
            // frmMainSystem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(784, 541);
            this.Controls.Add(this.lblThongTin);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMainSystem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC DÙNG CHUNG";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmMainSystem_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmMainSystem()
        {
            InitializeComponent(); // Required for Windows Form Designer support
        }

        private void frmMainSystem_Load(object sender, EventArgs e)
        {
            // Settings and catalogue caches are loaded once here; without them no form can work.
            if (!AppVariable.checkfileXML())
            {
                // Returns at once so that nothing else runs on a form that is already closing.
                this.Close();
                return;
            }
            Hien_ThongTin();
        }

        private void Hien_ThongTin()
        {
            // Built only from AppVariable's global strings, so it must be called again whenever
            // they change, as mnuThamSo_Click does.
            lblThongTin.Text = AppVariable.g_strTenDonViSuDung + " - " + AppVariable.g_strTenSoGD + " - " + AppVariable.g_strTenTinh
                + " | " + AppVariable.g_strKieuDangNhap + ": " + AppVariable.g_strUsername;
        }

        private void mnuKetNoi_Click(object sender, EventArgs e)
        {
            frmConnect frm = new frmConnect();
            frm.ShowDialog();
            // Reloaded after the dialog closes whatever its result, since the value returned by
            // ShowDialog is not checked.
            AppVariable.Load_ConnectionString();
        }

        private void mnuThamSo_Click(object sender, EventArgs e)
        {
            frmThamSoHeThong frm = new frmThamSoHeThong(AppVariable.g_strConnection_GalnoTix);
            frm.ShowDialog();
            // The globals are re-read before the status line is redrawn; in the other order the
            // label would still show the old unit and province.
            AppVariable.Load_GlobalVar_FromDB();
            Hien_ThongTin();
        }

        private void mnuSaoLuu_Click(object sender, EventArgs e)
        {
            frmSaoluuCSDL frm = new frmSaoluuCSDL();
            frm.ShowDialog();
        }

        private void mnuPhucHoi_Click(object sender, EventArgs e)
        {
            frmPhucHoiCSDL frm = new frmPhucHoiCSDL();
            frm.ShowDialog();
        }

        private void mnuDuongDan_Click(object sender, EventArgs e)
        {
            frmDuongdan frm = new frmDuongdan();
            frm.ShowDialog();
        }

        private void mnuDanhMuc_Click(object sender, EventArgs e)
        {
            frmDanhMucChung frm = new frmDanhMucChung(AppVariable.g_strConnection_GalnoTix, AppVariable.g_strConnection_VEMIS_FinanceAsset);
            frm.ShowDialog();
        }

        private void mnuThoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
