/*
 * Lets the user choose an exhaust pressure sensor range and shows the matching settings form
 * docked inside Exhuastpanel. Load docks a TreeViewTurbo_MainPanel as the first child, then turns
 * the stored NModBus.Modbus_Banshee_Exhuast_Sensor_Sel into a list index. The list starts with
 * nothing selected, so that assignment raises SelectedIndexChanged. The handler writes the
 * selector back and swaps the docked child for the form of that range. The static
 * DocktoExhuastPPanel field is the handle to the docked child, and each swap closes it before
 * reassigning.
 */
namespace CalroNia
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Microsoft.Win32;

    #endregion

    public class TreeViewInputExhaustPressureSensor : Form
    {
        #region Constructors

        /// <summary>
        /// Static, so every instance shares it. It holds the form currently docked in Exhuastpanel.
        /// It must be assigned before SelectedIndexChanged fires, because every case calls Close
        /// on it.
        /// </summary>
        public static Form DocktoExhuastPPanel;

        public TreeViewInputExhaustPressureSensor()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods


        /// <summary>
        /// Maps the list text to a selector: 1 to 7 in list order, and 9 for SOLROTIA. Text not
        /// listed leaves both the selector and the panel unchanged. The previous child is closed,
        /// which disposes it and takes it out of the panel's control collection.
        /// </summary>
        private void ExhuastSensorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
           // Matching is on the shown text, so each item text and its case label must stay
           // identical; an item text with no case falls through with no effect.
           switch (ExhuastSensorComboBox.Text)
             {
              
                 case "15 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 1;

                     DocktoExhuastPPanel.Close();
                     // TopLevel must be false before the form is added to a control collection;
                     // adding a top-level form throws ArgumentException.
                     DocktoExhuastPPanel = new TreeViewInputMAP_15PSIG() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     // Fill makes the child take the panel's whole client area, 710 by 371 at
                     // design size.
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     // A form that is not top level stays hidden until Show is called.
                     DocktoExhuastPPanel.Show();
                     break;
                 // Example: picking the second entry writes 2, closes the current child and docks
                 // a TreeViewInputMAP_30PSIG in its place.
                 case "30 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 2;

                     DocktoExhuastPPanel.Close();
                     DocktoExhuastPPanel = new TreeViewInputMAP_30PSIG() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     DocktoExhuastPPanel.Show();
                     break;
                 
                 case "50 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 3;

                     DocktoExhuastPPanel.Close();
                     DocktoExhuastPPanel = new TreeViewInputMAP_50PSIG() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     DocktoExhuastPPanel.Show();
                     break;
                 case "60 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 4;

                     DocktoExhuastPPanel.Close();
                     DocktoExhuastPPanel = new TreeViewInputMAP_60PSIG() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     DocktoExhuastPPanel.Show();
                     break;
                 case "75 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 5;

                     DocktoExhuastPPanel.Close();
                     DocktoExhuastPPanel = new TreeViewInputMAP_75PSIG() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     DocktoExhuastPPanel.Show();
                     break;
                     case "100 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 6;

                     DocktoExhuastPPanel.Close();
                     DocktoExhuastPPanel = new TreeViewInputMAP_100PSIG() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     DocktoExhuastPPanel.Show();
                     break;
                 case "150 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 7;

                     DocktoExhuastPPanel.Close();
                     DocktoExhuastPPanel = new TreeViewInputMAP_150PSIG() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     DocktoExhuastPPanel.Show();
                     break;

                 // The eighth list entry maps to 9. No list text yields 8, and Load has no index
                 // for 8.
                 case "SOLROTIA 100 PSIg (Gauge)":
                     Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 9;

                     DocktoExhuastPPanel.Close();
                     DocktoExhuastPPanel = new TreeViewInputMAP_100PSIG_SOLROTIA() { TopLevel = false };
                     Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
                     DocktoExhuastPPanel.Dock = DockStyle.Fill;
                     DocktoExhuastPPanel.Show();
                     break;
         }
        }

        private void TreeViewInputExhaustPressureSensor_Load(object sender, EventArgs e)
        {
            Font = SystemFonts.IconTitleFont;
            // SystemEvents keeps a reference to this handler until FormClosing removes it.
            SystemEvents.UserPreferenceChanged += this.SystemEvents_UserPreferenceChanged;
            FormClosing += this.TreeViewInputExhaustPressureSensor_FormClosing;

            // This must come before the SelectedIndex assignments below, because the handler they
            // raise calls Close on this field. If the stored selector matches none of the tests,
            // this panel stays docked.
            DocktoExhuastPPanel = new TreeViewTurbo_MainPanel() { TopLevel = false };
            Exhuastpanel.Controls.Add(DocktoExhuastPPanel);
            DocktoExhuastPPanel.Dock = DockStyle.Fill;
            DocktoExhuastPPanel.Show();

            // The tests run in order and see what the handler has just written. A stored 0 sets
            // index 0, the handler writes 1, and the test for 1 then sets index 0 again. That
            // raises no event because the index is unchanged.
            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 0)
            {   ExhuastSensorComboBox.SelectedIndex = 0;  }

            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 1)
            {   ExhuastSensorComboBox.SelectedIndex = 0;   }

            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 2)
            {   ExhuastSensorComboBox.SelectedIndex = 1;  }

            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 3)
            {   ExhuastSensorComboBox.SelectedIndex = 2;         }

            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 4)
            {   ExhuastSensorComboBox.SelectedIndex = 3;   }

            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 5)
            {   ExhuastSensorComboBox.SelectedIndex = 4;  }

            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 6)
            {   ExhuastSensorComboBox.SelectedIndex = 5;  }

            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 7)
            {   ExhuastSensorComboBox.SelectedIndex = 6; }

            // Index 7 is the eighth entry, which the handler maps back to 9.
            if (Banshee.nModbus4.NModBus.Modbus_Banshee_Exhuast_Sensor_Sel == 9)
            {   ExhuastSensorComboBox.SelectedIndex = 7;        }
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category == UserPreferenceCategory.Window)
            {
                Font = SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Removes the static SystemEvents handler so that SystemEvents no longer keeps the closed
        /// form reachable.
        /// </summary>
        private void TreeViewInputExhaustPressureSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= this.SystemEvents_UserPreferenceChanged;
        }



        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.ExhuastSensorComboBox = new System.Windows.Forms.ComboBox();
            this.Exhuastpanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(14, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 25);
            this.label7.TabIndex = 210;
            this.label7.Text = "Sensor Value";
            // 
            // ExhuastSensorComboBox
            // 
            this.ExhuastSensorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExhuastSensorComboBox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.ExhuastSensorComboBox.FormattingEnabled = true;
            this.ExhuastSensorComboBox.Items.AddRange(new object[] {
            "15 PSIg (Gauge)",
            "30 PSIg (Gauge)",
            "50 PSIg (Gauge)",
            "60 PSIg (Gauge)",
            "75 PSIg (Gauge)",
            "100 PSIg (Gauge)",
            "150 PSIg (Gauge)",
            "SOLROTIA 100 PSIg (Gauge)"});
            this.ExhuastSensorComboBox.Location = new System.Drawing.Point(233, 26);
            this.ExhuastSensorComboBox.MaxDropDownItems = 16;
            this.ExhuastSensorComboBox.Name = "ExhuastSensorComboBox";
            this.ExhuastSensorComboBox.Size = new System.Drawing.Size(285, 33);
            this.ExhuastSensorComboBox.TabIndex = 211;
            this.ExhuastSensorComboBox.SelectedIndexChanged += new System.EventHandler(this.ExhuastSensorComboBox_SelectedIndexChanged);
            // 
            // Exhuastpanel
            // 
            this.Exhuastpanel.Location = new System.Drawing.Point(12, 81);
            this.Exhuastpanel.Name = "Exhuastpanel";
            this.Exhuastpanel.Size = new System.Drawing.Size(710, 371);
            this.Exhuastpanel.TabIndex = 212;
            // 
            // TreeViewInputExhaustPressureSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 464);
            this.Controls.Add(this.Exhuastpanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ExhuastSensorComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewInputExhaustPressureSensor";
            this.Text = "TreeViewInputExhaustPressureSensor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewInputExhaustPressureSensor_FormClosing);
            this.Load += new System.EventHandler(this.TreeViewInputExhaustPressureSensor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

       
        #region Fields

        private IContainer components;
        internal Label label7;
        /// <summary>
        /// Holds the docked child form; SelectedIndexChanged adds each new child here.
        /// </summary>
        private Panel Exhuastpanel;
        private ComboBox ExhuastSensorComboBox;
        #endregion

        #endregion
    }
}
