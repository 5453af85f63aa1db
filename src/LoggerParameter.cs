/*
 * Writes tab-separated log files. The constructor appends a header block to the given file: a
 * title line, the current date and time, the device details, and a column-title row. Each later
 * call to Append adds one timestamped row to that same file. A separate general log is controlled
 * by the static DoLog switch and the GeneralLogFilePath folder. That log is named after
 * ConnectionHandler.Serial, and AppendToGeneralLog writes one line to it per call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;


namespace IxteFen
{
    class LoggerParameter
    {
        private string FileName;

        public static bool DoLog = true;
        public static string GeneralLogFilePath;

        public LoggerParameter(string fileName, List<string> TitleList, string device, string instID, string size, string serial)
        {
            FileName = fileName;

            string text = "";
            text += "Privoza UltraLink Configuration Tool: Log of setpoint and measured values" + "\r\n";
            text += "Date and time: " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + "\r\n";
            text += "Device: " + device + "\r\n";
            text += "Serial number: " + serial + "\r\n";
            text += "Size: " + size + " mm" + "\r\n";
            text += "Designation: " + instID + "\r\n";

            text += "\r\n\r\n";
            text += "Timestamp";
            // The header row is "Timestamp" plus each title. Rows from Append line up only if
            // LogList has the same count and order as TitleList.
            for (int i = 0; i < TitleList.Count; i++)
            {
                text += "\t";
                text += TitleList[i];
            }
            text += "\r\n";


            // Add a new line if file already exists
            if (File.Exists(FileName))
            {
                // A leading line break separates this header from whatever the file already holds.
                text = "\r\n" + text;
            }

            File.AppendAllText(FileName, text);
        }

        public void Append(List<string> LogList)
        {
            // Rows use millisecond timestamps, while the header uses whole seconds.
            string text = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss,fff");
            for (int i = 0; i < LogList.Count; i++)
            {
                text += "\t";
                text += LogList[i];
            }
            text += "\r\n";

            File.AppendAllText(FileName, text);
        }

        public static void AppendToGeneralLog(string text)
        {
            if (DoLog)
            {
                // The path is the folder, a backslash, the serial and ".txt". While DoLog is
                // false, nothing is written.
                File.AppendAllText(GeneralLogFilePath + "\\" + ConnectionHandler.Serial + ".txt", text + "\r\n");
            }
        }



    }
}
