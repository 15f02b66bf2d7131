/*
 * xUnit tests that start the forms as Main does, press their buttons and read the results back
 * from page elements by id. They also check the pillar arithmetic and empty database lookups
 * directly. The tests run one at a time because they share MainLoad's static fields and
 * Application.OpenForms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zalbetor;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class 测试
{
    // As Main sets MainLoad up, with the main window shown instead of run.
    static Form_宝宝参数设置 启动()
    {
        MainLoad.form_生辰八字 = new Form_生辰八字();
        MainLoad.mainfrm = MainLoad.form_宝宝参数设置 = new Form_宝宝参数设置();
        MainLoad.mainfrm.Show();
        return MainLoad.form_宝宝参数设置;
    }

    static HtmlElement 页面<T>(string id) where T : Form
    {
        // The last open form of type T is the newest, and its first control is expected to be its
        // WebBrowser.
        return ((WebBrowser)Application.OpenForms.OfType<T>().Last().Controls[0]).Document.GetElementById(id);
    }

    [Fact]
    public void 汉字查询()
    {
        Form_宝宝参数设置 主窗口 = 启动();
        主窗口.textBox2.Text = "张";
        主窗口.button3.PerformClick();
        Assert.Equal("张", 页面<Form汉字查询>("div汉字").InnerText);
        Assert.Equal("zhāng", 页面<Form汉字查询>("div拼音").InnerText);
        Assert.Equal("弓", 页面<Form汉字查询>("div部首").InnerText);
        Assert.Equal("7", 页面<Form汉字查询>("div简体笔画数").InnerText);
        Assert.Equal("11", 页面<Form汉字查询>("div繁体笔画数").InnerText);
        Assert.StartsWith("把弓弦拉紧；展开，打开<br>陈设", 页面<Form汉字查询>("div基本解释").InnerHtml);
        主窗口.textBox2.Text = "明";
        // Each click opens another 汉字查询 window, and 页面 reads the newest, so this query is checked
        // on its own page.
        主窗口.button3.PerformClick();
        Assert.Equal("míng", 页面<Form汉字查询>("div拼音").InnerText);
        Assert.Equal("8", 页面<Form汉字查询>("div繁体笔画数").InnerText);
    }

    [Fact]
    public void 姓名详细解释()
    {
        Form_宝宝参数设置 主窗口 = 启动();
        主窗口.comboBox宝宝性别.SelectedIndex = 1;
        MainLoad.form_生辰八字.dateTimePicker1.Value = new DateTime(2000, 1, 1, 12, 0, 0);
        主窗口.textBox1.Text = "张 伟 90 12|12|22|2|22 木木木 85";
        主窗口.button2.PerformClick();
        string 姓名解释 = 页面<Form_姓名详细解释>("Text姓名解释").InnerText;
        Assert.Contains("笔画：張[11]  偉[11]", 姓名解释);
        Assert.Contains("性别：女", 姓名解释);
        // 2000-01-01 12:00 falls before the year cutoff and the 6 January 节: year 1999 gives 己卯,
        // month branch 子 with stem 丙, hour (12+1)/2 = 6, 午.
        Assert.Contains("生辰八字：己卯 丙子 戊午 戊午", 页面<Form_姓名详细解释>("Text命理信息").InnerText);
        Assert.Contains("【人格】：(数理22)又称主运，是整个姓名的关键，人一生的命运，均由此推断。\r\n志向难伸", 页面<Form_姓名详细解释>("Text五格批注").InnerText);
        Assert.Equal("三木同气，成功顺利，身心安泰（吉）", 页面<Form_姓名详细解释>("Text三才批注").InnerText);
        Assert.Equal("性格温和，重情义，做事有恒心", 页面<Form_姓名详细解释>("Text名字性格特点").InnerText);
    }

    [Fact]
    public void 规则()
    {
        启动();
        MainLoad.form_生辰八字.dateTimePicker1.Value = new DateTime(1984, 2, 5, 8, 0, 0);
        string 八字 = "", 五行 = "", 五行缺 = "", 写法来源 = "";
        MainLoad.form_生辰八字.get_生辰八字命理信息(ref 八字, ref 五行, ref 五行缺);
        // 5 Feb 1984 is past both cutoffs: year (1984-4)%10 = 0 and %12 = 0 give 甲子, month 2 gives
        // 寅, and 08:00 gives (8+1)/2 = 4, 辰.
        Assert.Equal("甲子 丙寅 己巳 戊辰", 八字);
        Assert.Equal("木水 火木 土火 土土", 五行);
        Assert.Equal("金", 五行缺);

        // 无 matches no row, so every lookup returns false or empty strings.
        Assert.False(Class_Sqldata.get_汉字_全部解释("无", out 八字, out 五行, out 五行缺, out _, out _, out _));
        Assert.Equal("", 八字 + 五行 + 五行缺);
        Class_Sqldata.get_汉字_解释("无", ref 八字, ref 五行, ref 写法来源);
        Assert.Equal("", 八字 + 五行 + 写法来源);
        Assert.Equal("", Class_Sqldata.get_五格_八一灵动数("81"));
        Assert.Equal("", Class_Sqldata.get_三才配置批注("水水水", ref 写法来源));
        Assert.Equal("", 写法来源);
    }
}
