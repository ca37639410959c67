/*
 * Starts the program: runs the main form's message loop on a single-threaded apartment until that
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace PhotoTouch
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
