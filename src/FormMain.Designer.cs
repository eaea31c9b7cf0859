namespace laserPTZ
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panel_insert = new System.Windows.Forms.Panel();
            this.panel_home = new System.Windows.Forms.Panel();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.panel_title = new System.Windows.Forms.Panel();
            this.btn_sound = new System.Windows.Forms.Button();
            this.label_tip = new System.Windows.Forms.Label();
            this.panel_logo = new System.Windows.Forms.Panel();
            this.label_title1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_home = new System.Windows.Forms.Button();
            this.panel_insert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.panel_title.SuspendLayout();
            this.panel_logo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_insert
            // 
            this.panel_insert.BackColor = System.Drawing.Color.FromArgb(31, 31, 55);
            this.panel_insert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_insert.Controls.Add(this.panel_home);
            this.panel_insert.Location = new System.Drawing.Point(0, 57);
            this.panel_insert.Name = "panel_insert";
            this.panel_insert.Size = new System.Drawing.Size(1366, 711);
            this.panel_insert.TabIndex = 22;
            // 
            // panel_home
            // 
            this.panel_home.BackColor = System.Drawing.Color.FromArgb(31, 31, 55);
            this.panel_home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_home.Location = new System.Drawing.Point(19, 14);
            this.panel_home.Name = "panel_home";
            this.panel_home.Size = new System.Drawing.Size(1316, 711);
            this.panel_home.TabIndex = 23;
            this.panel_home.Visible = false;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.contextMenuBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.contextMenuBar1.IsMaximized = false;
            this.contextMenuBar1.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(0, 24);
            this.contextMenuBar1.TabIndex = 0;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.WrapItemsDock = true;
            // 
            // panel_title
            // 
            this.panel_title.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panel_title.BackgroundImage = global::laserPTZ.Properties.Resources.banner;
            this.panel_title.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_title.Controls.Add(this.btn_sound);
            this.panel_title.Controls.Add(this.label_tip);
            this.panel_title.Controls.Add(this.panel_logo);
            this.panel_title.Controls.Add(this.button1);
            this.panel_title.Controls.Add(this.label_title);
            this.panel_title.Controls.Add(this.btn_close);
            this.panel_title.Controls.Add(this.btn_home);
            this.panel_title.Location = new System.Drawing.Point(0, 0);
            this.panel_title.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(1366, 63);
            this.panel_title.TabIndex = 1;
            this.panel_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseDown);
            this.panel_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseMove);
            this.panel_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseUp);
            // 
            // btn_sound
            // 
            this.btn_sound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_sound.BackColor = System.Drawing.Color.Transparent;
            this.btn_sound.BackgroundImage = global::laserPTZ.Properties.Resources.on;
            this.btn_sound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_sound.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_sound.FlatAppearance.BorderSize = 0;
            this.btn_sound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_sound.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_sound.ForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_sound.Location = new System.Drawing.Point(1226, 8);
            this.btn_sound.Name = "btn_sound";
            this.btn_sound.Size = new System.Drawing.Size(28, 28);
            this.btn_sound.TabIndex = 58;
            this.btn_sound.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_sound.UseVisualStyleBackColor = false;
            this.btn_sound.Click += new System.EventHandler(this.btn_sound_Click);
            // 
            // label_tip
            // 
            this.label_tip.AutoSize = true;
            this.label_tip.BackColor = System.Drawing.Color.Transparent;
            this.label_tip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tip.ForeColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.label_tip.Location = new System.Drawing.Point(647, 20);
            this.label_tip.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(172, 27);
            this.label_tip.TabIndex = 57;
            this.label_tip.Text = "报警图片下载成功";
            this.label_tip.Visible = false;
            // 
            // panel_logo
            // 
            this.panel_logo.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.panel_logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_logo.BackgroundImage")));
            this.panel_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_logo.Controls.Add(this.label_title1);
            this.panel_logo.Location = new System.Drawing.Point(12, 7);
            this.panel_logo.Name = "panel_logo";
            this.panel_logo.Size = new System.Drawing.Size(57, 39);
            this.panel_logo.TabIndex = 56;
            // 
            // label_title1
            // 
            this.label_title1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_title1.BackColor = System.Drawing.Color.Transparent;
            this.label_title1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_title1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label_title1.Location = new System.Drawing.Point(8, 1);
            this.label_title1.Name = "label_title1";
            this.label_title1.Size = new System.Drawing.Size(40, 0);
            this.label_title1.TabIndex = 64;
            this.label_title1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.button1.Location = new System.Drawing.Point(26, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 39);
            this.button1.TabIndex = 55;
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_title.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_title.Location = new System.Drawing.Point(76, 12);
            this.label_title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(285, 36);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "场站云台监控管理系统";
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BackgroundImage = global::laserPTZ.Properties.Resources.退出登录;
            this.btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_close.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_close.ForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_close.Location = new System.Drawing.Point(1315, 12);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(20, 20);
            this.btn_close.TabIndex = 54;
            this.btn_close.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_home
            // 
            this.btn_home.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_home.BackColor = System.Drawing.Color.Transparent;
            this.btn_home.BackgroundImage = global::laserPTZ.Properties.Resources.home2;
            this.btn_home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_home.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_home.FlatAppearance.BorderSize = 0;
            this.btn_home.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_home.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_home.ForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_home.Location = new System.Drawing.Point(1269, 8);
            this.btn_home.Name = "btn_home";
            this.btn_home.Size = new System.Drawing.Size(28, 28);
            this.btn_home.TabIndex = 53;
            this.btn_home.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_home.UseVisualStyleBackColor = false;
            this.btn_home.Visible = false;
            this.btn_home.Click += new System.EventHandler(this.btn_home_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(31, 31, 55);
            this.ClientSize = new System.Drawing.Size(1366, 749);
            this.Controls.Add(this.panel_insert);
            this.Controls.Add(this.panel_title);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "场站云台监控管理系统";
            this.TransparencyKey = System.Drawing.Color.Yellow;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.panel_insert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.panel_title.ResumeLayout(false);
            this.panel_title.PerformLayout();
            this.panel_logo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Panel panel_title;
        private System.Windows.Forms.Button btn_close;
        public System.Windows.Forms.Panel panel_insert;
        public System.Windows.Forms.Button btn_home;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        public System.Windows.Forms.Panel panel_home;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Panel panel_logo;
        private System.Windows.Forms.Label label_title1;
        private System.Windows.Forms.Label label_tip;
        public System.Windows.Forms.Button btn_sound;
    }
}
