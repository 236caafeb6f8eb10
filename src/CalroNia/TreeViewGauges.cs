/*
 * Defines two read-only pages of live controller values. Each row is a text box filled from an
 * NModBus field when the page is built, then refreshed by the base page's 100 ms timer while the
 * page's tree node is selected. Rows are named after their field and placed eleven to a column in
 * the order they are added. The Gauges page's fifteen rows therefore fill one column of eleven and
 * put the last four, from Actuator Temp °C on, in a second column 360 pixels to the right.
 */
namespace CalroNia
{
    using Banshee.nModbus4;

    /// <summary>
    /// Gauges: the live readings, read only.
    /// </summary>
    public class TreeViewGauges : TreeViewSettingsPage
    {
        /// <summary>
        /// The base text "Gauges" must match the tree node's text exactly, or the timer stops on
        /// its first tick and the values stay as first read.
        /// </summary>
        public TreeViewGauges() : base("Gauges")
        {
            AddReading("ModbusBoostPSI", "Boost PSI", () => NModBus.ModbusBoostPSI);
            AddReading("ModbusBoostBar", "Boost BAR", () => NModBus.ModbusBoostBar);
            AddReading("ModbusDrivePressurePSI", "Drive Pressure PSI", () => NModBus.ModbusDrivePressurePSI);
            AddReading("ModbusDrivePressureBar", "Drive Pressure BAR", () => NModBus.ModbusDrivePressureBar);
            AddReading("ModbusDrivePressureRatio_Calulated", "Drive | Boost Ratio", () => NModBus.ModbusDrivePressureRatio_Calulated);
            AddReading("ModbusTurbineRPM", "Turbine RPM", () => NModBus.ModbusTurbineRPM);
            AddReading("ModbusEngineRPM", "Engine RPM", () => NModBus.ModbusEngineRPM);
            AddReading("ModbusTurboCommandedPosition", "VGT Commanded Position", () => NModBus.ModbusTurboCommandedPosition);
            AddReading("ModbusTurboFeedbackPosition", "VGT Actual Position", () => NModBus.ModbusTurboFeedbackPosition);
            AddReading("ModbusTurboLoadPercent", "Actuator Load %", () => NModBus.ModbusTurboLoadPercent);
            AddReading("ModbusTurboTempF", "Actuator Temp °F", () => NModBus.ModbusTurboTempF);
            AddReading("ModbusTurboTempC", "Actuator Temp °C", () => NModBus.ModbusTurboTempC);
            AddReading("ModbusCPUtempF", "CPU Temp °F", () => NModBus.ModbusCPUtempF);
            AddReading("ModbusCPUtempC", "CPU Temp °C", () => NModBus.ModbusCPUtempC);
            AddReading("ModbusSystemVoltage", "System Voltage VDC", () => NModBus.ModbusSystemVoltage);
        }
    }

    /// <summary>
    /// Input Voltages: the four input voltages and the system voltage, read only.
    /// </summary>
    public class TreeViewGaugeVoltages : TreeViewSettingsPage
    {
        /// <summary>
        /// Five rows fit in one column. The system voltage field also appears on the Gauges page,
        /// and each page has its own text box for it.
        /// </summary>
        public TreeViewGaugeVoltages() : base("Input Voltages")
        {
            AddReading("ModbusInput1_Voltage", "Input 1 VDC", () => NModBus.ModbusInput1_Voltage);
            AddReading("ModbusInput2_Voltage", "Input 2 VDC", () => NModBus.ModbusInput2_Voltage);
            AddReading("ModbusInput3_Voltage", "Input 3 VDC", () => NModBus.ModbusInput3_Voltage);
            AddReading("ModbusInput4_Voltage", "Input 4 VDC", () => NModBus.ModbusInput4_Voltage);
            AddReading("ModbusSystemVoltage", "System Voltage VDC", () => NModBus.ModbusSystemVoltage);
        }
    }
}
