namespace CalroNia
{
    partial class TreeViewOutputExhuastGauge
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Gaugepanel = new System.Windows.Forms.Panel();
            this.GaugeSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Gaugepanel
            // 
            this.Gaugepanel.Location = new System.Drawing.Point(17, 54);
            this.Gaugepanel.Name = "Gaugepanel";
            this.Gaugepanel.Size = new System.Drawing.Size(681, 204);
            this.Gaugepanel.TabIndex = 221;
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
            this.GaugeSelectionComboBox.TabIndex = 220;
            this.GaugeSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.GaugeSelectionComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(12, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(151, 25);
            this.label7.TabIndex = 219;
            this.label7.Text = "Guage Selection";
            // 
            // TreeViewOutputExhuastGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(710, 270);
            this.Controls.Add(this.Gaugepanel);
            this.Controls.Add(this.GaugeSelectionComboBox);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewOutputExhuastGauge";
            this.Text = "TreeViewOutputExhuastGauge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewOutputExhuastGauge_FormClosing);
            this.Load += new System.EventHandler(this.TreeViewOutputExhuastGauge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel Gaugepanel;
        private System.Windows.Forms.ComboBox GaugeSelectionComboBox;
        internal System.Windows.Forms.Label label7;
    }
}
