/*
 * Runs a Modbus RTU link to a controller over an FTDI USB serial port and swaps configuration
 * sub-forms into a docked panel. The constructor configures the shared static serial port and the
 * Modbus master built on it, and Load starts the VGTStatus loop and docks the first page.
 * Connecting is a state machine keyed on ConnectButton.Text: Connect_Click hands off to
 * Runconnenctionthread, which starts ConnectionbackgroundWorker; that worker finds and opens the
 * port, starts the polling threads and waits until ModbusFirmware turns positive. Read and Save
 * only raise flags in NModBus, and closing clears ScreenRunning before the process exits.
 */
using Modbus.Device;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace CalroNia
{
    public partial class MainScreen : Form
    {

        /// <summary>
        /// The constructor sets up Banshee.nModbus4.NModBus.master, not this field.
        /// </summary>
        public IModbusSerialMaster master;

        #region Modbus Variables and Variables


        #region Modbus Read/Write Variables


        /// <summary>
        /// The connection worker reaches MainFTDIPorts and USBTimeOut through the type, since they
        /// are static, not through this instance.
        /// </summary>
        private Banshee.USBSerialPort.FindFdtiUsbDevices FTDIcomPort = new Banshee.USBSerialPort.FindFdtiUsbDevices();

        /// <summary>
        /// startAddress keeps the ushort default of 0 until something assigns it.
        /// </summary>
        public byte slaveId = 21;
        public ushort startAddress;
        public ushort numRegisters = 71;

   

        #endregion // END


        #region Windows Form and Thred Instance

        /// <summary>
        /// Static, so every MainScreen shares one worker; each constructor call attaches another
        /// DoWork handler to it.
        /// </summary>
        public static BackgroundWorker ConnectionbackgroundWorker = new BackgroundWorker();                     // Windows Form - Background Thread Instance   

        /// <summary>
        /// Shared with the RTU master the constructor creates; its framing is set in the
        /// constructor and its PortName by the connection worker before Open.
        /// </summary>
        public static SerialPort FTDISerialPort = new SerialPort();                                             // Serial Port Instance

        #endregion // END


        #region Software / Hardware Version

        /// <summary>
        /// Copied into Software_Version_label by the constructor.
        /// </summary>
        public static string SWVersion = "1.5";                                                                 // Software Version

        /// <summary>
        /// Null means no port has been chosen. The worker copies this into FTDISerialPort.PortName
        /// right after MainFTDIPorts returns, and every disconnect, failure and not-detected path
        /// sets it back to null so the next connect searches again.
        /// </summary>
        public static string ftdiCOMPort = null;  

        #endregion // END

        #region Changes made Or Not

        public static bool Changedetected = false;                                                              // Check for changes made to EEPROM Window Selections

        public bool HolsetInstallSelect;
        public bool HolsetVGTSpantest;
        public bool HolsetVGTCalibrate;

        public bool Write_Modbus;
        public bool Read_Modbus;

        public bool Reset_D;
        public bool Duramax_PowerstokeSelect;
        #endregion // END



        // MainScreen Variables

        #region Outputs

        public static bool Output1_selected = false;
        /// <summary>
        /// TreeView_AfterSelect sets these so that exactly one is true after an "Output N" node is
        /// picked; other nodes leave them unchanged.
        /// </summary>
        public static bool Output2_selected = false;
        public static bool Output3_selected = false;
        public static bool Output4_selected = false;

        #endregion // END 
  

        #region Turbine Housing

        /// <summary>
        /// Each sub-form case in TreeView_AfterSelect clears this before swapping pages; nothing in
        /// this class sets it true.
        /// </summary>
        public static bool Calibration_Open = false;

        #endregion // END
      

        #endregion



        #region Jideco

        public bool JidecoCalibrate;

        #endregion // END


        #region Turbo Swap Logger


        /// <summary>
        /// This instance field is separate from Datalogger.SaveData_Loger, the flag the stop branch
        /// of DataLogButton_Click actually raises.
        /// </summary>
        public bool SaveData_Loger;

        public bool Start_Logger_Worker;
        public bool Start_Logger_Worker2;

        /// <summary>
        /// Starts the data log, or, while one runs, has it save its workbook in
        /// "Desktop\SOLROTIA Data Logs". The loop leaves DataLogworker false after a run, so it is
        /// set again before each start.
        /// </summary>
        private void DataLogButton_Click(object sender, EventArgs e)
        {
            // Start_Logger_Worker is the toggle state; only this handler flips it.
            if (Start_Logger_Worker == false)
            {
                // CreateDirectory leaves an existing folder as it is, so each start can call it.
                System.IO.Directory.CreateDirectory(Banshee.UIControls.Datalogger.Filepath + "\\SOLROTIA Data Logs");
                Banshee.UIControls.Datalogger.DataLogworker = true;
                // A fresh Thread is built each time because a Thread that has run cannot be
                // started again.
                Banshee.UIControls.Datalogger.Datalogthread = new Thread(Banshee.UIControls.Datalogger.Data_logger);
                Banshee.UIControls.Datalogger.Datalogthread.Start();
                Start_Logger_Worker = true;
                DataLogButton.Text = "Stop Data Log";
            }
            else
            {
                // The stop branch does not wait for the logger thread; the button flips back at
                // once while the save happens on that thread.
                Banshee.UIControls.Datalogger.SaveData_Loger = true;
                Start_Logger_Worker = false;
                DataLogButton.Text = "Start Data Log";
            }
        }

        /// <summary>
        /// Opens service logs on a separate thread.
        /// </summary>
        private void ServiceLogsButton_Click(object sender, EventArgs e)
        {
            new Banshee.UIControls.OpenServiceLogs();
            // Start is called on the static thread right after construction; calling Start on a
            // Thread object that has already run throws ThreadStateException.
            Banshee.UIControls.OpenServiceLogs.OpenServicethread.Start();
        }

        #endregion // END


        #region Thread


        /// <summary>
        /// pull_modbus and UIStatusboxthread are created by the connection worker on its first pass
        /// that finds the port open.
        /// </summary>
        Thread pull_modbus;
        Thread UIStatusboxthread;
        /// <summary>
        /// Created in the constructor and started in Form1_Load.
        /// </summary>
        Thread VGTStatus_Thread;

        #endregion

        public static uint MaxEngineRPMs;



        #region Initialize Form Variables

        public static bool Banshee_Splash = false;
        public static bool LanbeLix_Splash = false;

        /// <summary>
        /// The sub-form now shown inside MainPanel; each tree selection hides it and replaces it
        /// with a new one, leaving the hidden form in MainPanel.Controls.
        /// </summary>
        public static Form DocktoMainPanel;

        /// <summary>
        /// VGTStatus loops while this is true; MainScreen_FormClosing sets it false.
        /// </summary>
        public static bool ScreenRunning = true;       // Bool to Check if Windows are Open/Closed for Closing Threads

        /// <summary>
        /// Rebuilt at the end of its own body so that it can be started again.
        /// </summary>
        public static Thread USBnotDetected;                                               // Thread if USB is not Detected


        #endregion // END

    

        /// <summary>
        /// Static copy of the last node TreeView_AfterSelect received.
        /// </summary>
        public static TreeNode node;


        public MainScreen()
        {
            // Must run first: the later lines write into controls it creates.
            this.InitializeComponent();


            VGTStatus_Thread = new Thread(VGTStatus);

            /////#### MODBUS SETUP #### /////

            Banshee.nModbus4.NModBus.master = Modbus.Device.ModbusSerialMaster.CreateRtu(MainScreen.FTDISerialPort);            // Configure Modbus for RTU Format                            
            // With up to 1000 retries, each waiting up to 1000 ms for a reply plus 1000 ms before
            // retrying, one request that never gets an answer can hold its caller for about 2000
            // seconds.
            Banshee.nModbus4.NModBus.master.Transport.Retries = 1000;                                                           // Automatically Retry 
            Banshee.nModbus4.NModBus.master.Transport.ReadTimeout = 1000;                                                       // Read Timeout - milliseconds
            Banshee.nModbus4.NModBus.master.Transport.WriteTimeout = 1000;                                                      // Write Timeout - milliseconds
            Banshee.nModbus4.NModBus.master.Transport.WaitToRetryMilliseconds = 1000;                                            // Wait X amount of milliseconds to retry Modbus Tx

            // 115200 baud, 8 data bits, no parity, one stop bit; the controller must use the same
            // framing. These can be set here because the port is only opened later by the worker.
            MainScreen.FTDISerialPort.BaudRate = 115200;                                                                        // Set Serial Port to 115,200 baud
            MainScreen.FTDISerialPort.DataBits = 8;                                                                             // Data Bits for Modbus
            MainScreen.FTDISerialPort.Parity = Parity.None;                                                                     // Set Parity Bits to None
            MainScreen.FTDISerialPort.StopBits = StopBits.One;                                                                  // One Stop Bit

            /////#### MODBUS SETUP #### /////



            this.Software_Version_label.Text = "Software Version: " + SWVersion;



            // Attached to the static worker, so the handler runs against this form's controls.
            ConnectionbackgroundWorker.DoWork += new DoWorkEventHandler(this.ConnectionbackgroundWorker_DoWork);
            // Without this, the CancelAsync calls in this class would throw
            // InvalidOperationException.
            ConnectionbackgroundWorker.WorkerSupportsCancellation = true;

            USBnotDetected = new Thread(USBNotdectedThread);


        }



        private void Form1_Load(object sender, EventArgs e)  // Main Menu Load Items
        {


            // Tree and Read/Save stay disabled until the worker sees a firmware version; VGTStatus
            // then keeps Read/Save in step with the connection.
            treeView.Enabled = false;
            ReadButton.Enabled = false;
            WriteButton.Enabled = false;

        


            // Turns off the check that throws when a control is touched from a thread other than
            // its creator. The worker, connect, disconnect and status threads all write control
            // properties directly, so this has to come before VGTStatus_Thread starts.
            Control.CheckForIllegalCrossThreadCalls = false;
            VGTStatus_Thread.Start();                               // VGT Status  


            #region Font Style

            // Takes the system icon-title font now and again whenever window preferences change;
            // the handler is removed in FormClosing because SystemEvents is static and would keep
            // this form referenced.
            Font = SystemFonts.IconTitleFont;
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            #endregion






            #region OpenWindow / Dock Form



            // TopLevel must be false before Controls.Add, which rejects a top-level form with
            // ArgumentException; Dock Fill sizes it to MainPanel.
            DocktoMainPanel = new TreeViewFormLoad() { TopLevel = false };
            MainPanel.Controls.Add(DocktoMainPanel);
            DocktoMainPanel.Dock = DockStyle.Fill;
            DocktoMainPanel.Show();

            #endregion // END

            



        }
        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)     // Font Check
        {
            // Only window-category preference changes refresh the font.
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                Font = SystemFonts.IconTitleFont;
            }
        }

        #region COM Port Connection Handling

        private void Connect_Click(object sender, EventArgs e)
        {
            // Runs on its own thread so the sleeps and waits below keep the UI thread free.
            Thread ConnectTHread = new Thread(Runconnenctionthread);
            ConnectTHread.Start();
        }


        private void Runconnenctionthread()
        {
            // Disabled first so repeated clicks do nothing while this runs; the disconnect,
            // failure, crash and not-detected paths enable it again.
            ConnectButton.Enabled = false;


            // Cleared up front, so the check at the end only reacts to a desync raised while this
            // method was running.
            if (Banshee.nModbus4.NModBus.USBdesynced == true)
            {
                Banshee.nModbus4.NModBus.USBdesynced = false;
            }



            // "Connect" and "Disconnected" both start a new attempt; "Failed" matches no branch,
            // and the worker resets it to "Connect" once its message box is closed.
            if (ConnectButton.Text == "Connect" || ConnectButton.Text == "Disconnected")
            {

                ConnectButton.Text = "Connecting";
                VGTStatusbox.BackColor = Color.LightGray;


                // RunWorkerAsync throws InvalidOperationException on a busy worker, so a run
                // already in progress is left alone.
                if (ConnectionbackgroundWorker.IsBusy != true)
                {
                    Thread.Sleep(500);
                    ConnectionbackgroundWorker.RunWorkerAsync();
                }

            }
            else if (ConnectButton.Text == "Connecting")
            {
                // Stops an attempt in progress: the disconnect thread closes the port and
                // CancelAsync ends the worker's loop at its next check.
                Thread DisconnectThread = new Thread(Disconnect_thread);
                DisconnectThread.Start();

                ConnectionbackgroundWorker.CancelAsync();
            }
            else if (ConnectButton.Text == "Disconnect")
            {
                

           
                // Controls go inactive before the port closes, so no page or button is used on a
                // closing link.
                treeView.Enabled = false;
                ReadButton.Enabled = false;
                WriteButton.Enabled = false;

                treeView.CollapseAll();

                Thread.Sleep(25);


                Thread DisconnectThread = new Thread(Disconnect_thread);
                DisconnectThread.Start();

   
          

            }


            if (Banshee.nModbus4.NModBus.USBdesynced == true)
            {
                // Called directly rather than on a new thread, so this thread waits on the message
                // box until OK is clicked.
                Modbus_CrashedResetThread();
                Banshee.nModbus4.NModBus.USBdesynced = false;
            }



        }


        private void Disconnect_thread()
        {
           
            // The flag drops 100 ms before Close, so VGTStatus and any other code polling
            // BansheeConnected see false before the port goes away.
            Banshee.nModbus4.NModBus.BansheeConnected = false;
            Thread.Sleep(100);

            FTDISerialPort.Close();

            VGTStatusbox.Text = "User Disconnected";

       



            FirmwareVersionLabel.Text = "Firmware Version: User Disconnected";
            // The worker's success test is ModbusFirmware > 0, so zeroing it makes the next
            // connect wait for a fresh value.
            Banshee.nModbus4.NModBus.ModbusFirmware = 0;

            ftdiCOMPort = null;
        

            ConnectButton.Enabled = true;
            // "Disconnected" routes the next click back into the connect branch.
            ConnectButton.Text = "Disconnected";
            
         


        }


        /// <summary>
        /// Same teardown as Disconnect_thread, but it marks the status box red and reports the
        /// failure.
        /// </summary>
        public void Modbus_CrashedResetThread()         // If Modbus fails to write/read 
        {
            Thread.Sleep(100);

            // Set first so that a click during the 100 ms pause or while the message box is open
            // already starts a new connection.
            ConnectButton.Text = "Disconnected";
       
            VGTStatusbox.Text = "USB Link Failure";
            VGTStatusbox.BackColor = Color.Red;

            FirmwareVersionLabel.Text = "Firmware Version: USB Error, System Disconnected";

            Banshee.nModbus4.NModBus.BansheeConnected = false;
            FTDISerialPort.Close();
            ConnectButton.Enabled = true;


            ftdiCOMPort = null;


            Banshee.nModbus4.NModBus.ModbusFirmware = 0;


            // The owner is a new TopMost form, so the box opens above other windows.
            MessageBox.Show(new Form() { TopMost = true }, "Communication Link Failed Click Ok To Continue", "Controller Link Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);


        }

        private void USBNotdectedThread()
        {
           
            // Puts the UI back to the "Connect" state and stops the worker after the USB device is
            // not found.
            FirmwareVersionLabel.Text = "Firmware Version: USB Not Detected";

            VGTStatusbox.Text = "USB Not Detected";
            ConnectButton.Text = "Connect";
            ConnectButton.Enabled = true;

      

            ftdiCOMPort = null;

            

            // Ends the worker's loop at its next check.
            ConnectionbackgroundWorker.CancelAsync();
            ConnectionbackgroundWorker.Dispose();

            // The running Thread cannot be restarted, so the field gets a new one for the next
            // time.
            USBnotDetected = new Thread(USBNotdectedThread);

        }


        #endregion // END


        #region Read Button / Restore Button

        private void ReadButton_Click(object sender, EventArgs e)
        {
            // Only raises the flag; VGTStatus disables Read and Save while it or
            // WriteMobusSettings is true, so the buttons come back once the flag is cleared.
            Banshee.nModbus4.NModBus.ReadMobusSettings = true;
        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            // The thread only sets the flag and then ends.
            Thread SaveThread_Handling = new Thread(SaveThread);
            SaveThread_Handling.Start();
        }

        private void SaveThread()
        {
            Banshee.nModbus4.NModBus.WriteMobusSettings = true;
        }




        #endregion // END



        /// <summary>
        /// Polls every 10 ms until ScreenRunning goes false.
        /// </summary>
        private void VGTStatus()       // Main Controller Status Text
        {

            while (ScreenRunning == true)
            {


                // A change is handed to the UI thread: Mono's text box breaks when another thread
                // sets its text while the UI thread lays it out.
                if (VGTStatusbox.Text != Banshee.UIControls.UIStatusboxUpdate.VGTStatusboxString || VGTStatusbox.BackColor != Banshee.UIControls.UIStatusboxUpdate.VGTStatusboxColor)
                    VGTStatusbox.BeginInvoke((MethodInvoker)delegate
                    {
                        VGTStatusbox.Text = Banshee.UIControls.UIStatusboxUpdate.VGTStatusboxString;
                        VGTStatusbox.BackColor = Banshee.UIControls.UIStatusboxUpdate.VGTStatusboxColor;
                    });



                // Read and Save are enabled only while connected and neither a read nor a write
                // flag is set. Example: connected with WriteMobusSettings true gives both
                // disabled. Because this runs every 10 ms, any other code that enables these
                // buttons is overridden within about 10 ms.
                if (Banshee.nModbus4.NModBus.BansheeConnected == true)
                {
                    if ((Banshee.nModbus4.NModBus.WriteMobusSettings == true) || (Banshee.nModbus4.NModBus.ReadMobusSettings == true))
                    {
                        // Set from this thread directly, which depends on
                        // CheckForIllegalCrossThreadCalls being false.
                        WriteButton.Enabled = false;
                        ReadButton.Enabled = false;
                    }
                    else
                    {
                        WriteButton.Enabled = true;
                        ReadButton.Enabled = true;
                    }


                }
                else
                {
                    WriteButton.Enabled = false;
                    ReadButton.Enabled = false;
                }

                Thread.Sleep(10);
            }

        }








      

        #region Tree View Handling - Opening Subforms

        /// <summary>
        /// Runs on the UI thread, so the sleeps below pause the window: a Turbo Selection pick
        /// waits 50 + 100 + 50 = 200 ms.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)           // After OPening Subforms TreeView
        {
            node = treeView.SelectedNode;

            Thread.Sleep(50);

            // Matched on Text because the designer reuses node Names such as "Node0" and "Node2".
            // A Text with no case only costs the 50 ms sleep.
            switch (node.Text)
            {



                #region Controller Inputs



                case "Controller Inputs":

                    // Parent nodes only expand; they open no page.
                    treeView.SelectedNode.Expand();

                    break;

                // Each page case clears Calibration_Open, hides the current page, then builds a
                // new non-top-level form, adds it to MainPanel, docks it to fill and shows it.
                case "Turbo Selection":

                    Calibration_Open = false;


                    Thread.Sleep(100);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    // A new form is built on every pick, so a page always opens fresh rather than
                    // showing earlier state.
                    DocktoMainPanel = new TreeViewTurboSelection() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();
                            

                    break;

                case "MAP Sensor":      

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewInputMAP() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Exhaust Pressure Sensor":      

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewInputExhaustPressureSensor() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Engine Speed (RPMs)":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewInputEngineRPMs() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();


                    break;


                case "Turbine Speed (RPMs)":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewInputTurbineRPMs() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();
                    break;



                #endregion // END






				#region Turbo Output


                case "Output 1":

                    Calibration_Open = false;
                    // Only this case's flag is set true, so the Output page can tell which of the
                    // four it shows.
                    Output1_selected = true;
                    Output2_selected = false;
                    Output3_selected = false;
                    Output4_selected = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewOutput1() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Output 2":


                    Calibration_Open = false;
                    Output1_selected = false;
                    Output2_selected = true;
                    Output3_selected = false;
                    Output4_selected = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewOutput2() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Output 3":

                    Calibration_Open = false;
                    Output1_selected = false;
                    Output2_selected = false;
                    Output3_selected = true;
                    Output4_selected = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewOutput3() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Output 4":

                    Calibration_Open = false;
                    Output1_selected = false;
                    Output2_selected = false;
                    Output3_selected = false;
                    Output4_selected = true;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewOutput4() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();


                    break;

                #endregion // END


                #region Control Logic


                case "Cold Start | Wet Stack Pre.":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewLogicColdStart() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();


                    break;

                case "Exhaust Brake Control":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewLogicExhuastBrakeControl() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Gauges":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewGauges() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Input Voltages":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewGaugeVoltages() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "VGT Control Logic":

                    // Parent node: it only expands.
                    treeView.SelectedNode.Expand();

                    break;



                case "Drive | Boost Ratio (Logic)":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewLogicPID() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Variable Ratio":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewLogicPID_VariableRatio() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Boost / Turbine (Logic)":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewLogicTabel1() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Digital Wastegate":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewSafetyWastegate() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;
                #endregion // END

                #region Safety Functions


                case "Engine Speed":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewSafetyEngineSpeed() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

                case "Turbine Speed Limitor":

                    Calibration_Open = false;

                    Thread.Sleep(50);

                    DocktoMainPanel.Hide();

                    Thread.Sleep(50);

                    DocktoMainPanel = new TreeViewSafetyTurbineLimitor() { TopLevel = false };
                    MainPanel.Controls.Add(DocktoMainPanel);
                    DocktoMainPanel.Dock = DockStyle.Fill;
                    DocktoMainPanel.Show();

                    break;

               
                    #endregion // END
            }



        }

        #endregion



        #region COM_PORT
        /// <summary>
        /// Runs up to every 100 ms until cancelled. CheckFTDI counts passes, and on the pass where
        /// it reads 25, about 2.75 s in (25 sleeps of 100 ms plus the first pass's 250 ms), the
        /// attempt fails unless a firmware version has shown up.
        /// </summary>
        private void ConnectionbackgroundWorker_DoWork(object sender, DoWorkEventArgs e)       // Connection Thread for COM port Detection
        {

            int CheckFTDI = 0;

            BackgroundWorker worker = sender as BackgroundWorker;

            Boolean CheckDeviceID = true;
            // The poll and status threads start once per worker run, on the first pass that finds
            // the port open.
            Boolean PollThreadsStarted = false;


            while (!worker.CancellationPending)
            {

                

                // The device search runs once per worker run. If ftdiCOMPort is already set, it is
                // skipped and the port keeps the PortName it had.
                if (CheckDeviceID == true)
                {

                    if (ftdiCOMPort == null)        // Check FTDI is NULL before using FTDI Check
                    {
                        Banshee.USBSerialPort.FindFdtiUsbDevices.MainFTDIPorts();                                     // Detect FTDI USB Port #

                        MainScreen.FTDISerialPort.PortName = ftdiCOMPort;
                        CheckDeviceID = false;

                        FirmwareVersionLabel.Text = "Firmware Version: Connecting";

                        Thread.Sleep(250);
                    }

                }

                //////////////////////

                #region Connect and Run USB COM Port

                if (ConnectButton.Text == "Connecting")
                {

                    // Open throws if the port name is null or cannot be opened; BackgroundWorker
                    // catches an exception from DoWork and ends the run.
                    if (FTDISerialPort.IsOpen == false)
                    {

                        FTDISerialPort.Open();
                        // Raised as soon as the port opens, before any firmware version confirms a
                        // controller is there.
                        Banshee.nModbus4.NModBus.BansheeConnected = true;
                    }

                    if (FTDISerialPort.IsOpen == true)
                    {
                        if (PollThreadsStarted == false)
                        {
                            // Pull Modbus Data From Micro
                            pull_modbus = new Thread(Banshee.nModbus4.NModBus.Pull_Modbus);
                            pull_modbus.Start();


                            // Main Status Box Update
                            UIStatusboxthread = new Thread(Banshee.UIControls.UIStatusboxUpdate.UIUpdateThread);
                            UIStatusboxthread.Start();
                            PollThreadsStarted = true;
                        }



                        // Repeats on every pass while the port is open, cancelling and resetting
                        // the USB search timeout.
                        Banshee.USBSerialPort.FindFdtiUsbDevices.USBTimeOut.CancelAsync();
                        Banshee.USBSerialPort.FindFdtiUsbDevices.USBTimeOut.Dispose();

                        Banshee.USBSerialPort.FindFdtiUsbDevices.FindUSBTimeOut = 0;


                        // ModbusFirmware is zeroed by each disconnect path, so a positive value
                        // means it has been set since the last reset; that is the sign that the
                        // controller is up.
                        if (Banshee.nModbus4.NModBus.ModbusFirmware > 0)
                        {

                            Thread.Sleep(100);
                            FirmwareVersionLabel.Text = "Firmware Version: v" + Convert.ToString(Banshee.nModbus4.NModBus.ModbusFirmware);
                            ConnectButton.Text = "Disconnect";
                            ConnectButton.Enabled = true;
                            treeView.Enabled = true;
                            ReadButton.Enabled = true;
                            WriteButton.Enabled = true;

                    
                            
                 

                            // Cancelling its own worker makes the while test fail after this pass;
                            // the CheckFTDI++ and 100 ms sleep below still run once.
                            ConnectionbackgroundWorker.CancelAsync();
                            ConnectionbackgroundWorker.Dispose();
                        }

                       



                    }

                    // The check sits inside the "Connecting" branch, so it applies only while an
                    // attempt is active; the port is closed and everything reset before the user
                    // is told.
                    if (CheckFTDI == 25)
                    {
                        FTDISerialPort.Close();

                        CheckFTDI = 0;
                     



                        FirmwareVersionLabel.Text = "Firmware Version: Controller Not Detected";
                        VGTStatusbox.Text = "Controller Not Detected";
                        ConnectButton.Text = "Failed";

                        ftdiCOMPort = null;


                        ConnectionbackgroundWorker.CancelAsync();
                        ConnectionbackgroundWorker.Dispose();

                        // The worker waits here until OK is clicked and only then allows a new
                        // attempt.
                        if (MessageBox.Show(new Form() { TopMost = true }, "Failed To Connect To Controller. Click OK To Close Message.", "Diesel Force Controller Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK){
                            ConnectButton.Enabled = true;
                            ConnectButton.Text = "Connect";
                        }

                    
                    }
                }
                #endregion // END

                // Counts passes whether or not the port opened.
                CheckFTDI++;



                Thread.Sleep(100);



            }
        }
        #endregion





        #region Close / Creash / System Exit

        private void MainScreen_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Ends the VGTStatus loop, which checks this flag every 10 ms; the 50 ms sleep gives
            // it time to see it.
            ScreenRunning = false;
            Thread.Sleep(50);
          

            // Only an established link ("Disconnect" text) is closed here, with the same
            // drop-flag, wait, close order as Disconnect_thread.
            if (ConnectButton.Text == "Disconnect")
            {

                Banshee.nModbus4.NModBus.BansheeConnected = false;


                Thread.Sleep(100);

                FTDISerialPort.Close();

                Thread.Sleep(25);
            }


            // A new delegate instance works for removal because delegates compare by target and
            // method.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);


            Thread.Sleep(50);

        }

        private void MainScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
             // The threads in this class are created with new Thread and stay foreground, which
             // would keep the process alive; Exit ends them with the process.
             Environment.Exit(0);
        }


        #endregion // END



    }
}
