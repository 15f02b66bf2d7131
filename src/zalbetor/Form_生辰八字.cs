/*
 * Dialog that holds the birth date and time. get_生辰八字命理信息 derives from it the four stem-branch
 * pillars, their elements and the missing elements by index arithmetic over the 天干/地支 tables.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace zalbetor
{
    public class Form_生辰八字 : Form
    {
        public DateTimePicker dateTimePicker1 = new DateTimePicker();

        public Form_生辰八字()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(12, 12);
            this.ClientSize = new Size(224, 46);
            this.Controls.Add(this.dateTimePicker1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "生辰八字";
        }

        const string 天干 = "甲乙丙丁戊己庚辛壬癸", 地支 = "子丑寅卯辰巳午未申酉戌亥";
        const string 天干五行 = "木木火火土土金金水水", 地支五行 = "水土木木土火火土金金土水";

        public string get_生辰八字命理信息(ref string str_参数1, ref string str_参数2, ref string str_参数3)
        {
            DateTime t = dateTimePicker1.Value;
            // The 节 of each month (小寒, 立春, 惊蛰 … 大雪) on its usual calendar day, not computed from the sun.
            int[] 节 = { 6, 4, 6, 5, 6, 6, 7, 8, 8, 8, 7, 7 };
            // January, and February before the 4th, count as the previous year; e.g. 2000-01-01
            // gives 年 1999, stem 己 and branch 卯.
            int 年 = t.Month == 1 || t.Month == 2 && t.Day < 4 ? t.Year - 1 : t.Year;
            int 年干 = (年 - 4) % 10;
            // Before the month's 节 the branch is the previous month's: 5 Jan gives (1+11)%12 = 0,
            // 子; 6 Jan gives 1, 丑.
            int 月支 = (t.Day < 节[t.Month - 1] ? t.Month + 11 : t.Month) % 12;
            // Adding 70 keeps the index non-negative before 1900, where the remainder is negative;
            // 1900-01-01 maps to 10, 甲戌.
            int 日 = ((int)(t.Date - new DateTime(1900, 1, 1)).TotalDays % 60 + 70) % 60;
            int 时支 = (t.Hour + 1) / 2 % 12;
            int[] 干 = { 年干, (年干 * 2 + 2 + (月支 + 10) % 12) % 10, 日 % 10, (日 % 10 * 2 + 时支) % 10 };
            int[] 支 = { (年 - 4) % 12, 月支, 日 % 12, 时支 };
            str_参数1 = string.Join(" ", Enumerable.Range(0, 4).Select(i => "" + 天干[干[i]] + 地支[支[i]]));
            str_参数2 = string.Join(" ", Enumerable.Range(0, 4).Select(i => "" + 天干五行[干[i]] + 地支五行[支[i]]));
            // Copied because a lambda cannot use a ref parameter.
            string str_五行 = str_参数2;
            str_参数3 = string.Concat("金木水火土".Where(c => str_五行.IndexOf(c) < 0));
            if (str_参数3 == "")
                str_参数3 = "无";
            return "出生时间：" + t.ToString("yyyy年MM月dd日 HH:mm") + "\r\n生辰八字：" + str_参数1 + "\r\n五行：" + str_参数2 + "\r\n五行缺：" + str_参数3;
        }
    }
}
