namespace GalnoTix.GUI
{
    partial class frmDuongdan
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDuongdan));
            this.boldLable1 = new BaseControlLib.BoldLable();
            this.boldLable2 = new BaseControlLib.BoldLable();
            this.cboCSDL = new BaseControlLib.ComboBox_Normal();
            this.lblduongdan = new BaseControlLib.TextBox_Normal();
            this.SuspendLayout();
            // 
            // boldLable1
            // 
            this.boldLable1.AutoSize = true;
            this.boldLable1.BackColor = System.Drawing.Color.Transparent;
            this.boldLable1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLable1.ForeColor = System.Drawing.Color.Black;
            this.boldLable1.Location = new System.Drawing.Point(13, 43);
            this.boldLable1.Name = "boldLable1";
            this.boldLable1.Size = new System.Drawing.Size(103, 17);
            this.boldLable1.TabIndex = 0;
            this.boldLable1.Text = "Chọn phân hệ ";
            // 
            // boldLable2
            // 
            this.boldLable2.AutoSize = true;
            this.boldLable2.BackColor = System.Drawing.Color.Transparent;
            this.boldLable2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLable2.ForeColor = System.Drawing.Color.Black;
            this.boldLable2.Location = new System.Drawing.Point(13, 108);
            this.boldLable2.Name = "boldLable2";
            this.boldLable2.Size = new System.Drawing.Size(196, 17);
            this.boldLable2.TabIndex = 1;
            this.boldLable2.Text = "Đường dẫn tới cơ sở dữ liệu";
            // 
            // cboCSDL
            // 
            this.cboCSDL.BackColor = System.Drawing.Color.White;
            this.cboCSDL.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCSDL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCSDL.FormattingEnabled = true;
            this.cboCSDL.Location = new System.Drawing.Point(122, 40);
            this.cboCSDL.Name = "cboCSDL";
            this.cboCSDL.ReadOnly = false;
            this.cboCSDL.SelectedValueWithDataSource = "";
            this.cboCSDL.Size = new System.Drawing.Size(387, 25);
            this.cboCSDL.TabIndex = 2;
            this.cboCSDL.SelectionChangeCommitted += new System.EventHandler(this.cboCSDL_SelectionChangeCommitted);
            // 
            // lblduongdan
            // 
            this.lblduongdan.BackColor = System.Drawing.Color.White;
            this.lblduongdan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblduongdan.CodeID_DataSource = "";
            this.lblduongdan.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblduongdan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblduongdan.Location = new System.Drawing.Point(16, 137);
            this.lblduongdan.Multiline = true;
            this.lblduongdan.Name = "lblduongdan";
            this.lblduongdan.Size = new System.Drawing.Size(493, 50);
            this.lblduongdan.TabIndex = 3;
            // 
            // frmDuongdan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 230);
            this.Controls.Add(this.lblduongdan);
            this.Controls.Add(this.cboCSDL);
            this.Controls.Add(this.boldLable2);
            this.Controls.Add(this.boldLable1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDuongdan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Đường dẫn Cơ sở dữ liệu các phân hệ";
            this.Load += new System.EventHandler(this.frmDuongdan_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BaseControlLib.BoldLable boldLable1;
        private BaseControlLib.BoldLable boldLable2;
        private BaseControlLib.ComboBox_Normal cboCSDL;
        private BaseControlLib.TextBox_Normal lblduongdan;
    }
}
