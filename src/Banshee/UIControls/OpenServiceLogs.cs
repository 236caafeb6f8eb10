using System.Threading;
using System.Diagnostics;
using System.ComponentModel;


namespace Banshee.UIControls
{
    class OpenServiceLogs
    {
        public static Thread OpenServicethread;
        /// <summary>
        /// Creating an instance only prepares the thread; the caller must start OpenServicethread
        /// for the folder to open.
        /// </summary>
        public OpenServiceLogs()
        {
            OpenServicethread = new Thread(OpenProductMSDSFolder);
        }


        /// <summary>
        /// Tries the Program Files folder first, then the Program Files (x86) folder. When neither
        /// opens, nothing is shown and the program runs on.
        /// </summary>
        void OpenProductMSDSFolder()
        {
            try
            {
                Process.Start(new ProcessStartInfo() { FileName = @"C:\Program Files\Contoso Motorworks\Log Files", UseShellExecute = true, Verb = "open" });
            }

            catch (Win32Exception)
            {
                try
                {
                    Process.Start(new ProcessStartInfo() { FileName = @"C:\Program Files (x86)\Contoso Motorworks\Log Files", UseShellExecute = true, Verb = "open" });
                }
                catch (Win32Exception)
                {
                }
            }


            OpenServicethread.Abort();


        }

        
    }
}
