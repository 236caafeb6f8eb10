/*
 * Builds a page that mixes the editable ratio target and gains with four live readings, so edits
 * can be watched against the measured ratio while the node stays selected.
 */
namespace CalroNia
{
    using Banshee.nModbus4;

    /// <summary>
    /// Drive | Boost Ratio (Logic): the target drive:boost ratio (register 81, thousandths), the
    /// P and I gains (registers 21 and 22) and the live ratio readings.
    /// </summary>
    public class TreeViewLogicPID : TreeViewSettingsPage
    {
        public TreeViewLogicPID() : base("Drive | Boost Ratio (Logic)")
        {
            // Shown in units, stored in thousandths: typing 1.250 stores 1250, and a stored 65535
            // reads back as 65.535, which is the box's maximum.
            AddNumber("Modbus_BoostDriveRatio", "Target Drive | Boost Ratio", 65.535m, 3,
                () => NModBus.Modbus_BoostDriveRatio / 1000m, value => NModBus.Modbus_BoostDriveRatio = (ushort)(value * 1000));
            AddNumber("ModbustestPgain", "P Gain", ushort.MaxValue, 0,
                () => NModBus.ModbustestPgain, value => NModBus.ModbustestPgain = (ushort)value);
            AddNumber("ModbustestIgain", "I Gain", ushort.MaxValue, 0,
                () => NModBus.ModbustestIgain, value => NModBus.ModbustestIgain = (ushort)value);
            // These readings refresh on every tick, while the settings rows above only change when
            // NModBus changes under them.
            AddReading("ModbusDrivePressurePSI", "Drive Pressure PSI", () => NModBus.ModbusDrivePressurePSI);
            AddReading("ModbusBoostPSI", "Boost PSI", () => NModBus.ModbusBoostPSI);
            AddReading("ModbusDrivePressureRatio_Calulated", "Drive | Boost Ratio", () => NModBus.ModbusDrivePressureRatio_Calulated);
            AddReading("Drive_MAP_Ratio_Deta", "Ratio Delta", () => NModBus.Drive_MAP_Ratio_Deta);
        }
    }
}
