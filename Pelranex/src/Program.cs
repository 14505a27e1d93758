/*
 * Runs FormMain only when it can take a named mutex without waiting, so a second start exits at
 * once. An abandoned mutex counts as taken. The finally block releases the mutex only if it was
 * obtained and closes the handle in every case.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Pelranex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            String appName = "BRAMEMEX Pelranex";
            Mutex m = new Mutex(false, appName);
            bool hasHandle = false;
            try
            {
                try
                {
                    hasHandle = m.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    hasHandle = true;
                }
                if (!hasHandle)
                    return;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
            finally
            {
                if (hasHandle)
                    m.ReleaseMutex();
                m.Close();
            }
        }
    }
}
