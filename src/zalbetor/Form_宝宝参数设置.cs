/*
 * Main window with a gender choice and a button that opens the shared 生辰八字 dialog. It also has two
 * text boxes whose contents go to newly created 姓名详细解释 and 汉字查询 windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zalbetor
{
    public class Form_宝宝参数设置 : Form
    {
        public ComboBox comboBox宝宝性别 = new ComboBox();
        public Button button1 = new Button(), button2 = new Button(), button3 = new Button();
        public Label label1 = new Label();
        public TextBox textBox1 = new TextBox(), textBox2 = new TextBox();

        public Form_宝宝参数设置()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.comboBox宝宝性别.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox宝宝性别.Items.AddRange(new object[] { "男", "女" });
            this.comboBox宝宝性别.Location = new Point(12, 12);
            this.comboBox宝宝性别.SelectedIndex = 0;
            this.button1.Location = new Point(140, 11);
            this.button1.Text = "生辰八字";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 46);
            this.label1.Text = "姓氏 名字 评分 五格 三才 五行评分";
            this.textBox1.Location = new Point(12, 66);
            this.textBox1.Size = new Size(260, 21);
            this.button2.Location = new Point(280, 65);
            this.button2.Size = new Size(92, 23);
            this.button2.Text = "姓名详细解释";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.textBox2.Location = new Point(12, 100);
            this.textBox2.Size = new Size(260, 21);
            this.button3.Location = new Point(280, 99);
            this.button3.Size = new Size(92, 23);
            this.button3.Text = "汉字查询";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.ClientSize = new Size(384, 136);
            this.Controls.AddRange(new Control[] { this.comboBox宝宝性别, this.button1, this.label1, this.textBox1, this.button2, this.textBox2, this.button3 });
            this.Text = "宝宝参数设置";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MainLoad.form_生辰八字.ShowDialog(this);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Splitting on single spaces must give at least six fields, e.g. "张 伟 90 12|12|22|2|22
            // 木木木 85"; fewer throws IndexOutOfRangeException after the window is shown.
            string[] 值 = textBox1.Text.Split(' ');
            Form_姓名详细解释 form = new Form_姓名详细解释();
            form.Show();
            form.get_姓名分析(值[0], 值[1], 值[2], 值[3], 值[4], 值[5]);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Form汉字查询 form = new Form汉字查询();
            form.Show();
            form.get_汉字查询(textBox2.Text);
        }
    }
}
