using System;
using System.Drawing;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 带提示文字的输入框：内容为空时显示灰色提示，获得焦点后清除
    /// </summary>
    public class PlaceHolderTextBox : TextBox
    {
        private bool isPlaceHolder = false;
        private Color textColor = SystemColors.Info;

        public string PlaceHolderText { get; set; } = "";

        public void SetPlaceholder()
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                isPlaceHolder = true;
                textColor = this.ForeColor == Color.Gray ? textColor : this.ForeColor;
                this.Text = PlaceHolderText;
                this.ForeColor = Color.Gray;
            }
        }

        private void RemovePlaceHolder()
        {
            if (isPlaceHolder)
            {
                isPlaceHolder = false;
                this.Text = "";
                this.ForeColor = textColor;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            RemovePlaceHolder();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            SetPlaceholder();
            base.OnLostFocus(e);
        }
    }
}
