using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRANELOR
{
    /// <summary>
    /// 提示信息窗口
    /// </summary>
    public class FormShowMessage : Form
    {
        public enum enumMessageIcon
        {
            Information
        }

        public enum enumMessageButton
        {
            OK
        }

        public FormShowMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示提示信息，返回用户按下的按钮
        /// </summary>
        public static DialogResult Show(string text, string caption, enumMessageIcon icon, enumMessageButton button)
        {
            using (FormShowMessage form = new FormShowMessage())
            {
                form.Text = caption;
                form.label_text.Text = text;
                form.pictureBox_icon.Image = SystemIcons.Information.ToBitmap();
                return form.ShowDialog();
            }
        }

        #region 窗体组件
        private PictureBox pictureBox_icon;
        private Label label_text;
        private Button button_ok;

        private void InitializeComponent()
        {
            this.pictureBox_icon = new System.Windows.Forms.PictureBox();
            this.label_text = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_icon
            // 
            this.pictureBox_icon.Location = new System.Drawing.Point(20, 24);
            this.pictureBox_icon.Name = "pictureBox_icon";
            this.pictureBox_icon.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_icon.TabIndex = 0;
            this.pictureBox_icon.TabStop = false;
            // 
            // label_text
            // 
            this.label_text.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_text.Location = new System.Drawing.Point(64, 20);
            this.label_text.Name = "label_text";
            this.label_text.Size = new System.Drawing.Size(300, 60);
            this.label_text.TabIndex = 1;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(196, 92);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 30);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "确定";
            // 
            // FormShowMessage
            // 
            this.AcceptButton = this.button_ok;
            this.ClientSize = new System.Drawing.Size(384, 136);
            this.Controls.Add(this.pictureBox_icon);
            this.Controls.Add(this.label_text);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShowMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
