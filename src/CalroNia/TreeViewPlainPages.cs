/*
 * Provides a white, borderless page with no input controls, plus subclasses that each only choose
 * the caption it shows. Passing null gives a blank page with no label; the start page and the
 * turbo sub-panel placeholder use this. The other subclasses each pass a fixed caption naming a
 * sensor range or an output feature. Every page here is built by the same constructor, so changing
 * it changes all of them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalroNia
{
    /// <summary>
    /// White borderless page, docked like the other pages, with at most one label naming what it
    /// stands for.
    /// </summary>
    public class TreeViewPlainPage : Form
    {
        /// <summary>
        /// A null caption adds no label and falls back to the class name for Text, e.g.
        /// TreeViewFormLoad gets "TreeViewFormLoad". Any other caption becomes both the form's Text
        /// and the label.
        /// </summary>
        public TreeViewPlainPage(string caption)
        {
            // Layout is suspended while size and controls are set, and PerformLayout runs it once
            // at the end.
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            // 710 by 371 is the size of the turbo selection sub-panel these pages can be docked
            // in; once docked with Fill they take the host's size anyway.
            ClientSize = new Size(710, 371);
            FormBorderStyle = FormBorderStyle.None;
            Text = caption ?? GetType().Name;
            if (caption != null)
            {
                // The label is autosized to its text at 14,12 in bold Arial Narrow 15.75, the same
                // font and left margin as the turbo selection heading.
                Controls.Add(new Label
                {
                    AutoSize = true,
                    Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold),
                    Location = new Point(14, 12),
                    Name = "CaptionLabel",
                    Text = caption
                });
            }
            ResumeLayout(false);
            PerformLayout();
        }
    }

    #region Blank Pages

    /// <summary>
    /// Start page, docked in the main panel until a tree node is chosen.
    /// </summary>
    public class TreeViewFormLoad : TreeViewPlainPage { public TreeViewFormLoad() : base(null) { } }

    /// <summary>
    /// Docked in a page's sub-panel before a choice is made.
    /// </summary>
    public class TreeViewTurbo_MainPanel : TreeViewPlainPage { public TreeViewTurbo_MainPanel() : base(null) { } }

    #endregion // END

    #region Sensor Range Pages

    /// <summary>
    /// Each sensor range page only shows its caption; the class name carries the same PSI figure as
    /// its caption.
    /// </summary>
    public class TreeViewInputMAP_15PSIG : TreeViewPlainPage { public TreeViewInputMAP_15PSIG() : base("15 PSIg (Gauge)") { } }
    public class TreeViewInputMAP_30PSIG : TreeViewPlainPage { public TreeViewInputMAP_30PSIG() : base("30 PSIg (Gauge)") { } }
    public class TreeViewInputMAP_50PSIG : TreeViewPlainPage { public TreeViewInputMAP_50PSIG() : base("50 PSIg (Gauge)") { } }
    public class TreeViewInputMAP_60PSIG : TreeViewPlainPage { public TreeViewInputMAP_60PSIG() : base("60 PSIg (Gauge)") { } }
    public class TreeViewInputMAP_75PSIG : TreeViewPlainPage { public TreeViewInputMAP_75PSIG() : base("75 PSIg (Gauge)") { } }
    public class TreeViewInputMAP_100PSIG : TreeViewPlainPage { public TreeViewInputMAP_100PSIG() : base("100 PSIg (Gauge)") { } }
    public class TreeViewInputMAP_150PSIG : TreeViewPlainPage { public TreeViewInputMAP_150PSIG() : base("150 PSIg (Gauge)") { } }
    public class TreeViewInputMAP_100PSIG_SOLROTIA : TreeViewPlainPage { public TreeViewInputMAP_100PSIG_SOLROTIA() : base("SOLROTIA 100 PSIg (Gauge)") { } }

    #endregion // END

    #region Switched-Off Pages

    // These features are switched off in this build: the tree has no node for them and Save
    // Settings zeroes their enables.
    public class TreeViewOutput1 : TreeViewPlainPage { public TreeViewOutput1() : base("Output 1") { } }
    public class TreeViewOutput2 : TreeViewPlainPage { public TreeViewOutput2() : base("Output 2") { } }
    public class TreeViewOutput3 : TreeViewPlainPage { public TreeViewOutput3() : base("Output 3") { } }
    public class TreeViewOutput4 : TreeViewPlainPage { public TreeViewOutput4() : base("Output 4") { } }
    public class TreeViewSafetyWastegate : TreeViewPlainPage { public TreeViewSafetyWastegate() : base("Digital Wastegate") { } }
    public class TreeViewSafetyTurbineLimitor : TreeViewPlainPage { public TreeViewSafetyTurbineLimitor() : base("Turbine Speed Limitor") { } }
    public class TreeViewOutput15PSIg : TreeViewPlainPage { public TreeViewOutput15PSIg() : base("15PSI Gauge") { } }
    public class TreeViewOutput30PSIg : TreeViewPlainPage { public TreeViewOutput30PSIg() : base("30PSI Gauge") { } }
    public class TreeViewOutput50PSIg : TreeViewPlainPage { public TreeViewOutput50PSIg() : base("50PSI Gauge") { } }
    public class TreeViewOutput60PSIg : TreeViewPlainPage { public TreeViewOutput60PSIg() : base("60PSI Gauge") { } }
    public class TreeViewOutput75PSIg : TreeViewPlainPage { public TreeViewOutput75PSIg() : base("75PSI Gauge") { } }
    public class TreeViewOutput100PSIg : TreeViewPlainPage { public TreeViewOutput100PSIg() : base("100PSI Gauge") { } }
    public class TreeViewOutput145PSIg : TreeViewPlainPage { public TreeViewOutput145PSIg() : base("145PSI Gauge") { } }
    public class TreeViewOutput150PSIg : TreeViewPlainPage { public TreeViewOutput150PSIg() : base("150PSI Gauge") { } }

    #endregion // END
}
