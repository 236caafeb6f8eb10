/*
 * Shows the live engine RPM and lets the user choose which engine-speed sensor setup is used, with
 * pulses per rev, pull resistor and active level editable only for "User Defined". Load fills the
 * controls from static NModBus values and starts a worker thread. While MainScreen.node.Text reads
 * "Engine Speed (RPMs)", that thread marshals each pass onto the UI thread, shows
 * NModBus.ModbusEngineRPM and writes the chosen entry back to NModBus.Modbus_Vehicle_ENG_SPD_Sel.
 * The combo box text is the only link between the selector read at load and the one written back.
 * Validated on the three inputs reloads them from NModBus and sets MainScreen.Changedetected.
 */
namespace CalroNia
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.Win32;
    using Banshee.nModbus4;
    #endregion

    
    public class TreeViewInputEngineRPMs : Form
    {
        #region Fields

        public string switchselection;

        /// <summary>
        /// Worker that runs EngineRPMThread; the constructor creates it and Load starts it, giving
        /// one polling thread per form instance.
        /// </summary>
        private System.Threading.Thread DisplayEngineRPMs;
        #endregion

        #region Constructors

        public TreeViewInputEngineRPMs()
        {
            InitializeComponent();
            DisplayEngineRPMs = new System.Threading.Thread(EngineRPMThread);
        }

        #endregion

        #region Methods

        private void TreeViewInputEngineRPMs_Load(object sender, EventArgs e)
        {
            // Follows the system icon-title font; SystemEvents_UserPreferenceChanged reapplies it
            // when window preferences change.
            Font = SystemFonts.IconTitleFont;

            // SystemEvents is static and keeps a reference to this handler, so the handler is
            // removed again in FormClosing and in Dispose.
            SystemEvents.UserPreferenceChanged += this.SystemEvents_UserPreferenceChanged;
            FormClosing += this.TreeViewInputEngineRPMs_FormClosing;
            
            // A thread that is already running or sleeping is not started again. Its first Invoke
            // cannot run until Load returns and the UI thread handles messages again, so it sees
            // the values set below.
            if (DisplayEngineRPMs.ThreadState == System.Threading.ThreadState.Stopped)
            {
                DisplayEngineRPMs.Start();
            }
            
            else if (DisplayEngineRPMs.ThreadState == System.Threading.ThreadState.Unstarted)
            {
                DisplayEngineRPMs.Start();
            }
            // The stored PPR must lie in 0 to 255, the NumericUpDown range, and the two indexes in
            // 0 to 2 and 0 to 1, the item counts; otherwise these setters throw
            // ArgumentOutOfRangeException before the switch runs.
            Input_6_PPR.Value = NModBus.Modbus_Banshee_Input_6_PPR;
            Input_6_UpDownR.SelectedIndex = NModBus.Modbus_Banshee_Input_6_UpDownR;
            Input_6_HighLow.SelectedIndex = NModBus.Modbus_Banshee_Input_6_HighLow;

            // Setting Text on a DropDownList combo selects the item with that text. Selectors 0
            // and 1 both select the first entry, so a stored 0 is written back as 1 on the
            // thread's first pass. A value with no case leaves nothing selected and the inputs
            // enabled, and the thread then writes no selector.
            switch (NModBus.Modbus_Vehicle_ENG_SPD_Sel)
            {
                case 0:
                    VehicleSelectioncomboBox.Text = "1993 - 1998 Dodge 5.9 Crank Sensor";
                    Input_6_PPR.Enabled = false;
                    Input_6_UpDownR.Enabled = false;
                    Input_6_HighLow.Enabled = false;
                    break;
                case 1:
                    VehicleSelectioncomboBox.Text = "1993 - 1998 Dodge 5.9 Crank Sensor";
                    Input_6_PPR.Enabled = false;
                    Input_6_UpDownR.Enabled = false;
                    Input_6_HighLow.Enabled = false;
                    break;
                case 2:
                    VehicleSelectioncomboBox.Text = "1999 - 2002 Dodge 5.9 CAM Sensor";
                    Input_6_PPR.Enabled = false;
                    Input_6_UpDownR.Enabled = false;
                    Input_6_HighLow.Enabled = false;
                    break;
                case 3:
                    VehicleSelectioncomboBox.Text = "1998.5 - 2000 Dodge 5.9 Crank Sensor";
                    Input_6_PPR.Enabled = false;
                    Input_6_UpDownR.Enabled = false;
                    Input_6_HighLow.Enabled = false;
                    break;
                case 4:
                    VehicleSelectioncomboBox.Text = "2003 - 2007.5 Dodge 5.9 Crank Sensor";
                    Input_6_PPR.Enabled = false;
                    Input_6_UpDownR.Enabled = false;
                    Input_6_HighLow.Enabled = false;
                    break;
                case 5:
                    VehicleSelectioncomboBox.Text = "2003 - 2007.5 Dodge 5.9 CAM Sensor";
                    Input_6_PPR.Enabled = false;
                    Input_6_UpDownR.Enabled = false;
                    Input_6_HighLow.Enabled = false;
                    break;
                // 0xFF is 255, the value the thread writes for "User Defined".
                case 0xFF:
                    VehicleSelectioncomboBox.Text = "User Defined";
                    Input_6_PPR.Enabled = true;
                    Input_6_UpDownR.Enabled = true;
                    Input_6_HighLow.Enabled = true;
                    Input_6_PPR.Value = NModBus.Modbus_Banshee_Input_6_PPR;
                    Input_6_UpDownR.SelectedIndex = NModBus.Modbus_Banshee_Input_6_UpDownR;
                    Input_6_HighLow.SelectedIndex = NModBus.Modbus_Banshee_Input_6_HighLow;
                    break;
            }
        }


        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if(e.Category == UserPreferenceCategory.Window)
            {
                Font = SystemFonts.IconTitleFont;
            }
        }
        
        /// <summary>
        /// Attached by the designer to Validated on all three Input_6 controls. In "User Defined"
        /// mode the polling thread copies these controls into NModBus on each pass. This handler
        /// reads those values back and flags MainScreen.Changedetected.
        /// </summary>
        private void EngineRPMs_Validated(object sender, EventArgs e)
        {
            Input_6_PPR.Value = NModBus.Modbus_Banshee_Input_6_PPR;
            Input_6_UpDownR.SelectedIndex = NModBus.Modbus_Banshee_Input_6_UpDownR;
            Input_6_HighLow.SelectedIndex = NModBus.Modbus_Banshee_Input_6_HighLow;
            MainScreen.Changedetected = true;

        }

        /// <summary>
        /// The loop test runs once per pass, so after the tree selection text changes the loop ends
        /// at the start of the next pass, about 40 ms later.
        /// </summary>
        private void EngineRPMThread()
        {
            while (MainScreen.node.Text == "Engine Speed (RPMs)")
            {
                // A Win32Exception starts the next pass. Any other exception disposes the form and
                // ends the thread.
                try
                {
                    // The controls are read and set on the UI thread.
                    Invoke((MethodInvoker)delegate
                    {
                        RPMtextBox.Text = Convert.ToString(NModBus.ModbusEngineRPM);

                        // Reverse of the Load mapping, keyed on the shown text because list order
                        // and selector numbers differ: the second list entry writes 3 and the
                        // third writes 2.
                        switch (VehicleSelectioncomboBox.Text)
                        {
                            case "1993 - 1998 Dodge 5.9 Crank Sensor":
                            
                                Input_6_PPR.Enabled = false;
                                Input_6_UpDownR.Enabled = false;
                                Input_6_HighLow.Enabled = false;
                                NModBus.Modbus_Vehicle_ENG_SPD_Sel = 1;
                                break;

                            case "1999 - 2002 Dodge 5.9 CAM Sensor":
                            
                                Input_6_PPR.Enabled = false;
                                Input_6_UpDownR.Enabled = false;
                                Input_6_HighLow.Enabled = false;
                                NModBus.Modbus_Vehicle_ENG_SPD_Sel = 2;
                                break;
                            case "1998.5 - 2000 Dodge 5.9 Crank Sensor":
                            
                                Input_6_PPR.Enabled = false;
                                Input_6_UpDownR.Enabled = false;
                                Input_6_HighLow.Enabled = false;
                                NModBus.Modbus_Vehicle_ENG_SPD_Sel = 3;
                                break;
                            case "2003 - 2007.5 Dodge 5.9 Crank Sensor":
                            
                                Input_6_PPR.Enabled = false;
                                Input_6_UpDownR.Enabled = false;
                                Input_6_HighLow.Enabled = false;
                                NModBus.Modbus_Vehicle_ENG_SPD_Sel = 4;
                                break;
                            case "2003 - 2007.5 Dodge 5.9 CAM Sensor":
                                Thread.Sleep(50);
                                Input_6_PPR.Enabled = false;
                                Input_6_UpDownR.Enabled = false;
                                Input_6_HighLow.Enabled = false;
                                NModBus.Modbus_Vehicle_ENG_SPD_Sel = 5;
                                break;
                            case "User Defined":
                                NModBus.Modbus_Vehicle_ENG_SPD_Sel = 255;
                                Input_6_PPR.Enabled = true;
                                Input_6_UpDownR.Enabled = true;
                                Input_6_HighLow.Enabled = true;
                                // Convert.ToUInt16 takes the whole-number PPR, which fits in 0 to
                                // 255. A SelectedIndex of -1 makes Convert.ToUInt16 throw
                                // OverflowException, and the outer catch then disposes the form.
                                NModBus.Modbus_Banshee_Input_6_PPR = Convert.ToUInt16(Input_6_PPR.Value);
                                NModBus.Modbus_Banshee_Input_6_UpDownR = Convert.ToUInt16(Input_6_UpDownR.SelectedIndex);
                                NModBus.Modbus_Banshee_Input_6_HighLow = Convert.ToUInt16(Input_6_HighLow.SelectedIndex);
                                break;
                        }
                    });
                    // The pause runs on the worker thread, so the UI thread stays free between
                    // passes.
                    Thread.Sleep(40);
                }
                catch (Win32Exception) { continue; }
                catch ( Exception) { Dispose(); return; }
            }
        }

        private void VehicleSelectioncomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void Input_6_PPR_ValueChanged(object sender, EventArgs e)
        {

        }

        private void TreeViewInputEngineRPMs_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= this.SystemEvents_UserPreferenceChanged;
        }



        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Any exception raised while disposing is caught and dropped here, so it never reaches
            // the caller or the polling thread's catch.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                // Also reached when the polling thread disposes the form without a close.
                SystemEvents.UserPreferenceChanged -= this.SystemEvents_UserPreferenceChanged;
                base.Dispose(disposing);
            }
            catch (Exception) { }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.VehicleSelectioncomboBox = new System.Windows.Forms.ComboBox();
            this.Input_6_HighLow = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Input_6_UpDownR = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Input_6_PPR = new System.Windows.Forms.NumericUpDown();
            this.Label12 = new System.Windows.Forms.Label();
            this.RPMtextBox = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Input_6_PPR)).BeginInit();
            this.SuspendLayout();
            // 
            // VehicleSelectioncomboBox
            // 
            this.VehicleSelectioncomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VehicleSelectioncomboBox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.VehicleSelectioncomboBox.FormattingEnabled = true;
            this.VehicleSelectioncomboBox.Items.AddRange(new object[] {
            "1993 - 1998 Dodge 5.9 Crank Sensor",
            "1998.5 - 2000 Dodge 5.9 Crank Sensor",
            "1999 - 2002 Dodge 5.9 CAM Sensor",
            "2003 - 2007.5 Dodge 5.9 Crank Sensor",
            "2003 - 2007.5 Dodge 5.9 CAM Sensor",
            "User Defined"});
            this.VehicleSelectioncomboBox.Location = new System.Drawing.Point(229, 24);
            this.VehicleSelectioncomboBox.Name = "VehicleSelectioncomboBox";
            this.VehicleSelectioncomboBox.Size = new System.Drawing.Size(361, 33);
            this.VehicleSelectioncomboBox.TabIndex = 203;
            this.VehicleSelectioncomboBox.SelectedIndexChanged += new System.EventHandler(this.VehicleSelectioncomboBox_SelectedIndexChanged);
            // 
            // Input_6_HighLow
            // 
            this.Input_6_HighLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Input_6_HighLow.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Input_6_HighLow.FormattingEnabled = true;
            this.Input_6_HighLow.Items.AddRange(new object[] {
            "Active High",
            "Active Low"});
            this.Input_6_HighLow.Location = new System.Drawing.Point(229, 219);
            this.Input_6_HighLow.Name = "Input_6_HighLow";
            this.Input_6_HighLow.Size = new System.Drawing.Size(180, 33);
            this.Input_6_HighLow.TabIndex = 199;
            this.Input_6_HighLow.Validated += new System.EventHandler(this.EngineRPMs_Validated);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(13, 223);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(149, 25);
            this.label18.TabIndex = 198;
            this.label18.Text = "Active High/Low";
            // 
            // Input_6_UpDownR
            // 
            this.Input_6_UpDownR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Input_6_UpDownR.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Input_6_UpDownR.FormattingEnabled = true;
            this.Input_6_UpDownR.Items.AddRange(new object[] {
            "Pullup/Down Off",
            "22kOhm Pullup",
            "22kOhm Pull down"});
            this.Input_6_UpDownR.Location = new System.Drawing.Point(229, 151);
            this.Input_6_UpDownR.Name = "Input_6_UpDownR";
            this.Input_6_UpDownR.Size = new System.Drawing.Size(180, 33);
            this.Input_6_UpDownR.TabIndex = 197;
            this.Input_6_UpDownR.Validated += new System.EventHandler(this.EngineRPMs_Validated);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(12, 155);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(199, 25);
            this.label9.TabIndex = 196;
            this.label9.Text = "Pull Up/Down Resister";
            // 
            // Input_6_PPR
            // 
            this.Input_6_PPR.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Input_6_PPR.Location = new System.Drawing.Point(229, 92);
            this.Input_6_PPR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Input_6_PPR.Name = "Input_6_PPR";
            this.Input_6_PPR.Size = new System.Drawing.Size(73, 32);
            this.Input_6_PPR.TabIndex = 191;
            this.Input_6_PPR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Input_6_PPR.ValueChanged += new System.EventHandler(this.Input_6_PPR_ValueChanged);
            this.Input_6_PPR.Validated += new System.EventHandler(this.EngineRPMs_Validated);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Label12.Location = new System.Drawing.Point(12, 96);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(172, 25);
            this.Label12.TabIndex = 190;
            this.Label12.Text = "RPM Pulse Per Rev";
            // 
            // RPMtextBox
            // 
            this.RPMtextBox.Cursor = System.Windows.Forms.Cursors.No;
            this.RPMtextBox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.RPMtextBox.Location = new System.Drawing.Point(564, 92);
            this.RPMtextBox.Name = "RPMtextBox";
            this.RPMtextBox.ReadOnly = true;
            this.RPMtextBox.Size = new System.Drawing.Size(162, 32);
            this.RPMtextBox.TabIndex = 193;
            this.RPMtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label31.Location = new System.Drawing.Point(442, 96);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(114, 25);
            this.label31.TabIndex = 192;
            this.label31.Text = "Engine RPM";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 25);
            this.label1.TabIndex = 202;
            this.label1.Text = "Vehicle Selection";
            // 
            // TreeViewInputEngineRPMs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 464);
            this.Controls.Add(this.VehicleSelectioncomboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Input_6_HighLow);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.Input_6_UpDownR);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.Input_6_PPR);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.RPMtextBox);
            this.Controls.Add(this.label31);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewInputEngineRPMs";
            this.Text = "TreeViewInputEngineRPMs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewInputEngineRPMs_FormClosing);
            this.Load += new System.EventHandler(this.TreeViewInputEngineRPMs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Input_6_PPR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Fields

        private IContainer components;
        /// <summary>
        /// Index 0 is "Active High" and 1 is "Active Low"; the index itself is what goes to
        /// NModBus.
        /// </summary>
        private ComboBox Input_6_HighLow;
        internal Label label18;
        /// <summary>
        /// Index 0 is off, 1 pull-up, 2 pull-down, stored as is in NModBus.
        /// </summary>
        private ComboBox Input_6_UpDownR;
        internal Label label9;
        internal NumericUpDown Input_6_PPR;
        internal Label Label12;
        private TextBox RPMtextBox;
        private Label label31;
        internal Label label1;
        private ComboBox VehicleSelectioncomboBox;
        #endregion

        #endregion
    }
}
