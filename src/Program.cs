using System;
using System.Windows.Forms;

namespace TikoluETT
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for clipboard, dialogs and drag and
        /// drop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
