/*
 * Waits the given milliseconds while pumping window messages every 10 ms, so the UI keeps
 * responding.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace zalbetor
{
    public class Yanshi
    {
        public void yanshi(int 毫秒)
        {
            DateTime 结束 = DateTime.Now.AddMilliseconds(毫秒);
            while (DateTime.Now < 结束)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
