/*
 * Two borderless WinForms dialogs that edit data owned by the real-time view. DialogPointInsert
 * reads a name and passes it to CtrlRealTime.ctrlRealTime.insertPoint. DialogLineEdit shows an
 * existing cruise name and reads a new one. On save it posts a cruiseEdit request to the
 * configured "server" host and then asks the same view to reload its line list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using laserPTZ.Controls;

namespace laserPTZ
{
	public class DialogPointInsert : Form
	{
		public DialogPointInsert()
		{
			this.InitializeComponent();
			this.txt_name.Text = "";
		}

		/// <summary>
		/// Returns true only when Convert.ToInt32 succeeds, so "12a" and "2147483648" give false.
		/// </summary>
		public static bool IsInteger(string s)
		{
			bool result;
			try
			{
				Convert.ToInt32(s);
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private void btn_save_Click(object sender, EventArgs e)
		{
			try
			{
				// Trimming makes a name of only spaces count as empty, and the trimmed text is
				// what gets inserted.
				if (this.txt_name.Text.Trim() == "")
				{
					MessageBox.Show("请输入预置点名称");
				}
				else
				{
					// The static ctrlRealTime instance must exist before save; an exception thrown
					// here keeps the dialog open and shows its message.
					CtrlRealTime.ctrlRealTime.insertPoint(this.txt_name.Text.Trim());
					base.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btn_cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label_title = new Label();
			this.label2 = new Label();
			this.btn_save = new RoundButton();
			this.btn_cancel = new RoundButton();
			this.panel14 = new Panel();
			this.txt_name = new TextBox();
			this.panel1.SuspendLayout();
			this.panel14.SuspendLayout();
			base.SuspendLayout();
			this.panel1.BackgroundImage = Properties.Resources.banner;
			this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel1.Controls.Add(this.label_title);
			this.panel1.Location = new Point(0, 0);
			this.panel1.Margin = new Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(644, 59);
			this.panel1.TabIndex = 0;
			this.label_title.AutoSize = true;
			this.label_title.BackColor = Color.Transparent;
			this.label_title.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label_title.ForeColor = SystemColors.HighlightText;
			this.label_title.Location = new Point(5, 11);
			this.label_title.Margin = new Padding(5, 0, 5, 0);
			this.label_title.Name = "label_title";
			this.label_title.Size = new Size(100, 24);
			this.label_title.TabIndex = 1;
			this.label_title.Text = "插入预置点";
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label2.ForeColor = SystemColors.HighlightText;
			this.label2.Location = new Point(51, 110);
			this.label2.Margin = new Padding(5, 0, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(100, 24);
			this.label2.TabIndex = 3;
			this.label2.Text = "预置点名称";
			this.btn_save.EnterBackColor = Color.FromArgb(119, 108, 166);
			this.btn_save.EnterForeColor = Color.White;
			this.btn_save.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.btn_save.FlatAppearance.BorderSize = 0;
			this.btn_save.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btn_save.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btn_save.FlatStyle = FlatStyle.Flat;
			this.btn_save.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btn_save.HoverBackColor = SystemColors.Window;
			this.btn_save.HoverForeColor = Color.Black;
			this.btn_save.Location = new Point(75, 179);
			this.btn_save.Margin = new Padding(4);
			this.btn_save.Name = "btn_save";
			this.btn_save.PressBackColor = Color.Indigo;
			this.btn_save.PressForeColor = Color.White;
			this.btn_save.Radius = 26;
			this.btn_save.Size = new Size(109, 35);
			this.btn_save.TabIndex = 100;
			this.btn_save.Text = "确定";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new EventHandler(this.btn_save_Click);
			this.btn_cancel.EnterBackColor = Color.FromArgb(119, 108, 166);
			this.btn_cancel.EnterForeColor = Color.White;
			this.btn_cancel.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.btn_cancel.FlatAppearance.BorderSize = 0;
			this.btn_cancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btn_cancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btn_cancel.FlatStyle = FlatStyle.Flat;
			this.btn_cancel.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btn_cancel.HoverBackColor = SystemColors.Window;
			this.btn_cancel.HoverForeColor = Color.Black;
			this.btn_cancel.Location = new Point(199, 179);
			this.btn_cancel.Margin = new Padding(4);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.PressBackColor = Color.Indigo;
			this.btn_cancel.PressForeColor = Color.White;
			this.btn_cancel.Radius = 26;
			this.btn_cancel.Size = new Size(109, 35);
			this.btn_cancel.TabIndex = 101;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
			this.panel14.BackgroundImage = Properties.Resources.输入框;
			this.panel14.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel14.Controls.Add(this.txt_name);
			this.panel14.Location = new Point(156, 104);
			this.panel14.Name = "panel14";
			this.panel14.Size = new Size(162, 32);
			this.panel14.TabIndex = 104;
			this.txt_name.BackColor = Color.FromArgb(63, 63, 99);
			this.txt_name.BorderStyle = BorderStyle.None;
			this.txt_name.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txt_name.ForeColor = SystemColors.Info;
			this.txt_name.Location = new Point(17, 4);
			this.txt_name.Name = "txt_name";
			this.txt_name.Size = new Size(129, 24);
			this.txt_name.TabIndex = 31;
			base.AutoScaleDimensions = new SizeF(8f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(31, 31, 55);
			base.ClientSize = new Size(401, 279);
			base.Controls.Add(this.panel14);
			base.Controls.Add(this.btn_cancel);
			base.Controls.Add(this.btn_save);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Margin = new Padding(4);
			base.Name = "DialogPointInsert";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "DialogPointInsert";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel14.ResumeLayout(false);
			this.panel14.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private Panel panel1;

		private Label label_title;

		private Label label2;

		private RoundButton btn_save;

		private RoundButton btn_cancel;

		private Panel panel14;

		public TextBox txt_name;

		private IContainer components = null;
	}

	public class DialogLineEdit : Form
	{
		public DialogLineEdit(string ip, string value, string name)
		{
			this.InitializeComponent();
			this.txt_name.Text = "";
			// The old name is only displayed, while the request identifies the cruise by selectIP
			// and selectValue.
			this.txt_oldName.Text = name;
			this.selectValue = value;
			this.selectIP = ip;
		}

		public static bool IsInteger(string s)
		{
			bool result;
			try
			{
				Convert.ToInt32(s);
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Any exception here is shown in a message box.
		/// </summary>
		private void btn_save_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.txt_name.Text.Trim() == "")
				{
					MessageBox.Show("请输入新巡航号");
				}
				else
				{
					// Only the name is escaped, and it is not trimmed, so "A B" is sent as
					// "A%20B".
					string dataPar = "?deviceIp=" + this.selectIP + "&command=cruiseEdit&cruiseValue=" + this.selectValue + "&cruiseName=" + Uri.EscapeDataString(this.txt_name.Text);
					string text = Http.http("http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/cruiseRoute" + dataPar, "POST", null);
					// Any non-empty response counts as success, because the body is not parsed.
					if (text == "")
					{
						MessageBox.Show("服务器异常");
					}
					else
					{
						MessageBox.Show("修改成功");
						base.Close();
						CtrlRealTime.ctrlRealTime.getLineList();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btn_cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label_title = new Label();
			this.label2 = new Label();
			this.btn_save = new RoundButton();
			this.btn_cancel = new RoundButton();
			this.label1 = new Label();
			this.txt_oldName = new Label();
			this.panel14 = new Panel();
			this.txt_name = new TextBox();
			this.panel1.SuspendLayout();
			this.panel14.SuspendLayout();
			base.SuspendLayout();
			this.panel1.BackgroundImage = Properties.Resources.banner;
			this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel1.Controls.Add(this.label_title);
			this.panel1.Location = new Point(0, 0);
			this.panel1.Margin = new Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(644, 59);
			this.panel1.TabIndex = 0;
			this.label_title.AutoSize = true;
			this.label_title.BackColor = Color.Transparent;
			this.label_title.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label_title.ForeColor = SystemColors.HighlightText;
			this.label_title.Location = new Point(5, 11);
			this.label_title.Margin = new Padding(5, 0, 5, 0);
			this.label_title.Name = "label_title";
			this.label_title.Size = new Size(100, 24);
			this.label_title.TabIndex = 1;
			this.label_title.Text = "巡航号修改";
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label2.ForeColor = SystemColors.HighlightText;
			this.label2.Location = new Point(51, 138);
			this.label2.Margin = new Padding(5, 0, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(82, 24);
			this.label2.TabIndex = 3;
			this.label2.Text = "新巡航号";
			this.btn_save.EnterBackColor = Color.FromArgb(119, 108, 166);
			this.btn_save.EnterForeColor = Color.White;
			this.btn_save.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.btn_save.FlatAppearance.BorderSize = 0;
			this.btn_save.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btn_save.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btn_save.FlatStyle = FlatStyle.Flat;
			this.btn_save.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btn_save.HoverBackColor = SystemColors.Window;
			this.btn_save.HoverForeColor = Color.Black;
			this.btn_save.Location = new Point(75, 207);
			this.btn_save.Margin = new Padding(4);
			this.btn_save.Name = "btn_save";
			this.btn_save.PressBackColor = Color.Indigo;
			this.btn_save.PressForeColor = Color.White;
			this.btn_save.Radius = 26;
			this.btn_save.Size = new Size(109, 35);
			this.btn_save.TabIndex = 100;
			this.btn_save.Text = "确定";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new EventHandler(this.btn_save_Click);
			this.btn_cancel.EnterBackColor = Color.FromArgb(119, 108, 166);
			this.btn_cancel.EnterForeColor = Color.White;
			this.btn_cancel.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.btn_cancel.FlatAppearance.BorderSize = 0;
			this.btn_cancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btn_cancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btn_cancel.FlatStyle = FlatStyle.Flat;
			this.btn_cancel.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btn_cancel.HoverBackColor = SystemColors.Window;
			this.btn_cancel.HoverForeColor = Color.Black;
			this.btn_cancel.Location = new Point(199, 207);
			this.btn_cancel.Margin = new Padding(4);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.PressBackColor = Color.Indigo;
			this.btn_cancel.PressForeColor = Color.White;
			this.btn_cancel.Radius = 26;
			this.btn_cancel.Size = new Size(109, 35);
			this.btn_cancel.TabIndex = 101;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label1.ForeColor = SystemColors.HighlightText;
			this.label1.Location = new Point(51, 83);
			this.label1.Margin = new Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(82, 24);
			this.label1.TabIndex = 102;
			this.label1.Text = "原巡航号";
			this.txt_oldName.AutoSize = true;
			this.txt_oldName.BackColor = Color.Transparent;
			this.txt_oldName.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txt_oldName.ForeColor = SystemColors.HighlightText;
			this.txt_oldName.Location = new Point(152, 83);
			this.txt_oldName.Margin = new Padding(5, 0, 5, 0);
			this.txt_oldName.Name = "txt_oldName";
			this.txt_oldName.Size = new Size(0, 24);
			this.txt_oldName.TabIndex = 103;
			this.panel14.BackgroundImage = Properties.Resources.输入框;
			this.panel14.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel14.Controls.Add(this.txt_name);
			this.panel14.Location = new Point(156, 132);
			this.panel14.Name = "panel14";
			this.panel14.Size = new Size(162, 32);
			this.panel14.TabIndex = 104;
			this.txt_name.BackColor = Color.FromArgb(63, 63, 99);
			this.txt_name.BorderStyle = BorderStyle.None;
			this.txt_name.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txt_name.ForeColor = SystemColors.Info;
			this.txt_name.Location = new Point(17, 4);
			this.txt_name.Name = "txt_name";
			this.txt_name.Size = new Size(129, 24);
			this.txt_name.TabIndex = 31;
			base.AutoScaleDimensions = new SizeF(8f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(31, 31, 55);
			base.ClientSize = new Size(401, 279);
			base.Controls.Add(this.panel14);
			base.Controls.Add(this.txt_oldName);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btn_cancel);
			base.Controls.Add(this.btn_save);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Margin = new Padding(4);
			base.Name = "DialogLineEdit";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "DialogLineEdit";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel14.ResumeLayout(false);
			this.panel14.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private Panel panel1;

		private Label label_title;

		private Label label2;

		private RoundButton btn_save;

		private RoundButton btn_cancel;

		private Label label1;

		private Label txt_oldName;

		private Panel panel14;

		public TextBox txt_name;

		private string selectValue = "";

		private string selectIP = "";

		private IContainer components = null;
	}
}
