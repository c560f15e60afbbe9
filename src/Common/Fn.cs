/*
 * Static helpers for the forms. They find the host's IPv4 address and append timestamped lines to
 * a job-log TextBox, sending error lines to log4net as well. They also rebuild a DataTable so that
 * its column order follows a Spread sheet's column Tags.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

using log4net;

using FarPoint.Win.Spread;

namespace Common
{
    public class Fn
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Fn));

        #region : IP
        /// <summary>
        /// 이 PC 의 IPv4 주소
        /// </summary>
        public static string getIp()
        {
            // Takes the first IPv4 entry in the order DNS resolution returns them and skips IPv6
            // addresses; when there is none, the result is an empty string.
            foreach (IPAddress wAddress in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (wAddress.AddressFamily == AddressFamily.InterNetwork) return wAddress.ToString();
            }
            return "";
        }
        #endregion

        #region : 작업로그
        /// <summary>
        /// 작업로그 한 줄 추가 (rbClear : 먼저 비움, rbError : 오류, 로그파일에도 기록)
        /// </summary>
        public static void sbAddLog(string rsMessage, TextBox rTextBox, bool rbClear, bool rbError)
        {
            if (rbClear) rTextBox.Text = "";

            rTextBox.AppendText("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "] " + rsMessage + System.Environment.NewLine);

            if (rbError) logger.Error(rsMessage);
        }
        #endregion

        #region : 그리드용 DataTable
        /// <summary>
        /// 시트의 열 순서대로 DataTable 을 다시 만든다 (열의 Tag 와 같은 이름의 값을 옮김)
        /// </summary>
        public static DataTable ChangeToDataTable(DataTable rDataTable, SheetView rSheet)
        {
            DataTable wTable = new DataTable();

            for (int c = 0; c < rSheet.ColumnCount; c++)
            {
                // Column names come from each sheet column's Tag, so two columns with the same Tag
                // make Columns.Add throw a DuplicateNameException.
                wTable.Columns.Add(Convert.ToString(rSheet.Columns[c].Tag), typeof(object));
            }

            foreach (DataRow wRow in rDataTable.Rows)
            {
                DataRow wNewRow = wTable.NewRow();
                foreach (DataColumn wColumn in wTable.Columns)
                {
                    // Values move by name. A source column that no tag matches is dropped, and a
                    // tagged column missing from the source stays DBNull; for example, source
                    // columns A, B with tags B, X, A give rows of B, DBNull, A.
                    if (rDataTable.Columns.Contains(wColumn.ColumnName)) wNewRow[wColumn] = wRow[wColumn.ColumnName];
                }
                wTable.Rows.Add(wNewRow);
            }

            return wTable;
        }
        #endregion
    }
}
