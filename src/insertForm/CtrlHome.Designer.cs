namespace laserPTZ.insertForm
{
    partial class CtrlHome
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_video1 = new System.Windows.Forms.Panel();
            this.label_video1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel_video2 = new System.Windows.Forms.Panel();
            this.label_video2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel_video3 = new System.Windows.Forms.Panel();
            this.label_video3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel_video4 = new System.Windows.Forms.Panel();
            this.label_video4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_video1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_video2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_video3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel_video4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel_video1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_video2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_video3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_video4, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(19, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1328, 683);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_video1
            // 
            this.panel_video1.BackgroundImage = global::laserPTZ.Properties.Resources.小监控窗口紫色;
            this.panel_video1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_video1.Controls.Add(this.pictureBox1);
            this.panel_video1.Controls.Add(this.label_video1);
            this.panel_video1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_video1.Margin = new System.Windows.Forms.Padding(8);
            this.panel_video1.Name = "panel_video1";
            this.panel_video1.Padding = new System.Windows.Forms.Padding(6);
            this.panel_video1.TabIndex = 1;
            // 
            // label_video1
            // 
            this.label_video1.BackColor = System.Drawing.Color.Transparent;
            this.label_video1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_video1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_video1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_video1.Name = "label_video1";
            this.label_video1.Size = new System.Drawing.Size(100, 28);
            this.label_video1.TabIndex = 0;
            this.label_video1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // panel_video2
            // 
            this.panel_video2.BackgroundImage = global::laserPTZ.Properties.Resources.小监控窗口紫色;
            this.panel_video2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_video2.Controls.Add(this.pictureBox2);
            this.panel_video2.Controls.Add(this.label_video2);
            this.panel_video2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_video2.Margin = new System.Windows.Forms.Padding(8);
            this.panel_video2.Name = "panel_video2";
            this.panel_video2.Padding = new System.Windows.Forms.Padding(6);
            this.panel_video2.TabIndex = 2;
            // 
            // label_video2
            // 
            this.label_video2.BackColor = System.Drawing.Color.Transparent;
            this.label_video2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_video2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_video2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_video2.Name = "label_video2";
            this.label_video2.Size = new System.Drawing.Size(100, 28);
            this.label_video2.TabIndex = 0;
            this.label_video2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // panel_video3
            // 
            this.panel_video3.BackgroundImage = global::laserPTZ.Properties.Resources.小监控窗口紫色;
            this.panel_video3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_video3.Controls.Add(this.pictureBox3);
            this.panel_video3.Controls.Add(this.label_video3);
            this.panel_video3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_video3.Margin = new System.Windows.Forms.Padding(8);
            this.panel_video3.Name = "panel_video3";
            this.panel_video3.Padding = new System.Windows.Forms.Padding(6);
            this.panel_video3.TabIndex = 3;
            // 
            // label_video3
            // 
            this.label_video3.BackColor = System.Drawing.Color.Transparent;
            this.label_video3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_video3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_video3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_video3.Name = "label_video3";
            this.label_video3.Size = new System.Drawing.Size(100, 28);
            this.label_video3.TabIndex = 0;
            this.label_video3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Black;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel_video4
            // 
            this.panel_video4.BackgroundImage = global::laserPTZ.Properties.Resources.小监控窗口紫色;
            this.panel_video4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_video4.Controls.Add(this.pictureBox4);
            this.panel_video4.Controls.Add(this.label_video4);
            this.panel_video4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_video4.Margin = new System.Windows.Forms.Padding(8);
            this.panel_video4.Name = "panel_video4";
            this.panel_video4.Padding = new System.Windows.Forms.Padding(6);
            this.panel_video4.TabIndex = 4;
            // 
            // label_video4
            // 
            this.label_video4.BackColor = System.Drawing.Color.Transparent;
            this.label_video4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_video4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_video4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_video4.Name = "label_video4";
            this.label_video4.Size = new System.Drawing.Size(100, 28);
            this.label_video4.TabIndex = 0;
            this.label_video4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Black;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(0, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(320, 180);
            this.pictureBox5.TabIndex = 5;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            // 
            // CtrlHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(31, 31, 55);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pictureBox5);
            this.Name = "CtrlHome";
            this.Padding = new System.Windows.Forms.Padding(19, 14, 19, 14);
            this.Size = new System.Drawing.Size(1366, 711);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_video1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_video2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_video3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel_video4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Panel panel_video1;
        private System.Windows.Forms.Label label_video1;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Panel panel_video2;
        private System.Windows.Forms.Label label_video2;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Panel panel_video3;
        private System.Windows.Forms.Label label_video3;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Panel panel_video4;
        private System.Windows.Forms.Label label_video4;
        private System.Windows.Forms.PictureBox pictureBox4;
        public System.Windows.Forms.PictureBox pictureBox5;
    }
}
