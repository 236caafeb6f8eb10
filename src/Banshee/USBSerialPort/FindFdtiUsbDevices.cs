/*
 * Looks for the serial port whose Plug and Play device reports the manufacturer "FTDI" and hands
 * its COM name to MainScreen. At the same time, a background worker raises a "USB Not Detected"
 * message after a short delay. MainFTDIPorts starts the worker, then FindPortByManufacturer scans
 * the WMI device list from FindPorts. ParseCOMName takes the port name from inside the last
 * parentheses of a device's Name. The worker and its tick counter are static, so every call shares
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace Banshee.USBSerialPort
{
    class FindFdtiUsbDevices
    {
        public static void MainFTDIPorts()
        {
            // The shared static worker keeps one DoWork subscription however often this runs.
            USBTimeOut.DoWork -= new DoWorkEventHandler(USBTimeOut_DoWork);
            USBTimeOut.DoWork += new DoWorkEventHandler(USBTimeOut_DoWork);
            USBTimeOut.WorkerSupportsCancellation = true;
         
            // RunWorkerAsync throws InvalidOperationException on a worker that is already busy, so
            // a repeat call leaves the running timer alone.
            if (USBTimeOut.IsBusy != true)
            {
                USBTimeOut.RunWorkerAsync();
            }

            
            string FTDI_Port = FindPortByManufacturer("FTDI");


            if (FTDI_Port != null)
            {
                CalroNia.MainScreen.ftdiCOMPort = Convert.ToString(FTDI_Port);
            }
        }


        /// <summary>
        /// Collects the port name of each device whose Caption contains "COM". A device whose
        /// Caption or Name is missing throws inside the try and is skipped.
        /// </summary>
        static String[] FindAllPorts()
        {
            List<String> comPorts = new List<string>();


            foreach (ManagementObject obj in FindPorts())
            {
                try
                {
                    if (obj["Caption"].ToString().Contains("COM"))
                    {
                        String COMName = ParseCOMName(obj);
                        if (COMName != null)
                            comPorts.Add(COMName);
                    }
                        
                    
                }
                catch (Exception)
                {
               
                }
           }

            return comPorts.ToArray();
        }

        /// <summary>
        /// Returns the port name of the first device whose Description contains "COM", or
        /// String.Empty if none does.
        /// </summary>
        static String FindPortByDescription(String Description)
        {
            foreach (ManagementObject obj in FindPorts())
            {
                try
                {
                    if (obj["Description"].ToString().Contains("COM"))
                    {
                        String COMName = ParseCOMName(obj);
                        if (COMName != null)
                            return COMName;
                    }
                }
                catch (Exception)
                {
                    obj.Dispose();
                }
            }
            return String.Empty;
        }

        static String FindPortByManufacturer(String Manufacturer)
        {
            foreach (ManagementObject obj in FindPorts())
            {
                
                try
                {
                    // Both sides are lowered, so "FTDI" matches "ftdi", but the whole string must
                    // match and "FTDI Inc" does not.
                    if (obj["Manufacturer"].ToString().ToLower().Equals(Manufacturer.ToLower()))
                    {
                        String COMName = ParseCOMName(obj);
                        if (COMName != null)
                            return COMName;
                    }
                        
                }
                catch (Exception)
                {
                 
                }
            }
            // No match gives String.Empty rather than null.
            return String.Empty;
        }

        public static ManagementObject[] FindPorts()
        {
            // Queries every Plug and Play device, not only serial ports; the callers' filters do
            // the narrowing.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMv2", "SELECT * FROM Win32_PnPEntity");
            List<ManagementObject> ports = new List<ManagementObject>();

            foreach (ManagementObject obj in searcher.Get())
            {
                ports.Add(obj);
            }

            return ports.ToArray();
        }
        /// <summary>
        /// Tick count shared with the worker; it is reset to 0 only after the not-detected dialog
        /// is dismissed.
        /// </summary>
        public static int FindUSBTimeOut = 0;
        public static BackgroundWorker USBTimeOut = new BackgroundWorker();
        
        /// <summary>
        /// For "USB Serial Port (COM5)", start and end point at the last "(" and ")", and the text
        /// between them, "COM5", is returned. "Device (A) (COM7)" gives "COM7". If either bracket
        /// is missing the result is null, and if ")" comes before "(" Substring throws, which the
        /// callers' catch blocks absorb.
        /// </summary>
        static String ParseCOMName(ManagementObject obj)
        {
            String capString = obj["Name"].ToString();


            int start = capString.LastIndexOf("(");
            int end = capString.LastIndexOf(")");


            if (start != -1 && end != -1)
            {
                capString = capString.Substring(start + 1, (end - start) - 1);
                return capString;
            }
            return null;
        }

        static void USBTimeOut_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            //This method will run on a thread other than the UI thread.
            //Be sure not to manipulate any Windows Forms controls created
            //on the UI thread from this method.
            while (!worker.CancellationPending)
            {
                // The count rises at 0, 250, 500 ms and so on, so it reaches 10 about 2.25 s after
                // the worker starts.
                FindUSBTimeOut = FindUSBTimeOut + 1;
                if (FindUSBTimeOut == 10)
                {
                    CalroNia.MainScreen.USBnotDetected.Start();
                    DialogResult result;

                    // MessageBox.Show blocks this worker thread, so counting stops until the
                    // dialog is closed.
                    result = MessageBox.Show("USB Not Detected Click Ok To Continue", "USB Not Detected",
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Hand);

                    // OK is the only button, so closing the dialog resets the count and requests
                    // cancellation. The loop then exits at its next check, after one more sleep.
                    if (result == DialogResult.OK)
                    {
                        FindUSBTimeOut = 0;
                        USBTimeOut.CancelAsync();
                        USBTimeOut.Dispose();
                        GC.Collect();
                    }

                }

                Thread.Sleep(250);
            }
        }
    }
}
