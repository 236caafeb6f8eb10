using System.ComponentModel;
using System.Windows.Forms;

namespace CalroNia
{
    partial class TreeViewOutputBoostGauge
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GaugeSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Gaugepanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // GaugeSelectionComboBox
            // 
            this.GaugeSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GaugeSelectionComboBox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.GaugeSelectionComboBox.FormattingEnabled = true;
            this.GaugeSelectionComboBox.Items.AddRange(new object[] {
            "15PSI Gauge",
            "30PSI Gauge",
            "50PSI Gauge",
            "60PSI Gauge",
            "75PSI Gauge",
            "100PSI Gauge",
            "145PSI Gauge",
            "150PSI Gauge"});
            this.GaugeSelectionComboBox.Location = new System.Drawing.Point(167, 0);
            this.GaugeSelectionComboBox.MaxDropDownItems = 16;
            this.GaugeSelectionComboBox.Name = "GaugeSelectionComboBox";
            this.GaugeSelectionComboBox.Size = new System.Drawing.Size(388, 33);
            this.GaugeSelectionComboBox.TabIndex = 217;
            this.GaugeSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.GaugeSelectionComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(12, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(151, 25);
            this.label7.TabIndex = 216;
            this.label7.Text = "Guage Selection";
            // 
            // Gaugepanel
            // 
            this.Gaugepanel.Location = new System.Drawing.Point(17, 54);
            this.Gaugepanel.Name = "Gaugepanel";
            this.Gaugepanel.Size = new System.Drawing.Size(681, 204);
            this.Gaugepanel.TabIndex = 218;
            // 
            // TreeViewOutputBoostGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(710, 270);
            this.Controls.Add(this.Gaugepanel);
            this.Controls.Add(this.GaugeSelectionComboBox);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewOutputBoostGauge";
            this.Text = "TreeViewOutputBoostGauge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewOutputBoostGauge_FormClosing);
            this.Load += new System.EventHandler(this.TreeViewOutputBoostGauge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ComboBox GaugeSelectionComboBox;
        internal Label label7;
        private Panel Gaugepanel;
    }
}
