/*
 * Entry point: builds the shared 生辰八字 dialog before the main window and keeps both in static
 * fields that other forms read.
 */
using System;
using System.Windows.Forms;

namespace zalbetor
{
    public static class MainLoad
    {
        public static Form mainfrm;
        public static Form_生辰八字 form_生辰八字;
        public static Form_宝宝参数设置 form_宝宝参数设置;

        [STAThread]
        static void Main()
        {
            form_生辰八字 = new Form_生辰八字();
            mainfrm = form_宝宝参数设置 = new Form_宝宝参数设置();
            Application.Run(mainfrm);
        }
    }
}
