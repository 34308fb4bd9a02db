/*
 * Runs the board window, passing it the command-line arguments, until it closes.
 */
using System;
using System.Windows.Forms;

namespace DSM_51
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new DSM51Form(args));
        }
    }
}
