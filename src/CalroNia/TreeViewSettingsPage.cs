namespace CalroNia
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Microsoft.Win32;

    #endregion

    /// <summary>
    /// Page of NModBus settings and live readings, one row each, named after its NModBus field.
    /// Settings are filled from NModBus when the row is made and written back on every edit.
    /// While the page's tree node stays selected, readings are refreshed and settings follow
    /// NModBus when it changes under them (Restore Settings).
    /// </summary>
    public class TreeViewSettingsPage : Form
    {
        #region Fields

        private const int RowsPerColumn = 11;
        private readonly string nodeText;
        private readonly List<Action> refreshes = new List<Action>();
        private readonly Timer DisplayReadings = new Timer { Interval = 100 };
        private int rows;

        #endregion

        #region Constructors

        public TreeViewSettingsPage(string nodeText)
        {
            this.nodeText = nodeText;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.White;
            ClientSize = new Size(734, 464);
            FormBorderStyle = FormBorderStyle.None;
            Text = nodeText;
            Load += TreeViewSettingsPage_Load;
            FormClosing += TreeViewSettingsPage_FormClosing;
            DisplayReadings.Tick += DisplayReadings_Tick;
        }

        #endregion

        #region Rows

        /// <summary>
        /// A number from 0 to max in steps of one unit of its last decimal place.
        /// </summary>
        protected void AddNumber(string name, string caption, decimal max, int decimals, Func<decimal> get, Action<decimal> set)
        {
            var box = new NumericUpDown
            {
                DecimalPlaces = decimals,
                Increment = 1m / (decimal)Math.Pow(10, decimals),
                Maximum = max,
                Minimum = 0,
                TextAlign = HorizontalAlignment.Center,
                Value = get()
            };
            box.ValueChanged += (sender, e) => { set(box.Value); MainScreen.Changedetected = true; };
            refreshes.Add(() => { if (box.Value != get()) box.Value = get(); });
            AddRow(name, caption, box);
        }

        /// <summary>
        /// A choice whose index is the stored value, e.g. Off = 0 and On = 1.
        /// </summary>
        protected void AddChoice(string name, string caption, string[] items, Func<ushort> get, Action<ushort> set)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items);
            box.SelectedIndex = Math.Min(get(), items.Length - 1);
            box.SelectedIndexChanged += (sender, e) => { set(Convert.ToUInt16(box.SelectedIndex)); MainScreen.Changedetected = true; };
            refreshes.Add(() => { if (box.SelectedIndex != Math.Min(get(), items.Length - 1)) box.SelectedIndex = Math.Min(get(), items.Length - 1); });
            AddRow(name, caption, box);
        }

        protected void AddSwitch(string name, string caption, Func<ushort> get, Action<ushort> set)
        {
            AddChoice(name, caption, new[] { "Off", "On" }, get, set);
        }

        /// <summary>
        /// A read-only live reading.
        /// </summary>
        protected void AddReading(string name, string caption, Func<object> get)
        {
            var box = new TextBox { ReadOnly = true, TextAlign = HorizontalAlignment.Center, Text = Convert.ToString(get()) };
            refreshes.Add(() => box.Text = Convert.ToString(get()));
            AddRow(name, caption, box);
        }

        private void AddRow(string name, string caption, Control box)
        {
            int x = 14 + rows / RowsPerColumn * 360;
            int y = 14 + rows % RowsPerColumn * 40;
            Controls.Add(new Label
            {
                AutoSize = false,
                Font = new Font("Arial Narrow", 12F, FontStyle.Bold),
                Location = new Point(x, y + 3),
                Size = new Size(210, 25),
                Text = caption
            });
            box.Font = new Font("Arial Narrow", 12F, FontStyle.Bold);
            box.Location = new Point(x + 215, y);
            box.Name = name;
            box.Size = new Size(120, 30);
            Controls.Add(box);
            rows++;
        }

        #endregion

        #region Methods

        private void TreeViewSettingsPage_Load(object sender, EventArgs e)
        {
            Font = SystemFonts.IconTitleFont;
            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            DisplayReadings.Start();
        }

        /// <summary>
        /// Runs while this page's tree node is selected, like the RPM pages' threads, but on the
        /// UI thread: Mono's text boxes break when another thread sets their text.
        /// </summary>
        private void DisplayReadings_Tick(object sender, EventArgs e)
        {
            if (MainScreen.node == null || MainScreen.node.Text != nodeText)
            {
                DisplayReadings.Stop();
                return;
            }
            refreshes.ForEach(update => update());
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category == UserPreferenceCategory.Window)
            {
                Font = SystemFonts.IconTitleFont;
            }
        }

        private void TreeViewSettingsPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
        }

        #endregion
    }
}
