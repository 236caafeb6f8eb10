/*
 * Builds the Variable Ratio page: an enable switch, then ten boost points and ten ratios. Each is
 * a NumericUpDown bound to its own NModBus field and written back on every change. Each boost
 * point takes whole PSI from 0 to 255; each ratio is shown with two decimals and stored as
 * hundredths, so both fit in a byte. The twenty-one rows fill the base page's eleven-row columns
 * in order: the switch and Boost PSI 1 to 10 make up the first column, and Ratio 1 to 10 the
 * second.
 */
namespace CalroNia
{
    using Banshee.nModbus4;

    /// <summary>
    /// Variable Ratio: its enable, ten boost points in PSI and ten drive:boost ratios, one byte
    /// each, the ratios in hundredths like register 111's target ratio.
    /// </summary>
    public class TreeViewLogicPID_VariableRatio : TreeViewSettingsPage
    {
        /// <summary>
        /// The base text must equal the tree node's text, "Variable Ratio", for the page's timer to
        /// keep these rows in step with NModBus.
        /// </summary>
        public TreeViewLogicPID_VariableRatio() : base("Variable Ratio")
        {
            // The switch stores 0 for Off and 1 for On. A stored value of 2 or more shows as On
            // and is not rewritten until the user changes the choice.
            AddSwitch("Modbus_Logic_PID_Variable_Enable", "Variable Ratio",
                () => NModBus.Modbus_Logic_PID_Variable_Enable, value => NModBus.Modbus_Logic_PID_Variable_Enable = value);
            // Zero decimals make the step 1, and the (ushort) cast of a whole decimal keeps the
            // number as entered, e.g. 30 stays 30.
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_1", "Boost PSI 1", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_1, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_1 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_2", "Boost PSI 2", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_2, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_2 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_3", "Boost PSI 3", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_3, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_3 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_4", "Boost PSI 4", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_4, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_4 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_5", "Boost PSI 5", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_5, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_5 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_6", "Boost PSI 6", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_6, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_6 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_7", "Boost PSI 7", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_7, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_7 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_8", "Boost PSI 8", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_8, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_8 = (ushort)value);
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_9", "Boost PSI 9", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_9, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_9 = (ushort)value);
            // Boost PSI 10 is the eleventh row, the last in the first column; Ratio 1 starts the
            // next column 360 pixels to the right, at the top.
            AddNumber("Modbus_Logic_PID_Variable_Boost_PSI_10", "Boost PSI 10", byte.MaxValue, 0,
                () => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_10, value => NModBus.Modbus_Logic_PID_Variable_Boost_PSI_10 = (ushort)value);
            // Get divides by 100m and set multiplies by 100: entering 1.35 stores 135, a stored
            // 200 shows 2.00, and the 2.55 maximum matches 255, the largest byte value. Two
            // decimal places with a 0.01 step keep value * 100 whole, so the cast drops nothing.
            AddNumber("Modbus_Logic_PID_Variable_Ratio_1", "Ratio 1", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_1 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_1 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_2", "Ratio 2", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_2 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_2 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_3", "Ratio 3", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_3 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_3 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_4", "Ratio 4", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_4 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_4 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_5", "Ratio 5", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_5 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_5 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_6", "Ratio 6", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_6 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_6 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_7", "Ratio 7", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_7 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_7 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_8", "Ratio 8", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_8 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_8 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_9", "Ratio 9", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_9 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_9 = (ushort)(value * 100));
            AddNumber("Modbus_Logic_PID_Variable_Ratio_10", "Ratio 10", 2.55m, 2,
                () => NModBus.Modbus_Logic_PID_Variable_Ratio_10 / 100m, value => NModBus.Modbus_Logic_PID_Variable_Ratio_10 = (ushort)(value * 100));
        }
    }
}
