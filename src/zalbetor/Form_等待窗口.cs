/*
 * Borderless, centred window without a taskbar entry, filled by a single please-wait button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace zalbetor
{
    public class Form_等待窗口 : Form
    {
        public Button button1 = new Button();

        public Form_等待窗口()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.button1.Dock = DockStyle.Fill;
            this.button1.Text = "正在分析中，请稍候";
            this.ClientSize = new Size(240, 60);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
