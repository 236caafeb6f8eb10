/*
 * Records live controller readings into an in-memory Excel sheet, one row per pass of a polling
 * loop, and writes the workbook to a timestamped file when asked to stop. Data_logger is steered
 * only through static flags that other code sets. Start_Logger_Worker makes the next pass write
 * the title block and column headers, and that step switches on Start_Logger_Worker2 so every pass
 * from then on appends a row built from the NModBus statics and UIStatusboxUpdate's status text
 * and color. Setting SaveData_Loger ends the loop after the current pass, and the method then
 * saves the file and resets the header flag and row counter.
 */
using ClosedXML.Excel;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Banshee.UIControls
{
    class Datalogger
    {
        /// <summary>
        /// Full output path, fixed when the header block is written, so it carries the start time
        /// of the log rather than the save time; read by the final SaveAs.
        /// </summary>
        public static string Data_Log_XLSX;
        public static Thread Datalogthread;
        /// <summary>
        /// When true, the next pass writes the title and header rows; it is cleared once that is
        /// done and set again after each save.
        /// </summary>
        public static bool Start_Logger_Worker = true;
        /// <summary>
        /// Once true, every pass appends a data row; this method never clears it.
        /// </summary>
        public static bool Start_Logger_Worker2 = false;
        /// <summary>
        /// Stop request from other code, read once per pass and cleared after the loop ends.
        /// </summary>
        public static bool SaveData_Loger = false;
        /// <summary>
        /// The current user's Desktop folder, the base of the log path.
        /// </summary>
        public static string Filepath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Next sheet row to fill: rows 1 to 3 hold the titles and headers, so data starts at 4,
        /// and it is reset to 4 after a save.
        /// </summary>
        public static int row = 4;
        /// <summary>
        /// Loop condition for Data_logger; it turns false once a save is requested.
        /// </summary>
        public static bool DataLogworker = true;
        /// <summary>
        /// True while the loop is running; set false just before the workbook is saved.
        /// </summary>
        public static bool DataLogworkerRunning = false;

        public static void Data_logger()
        {

            // The workbook and sheet are local to this call, so each run starts from an empty
            // workbook with this single sheet.
            var workbook = new XLWorkbook();
            var ws = workbook.Worksheets.Add("Turbonator VGT Controller");
            CultureInfo.CurrentCulture.ClearCachedData();
            // Pause between passes in milliseconds; at 300 ms the sheet gets at most about three
            // rows per second.
            int time = 300;


            while (DataLogworker == true)
            {
                DataLogworkerRunning = true;
                // Column widths and centering are reapplied to the whole sheet on every pass,
                // before any new row is written.
                ws.Columns().AdjustToContents();
                ws.Cells().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;


                if (Start_Logger_Worker == true)
                {

                    // The name uses a second-resolution timestamp; a log started at 14:05:09 ends
                    // in "SOLROTIA Log <yyyyMMdd> 140509.xlsx" under the SOLROTIA Data Logs
                    // folder.
                    Data_Log_XLSX = Filepath + "\\SOLROTIA Data Logs\\SOLROTIA Log " + DateTime.Now.ToString("yyyyMMdd HHmmss") + ".xlsx";



                    // Rows 1 and 2 are title lines merged across A to Q; R and S beside them hold
                    // the version labels and values.
                    ws.Range("A1:Q1").Merge();
                    ws.Cells("A1:Q1").Style.Font.FontName = "Agency FB";
                    ws.Cell("A1").Value = "FABRIKAM PERFORMANCE";
                    ws.Cells("A1").Style.Font.Bold = true;
                    ws.Cells("A1").Style.Font.Italic = true;

                    ws.Range("A2:Q2").Merge();
                    ws.Cell("A2").Value = "Turbonator VGT Controller";
                    ws.Cells("A2").Style.Font.Bold = true;
                    ws.Cells("A2").Style.Font.Italic = true;

                    // Freezing three rows keeps the titles and column headers in view while
                    // scrolling through data.
                    ws.SheetView.Freeze(3, 0);

                    ws.Cell("R1").Value = "Firmware Version";
                    ws.Cells("R1").Style.Font.FontName = "Agency FB";
                    ws.Cells("R1").Style.Font.Bold = true;

                    // Firmware is held as the version already (register 25 in thousandths / 1000), e.g. 1.25.
                    ws.Cell("S1").Value = Banshee.nModbus4.NModBus.ModbusFirmware;
                    ws.Cells("S1").Style.Font.FontName = "Calibri";

                    ws.Cells("P1").Style.Font.Bold = true;
                    ws.Cells("R1").Style.Font.Italic = true;
                    ws.Cells("R1:S1").Style.Font.FontName = "Agency FB";


                    ws.Cell("R2").Value = "Software Version";
                    ws.Cells("R2").Style.Font.FontName = "Agency FB";

                    ws.Cell("S2").Value = CalroNia.MainScreen.SWVersion;
                    ws.Cells("S2").Style.Font.FontName = "Calibri";

                    ws.Cells("R2").Style.Font.Bold = true;
                    ws.Cells("R2").Style.Font.Italic = true;


                    ws.Cells("A3:S3").Style.Font.FontName = "Agency FB";

                    ws.Cells("A3:S3").Style.Font.Italic = true;
                    ws.Range("A3:S3").Style.Border.SetBottomBorder(XLBorderStyleValues.Thick);

                    // Sets the font size for the whole sheet, data rows included.
                    ws.Style.Font.FontSize = 14;
                    ws.Cells("A3:S3").Style.Font.Bold = true;


                    // Headers for the 19 columns A to S; each data row below fills the same
                    // columns in this order.
                    ws.Cell("A3").Value = "Time";
                    ws.Cell("B3").Value = "Command POS";
                    ws.Cell("C3").Value = "Actual POS";
                    ws.Cell("D3").Value = "MAP PSI";
                    ws.Cell("E3").Value = "MAP BAR";
                    ws.Cell("F3").Value = "Exhuast PSI";
                    ws.Cell("G3").Value = "Exhuast BAR";
                    ws.Cell("H3").Value = "Target Ratio";
                    ws.Cell("I3").Value = "Drive | MAP Ratio";
                    ws.Cell("J3").Value = "Ratio Delta";
                    ws.Cell("K3").Value = "Turbo RPM";
                    ws.Cell("L3").Value = "Engine RPM";
                    ws.Cell("M3").Value = "Actuator Load";
                    ws.Cell("N3").Value = "Actuator Temp °F";
                    ws.Cell("O3").Value = "Actuator Temp °C";
                    ws.Cell("P3").Value = "VGT Status";
                    ws.Cell("Q3").Value = "CPU Temp °F";
                    ws.Cell("R3").Value = "CPU Temp °C";
                    ws.Cell("S3").Value = "System Voltage VDC";



                    // Both flags change here, so the first data row is written later in this same
                    // pass, under the new headers.
                    Start_Logger_Worker = false;
                    Start_Logger_Worker2 = true;

                }

                if (Start_Logger_Worker2 == true)
                {
                    ws.Cell(row, "A").Style.DateFormat.SetFormat("HH:mm:ss");
                    // The time is written as text taken from the clock when the row is built.
                    ws.Cell(row, "A").Value = DateTime.Now.ToString("HH:mm:ss");
                    ws.Cell(row, "B").Value = Banshee.nModbus4.NModBus.ModbusTurboCommandedPosition;
                    ws.Cell(row, "C").Value = Banshee.nModbus4.NModBus.ModbusTurboFeedbackPosition;
                    ws.Cell(row, "D").Value = Banshee.nModbus4.NModBus.ModbusBoostPSI;
                    ws.Cell(row, "E").Value = Banshee.nModbus4.NModBus.ModbusBoostBar;
                    ws.Cell(row, "F").Value = Banshee.nModbus4.NModBus.ModbusDrivePressurePSI;
                    ws.Cell(row, "G").Value = Banshee.nModbus4.NModBus.ModbusDrivePressureBar;

                    // The target ratio register is in thousandths: 1500 becomes 1500 / 1000 = 1.5
                    // and is stored as the text "1.5 : 1".
                    ws.Cell(row, "H").SetValue((Convert.ToDecimal(Banshee.nModbus4.NModBus.Modbus_BoostDriveRatio) / 1000) + " : 1");

                    // The calculated ratio is written as text; a zero value is written as the
                    // literal "0 : 1".
                    if (Banshee.nModbus4.NModBus.ModbusDrivePressureRatio_Calulated == 0)
                    {
                        ws.Cell(row, "I").SetValue("0 : 1");
                    }
                    else
                    {
                        ws.Cell(row, "I").SetValue(Banshee.nModbus4.NModBus.ModbusDrivePressureRatio_Calulated + " : 1");
                    }

                    ws.Cell(row, "J").Value = Convert.ToDecimal(Banshee.nModbus4.NModBus.Drive_MAP_Ratio_Deta);

                    ws.Cell(row, "K").Value = Banshee.nModbus4.NModBus.ModbusTurbineRPM;
                    ws.Cell(row, "L").Value = Banshee.nModbus4.NModBus.ModbusEngineRPM;
                    ws.Cell(row, "M").Value = Banshee.nModbus4.NModBus.ModbusTurboLoadPercent;
                    ws.Cell(row, "N").Value = Banshee.nModbus4.NModBus.ModbusTurboTempF;
                    ws.Cell(row, "O").Value = Banshee.nModbus4.NModBus.ModbusTurboTempC;
                    ws.Cell(row, "P").Value = UIStatusboxUpdate.VGTStatusboxString;
                    ws.Cell(row, "Q").Value = Banshee.nModbus4.NModBus.ModbusCPUtempF;
                    ws.Cell(row, "R").Value = Banshee.nModbus4.NModBus.ModbusCPUtempC;
                    ws.Cell(row, "S").Value = Banshee.nModbus4.NModBus.ModbusSystemVoltage + " VDC";

                    // MAP cells are colored against the wastegate threshold: with a threshold of
                    // 30, a boost of 32 is red, 30 is yellow and 25 is green. A threshold of 0
                    // leaves readings at or above it transparent.
                    if (Banshee.nModbus4.NModBus.ModbusBoostPSI > Banshee.nModbus4.NModBus.Modbus_Banshee_Wastegate_Threshold)
                    {


                        if (Banshee.nModbus4.NModBus.Modbus_Banshee_Wastegate_Threshold == 0)
                        {
                            ws.Cell(row, "D").Style.Fill.BackgroundColor = XLColor.Transparent;
                            ws.Cell(row, "E").Style.Fill.BackgroundColor = XLColor.Transparent;
                        }
                        else
                        {
                            ws.Cell(row, "D").Style.Fill.BackgroundColor = XLColor.Red;
                            ws.Cell(row, "E").Style.Fill.BackgroundColor = XLColor.Red;
                        }
                    }
                    else if (Banshee.nModbus4.NModBus.ModbusBoostPSI == Banshee.nModbus4.NModBus.Modbus_Banshee_Wastegate_Threshold)
                    {
                        if (Banshee.nModbus4.NModBus.Modbus_Banshee_Wastegate_Threshold == 0)
                        {
                            ws.Cell(row, "D").Style.Fill.BackgroundColor = XLColor.Transparent;
                            ws.Cell(row, "E").Style.Fill.BackgroundColor = XLColor.Transparent;
                        }
                        else
                        {
                            ws.Cell(row, "D").Style.Fill.BackgroundColor = XLColor.Yellow;
                            ws.Cell(row, "E").Style.Fill.BackgroundColor = XLColor.Yellow;
                        }
                    }
                    else if (Banshee.nModbus4.NModBus.ModbusBoostPSI < Banshee.nModbus4.NModBus.Modbus_Banshee_Wastegate_Threshold)
                    {
                        ws.Cell(row, "D").Style.Fill.BackgroundColor = XLColor.Green;
                        ws.Cell(row, "E").Style.Fill.BackgroundColor = XLColor.Green;
                    }

                    // The ratio delta is compared with the target register: with a target of 1500,
                    // 1700 or more is red, 1601 to 1699 is yellow and below 1600 is green. Exactly
                    // 1600 matches no branch, so that cell gets no fill.
                    if (Banshee.nModbus4.NModBus.Drive_MAP_Ratio_Deta >= (Banshee.nModbus4.NModBus.Modbus_BoostDriveRatio + 200))
                    {
                        ws.Cell(row, "J").Style.Fill.BackgroundColor = XLColor.Red;
                    }
                    else if ((Banshee.nModbus4.NModBus.Drive_MAP_Ratio_Deta < (Banshee.nModbus4.NModBus.Modbus_BoostDriveRatio + 200))
                         && (Banshee.nModbus4.NModBus.Drive_MAP_Ratio_Deta > (Banshee.nModbus4.NModBus.Modbus_BoostDriveRatio + 100)))
                    {
                        ws.Cell(row, "J").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    else if (Banshee.nModbus4.NModBus.Drive_MAP_Ratio_Deta < (Banshee.nModbus4.NModBus.Modbus_BoostDriveRatio + 100))
                    {
                        ws.Cell(row, "J").Style.Fill.BackgroundColor = XLColor.Green;
                    }

                    // The VGT Status cell takes the color UIStatusboxUpdate chose for the same
                    // status text written to column P.
                    ws.Cell(row, "P").Style.Fill.BackgroundColor = XLColor.FromColor(UIStatusboxUpdate.VGTStatusboxColor);

                    // A zero reading is shaded yellow in the RPM columns so stalled or missing
                    // values stand out.
                    if (Banshee.nModbus4.NModBus.ModbusTurbineRPM == 0)
                    {
                        ws.Cell(row, "K").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    else
                    {
                        ws.Cell(row, "K").Style.Fill.BackgroundColor = XLColor.Transparent;
                    }

                    if (Banshee.nModbus4.NModBus.ModbusEngineRPM == 0)
                    {
                        ws.Cell(row, "L").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    else
                    {
                        ws.Cell(row, "L").Style.Fill.BackgroundColor = XLColor.Transparent;
                    }

                    //If battery voltage is less than 12 or greater than 16.5 
                    if (Banshee.nModbus4.NModBus.ModbusSystemVoltage < 12)
                    {
                        ws.Cell(row, "S").Style.Fill.BackgroundColor = XLColor.Red;
                    }
                    else if (Banshee.nModbus4.NModBus.ModbusSystemVoltage > 16.5)
                    {
                        ws.Cell(row, "S").Style.Fill.BackgroundColor = XLColor.Red;
                    }
                    else if (Banshee.nModbus4.NModBus.ModbusSystemVoltage < 16.5 && Banshee.nModbus4.NModBus.ModbusSystemVoltage > 12)
                    {
                        ws.Cell(row, "S").Style.Fill.BackgroundColor = XLColor.Green;
                    }

                    // The row only advances after a data row, so a header-only pass does not move
                    // it.
                    row++;
                    ws.Cells().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                }

                // A stop request is honored only after the current row is written; the loop still
                // sleeps once more before it exits.
                if (SaveData_Loger == true)
                {
                    DataLogworker = false;
                }


                Thread.Sleep(time);
            }
            SaveData_Loger = false;
            DataLogworkerRunning = false;

            // Saves the whole sheet in one write, only after the loop has ended.
            workbook.SaveAs(Data_Log_XLSX);

            // Resetting these means the next run writes headers again and starts data at row 4.
            Start_Logger_Worker = true;
            row = 4;
        }
    }
}
