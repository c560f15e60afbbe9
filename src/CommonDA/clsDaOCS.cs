/*
 * Data access for the lab database named "OCS" in the config, whose provider factory is also
 * reused for the hospital order source. Every call opens its own connection through fnOpen and
 * builds a parameterized command through fnCommand, then disposes both when done. Queries return a
 * detached DataTable and writes return the affected row count. Higher-level methods list the
 * hospitals and order servers for an OCS type, insert one order after a duplicate check, and log
 * timer runs.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

using log4net;

namespace CommonDA
{
    /// <summary>
    /// 검사실 DB : App.config 의 OCS 연결 (제공자 + 연결문자열)
    /// </summary>
    public static class clsDaOCS
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(clsDaOCS));

        /// <summary>
        /// Read once, when the class is first used. If no "OCS" entry exists, moSetting is null and
        /// the static initializer fails, so every member of the class then throws
        /// TypeInitializationException.
        /// </summary>
        private static readonly ConnectionStringSettings moSetting = ConfigurationManager.ConnectionStrings["OCS"];
        private static readonly string msConnection = moSetting.ConnectionString;

        // 오더 원천 DB 도 같은 제공자로 연결한다 (clsSELVONIX)
        public static readonly DbProviderFactory moFactory = DbProviderFactories.GetFactory(moSetting.ProviderName);

        #region : 공통
        /// <summary>
        /// 조회 : raName[i] 을 @이름으로, raValue[i] 를 그 값으로 넘긴다
        /// </summary>
        public static DataTable fnGetDataTable(string rsConnection, string rsSQL, string[] raName, object[] raValue)
        {
            // The connection string is a parameter so that the same routine can also read the
            // order source DB. The reader, command and connection are closed in reverse order once
            // Load has copied all rows.
            using (DbConnection wConn = fnOpen(rsConnection))
            using (DbCommand wCmd = fnCommand(wConn, rsSQL, raName, raValue))
            using (DbDataReader wReader = wCmd.ExecuteReader())
            {
                DataTable wTable = new DataTable();
                wTable.Load(wReader);
                return wTable;
            }
        }

        /// <summary>
        /// 검사실 DB 에 실행 (처리된 행 수)
        /// </summary>
        public static int fnExecute(string rsSQL, string[] raName, object[] raValue)
        {
            // Unlike fnGetDataTable, writes always go to the lab DB, and exceptions are not caught
            // here.
            using (DbConnection wConn = fnOpen(msConnection))
            using (DbCommand wCmd = fnCommand(wConn, rsSQL, raName, raValue))
            {
                return wCmd.ExecuteNonQuery();
            }
        }

        private static DbConnection fnOpen(string rsConnection)
        {
            DbConnection wConn = moFactory.CreateConnection();
            wConn.ConnectionString = rsConnection;
            // Opens immediately, so a bad connection string or an unreachable server throws before
            // any command is built.
            wConn.Open();
            return wConn;
        }

        private static DbCommand fnCommand(DbConnection rConn, string rsSQL, string[] raName, object[] raValue)
        {
            DbCommand wCmd = rConn.CreateCommand();
            wCmd.CommandText = rsSQL;

            // raName drives the loop, so raValue must be at least as long and in the same order:
            // an extra value is ignored, and a missing one throws IndexOutOfRangeException. Each
            // name gets an "@" prefix, so callers pass bare names while the SQL uses @name.
            for (int i = 0; i < raName.Length; i++)
            {
                DbParameter wParam = wCmd.CreateParameter();
                wParam.ParameterName = "@" + raName[i];
                wParam.Value = raValue[i];
                wCmd.Parameters.Add(wParam);
            }
            return wCmd;
        }
        #endregion

        #region : 병원 / OCS 서버
        /// <summary>
        /// 해당 OCS 로 연동하는 병원 (병원코드, 병원명, 영업소코드, 영업소명)
        /// </summary>
        public static DataTable fnGetCucdList(clsOCSType rOCSType)
        {
            string wSQL = "SELECT A45.A45CUCD, AC.ACSNAM, AC.ACYSCD, AD.ADDENM"
                        + "  FROM A45MP A45"
                        + "  JOIN ACMP AC ON AC.ACCUCD = A45.A45CUCD"
                        + "  LEFT JOIN ADMP AD ON AD.ADYSCD = AC.ACYSCD"
                        + " WHERE A45.A45OCST = @A45OCST"
                        + " ORDER BY A45.A45CUCD";

            // The enum name is the key, so clsOCSType.MSSQL matches rows whose A45OCST is "MSSQL".
            // The inner join drops hospitals absent from ACMP, while the left join keeps hospitals
            // without an office row, with a null office name.
            return fnGetDataTable(msConnection, wSQL, new string[] { "A45OCST" }, new object[] { rOCSType.ToString() });
        }

        /// <summary>
        /// 오더를 가져오는 DB 서버 (AENAC1 계정, AENAC2 비밀번호, AENAC3 카탈로그, AENAC4 서버)
        /// </summary>
        public static DataTable fnGetOcsServerInfo(clsOCSType rOCSType)
        {
            string wSQL = "SELECT AENAC1, AENAC2, AENAC3, AENAC4 FROM AEMP WHERE AEOCST = @AEOCST";

            // Returns the rows as they are, which may be none or several; choosing a row is left
            // to the caller.
            return fnGetDataTable(msConnection, wSQL, new string[] { "AEOCST" }, new object[] { rOCSType.ToString() });
        }
        #endregion

        #region : 오더 저장
        /// <summary>
        /// OCS01MP 에 오더 한 건 저장 : 0 저장, -2 같은 키(병원$처방일자$OCSFIL1$OCSKSEQ$검사코드)가 이미 있음, -1 오류
        /// </summary>
        public static int fnInsertOCS01MP(string rsLOG,
                                          string rsOCSCUCD, string rsOCSWDAT, string rsSERVICEID,
                                          string rsOCSHGCD, string rsOCSKSEQ, string rsOCSMGCD, string rsOCSPCCD, string rsOCSKCCD, string rsKCNAMP,
                                          string rsOCSPTNM, string rsOCSPTID, string rsOCSPTNO2, string rsOCSPTNO3,
                                          string rsOCSSEXX, int riOCSAGEE,
                                          string rsOCSCHNO, string rsOCSCHNO2,
                                          string rsOCSJKNM, string rsOCSJUSO,
                                          string rsOCSMENM, string rsOCSMENM2, string rsOCSMENM3,
                                          string rsOCSWARD, string rsOCSROOM, string rsOCSBEDA,
                                          int riOCSDIVS, int riOCSCHNU, int riOCSUDCH,
                                          string rsOCSCHDT, string rsOCSPIDT, string rsOCSERDT,
                                          string rsOCSFIL1, string rsOCSFIL2,
                                          string rsOCSFIL3, string rsOCSFIL4, string rsOCSFIL5,
                                          string rsOCSPNW1, string rsOCSPND1,
                                          int riOCSPNL1, string rsOCSERNM)
        {
            // waName and waValue are parallel arrays: the same index names the column and the
            // parameter and holds its value, so a new field must be added to both at the same
            // position.
            string[] waName = { "OCSCUCD", "OCSWDAT", "SERVICEID",
                                "OCSHGCD", "OCSKSEQ", "OCSMGCD", "OCSPCCD", "OCSKCCD", "KCNAMP",
                                "OCSPTNM", "OCSPTID", "OCSPTNO2", "OCSPTNO3",
                                "OCSSEXX", "OCSAGEE",
                                "OCSCHNO", "OCSCHNO2",
                                "OCSJKNM", "OCSJUSO",
                                "OCSMENM", "OCSMENM2", "OCSMENM3",
                                "OCSWARD", "OCSROOM", "OCSBEDA",
                                "OCSDIVS", "OCSCHNU", "OCSUDCH",
                                "OCSCHDT", "OCSPIDT", "OCSERDT",
                                "OCSFIL1", "OCSFIL2",
                                "OCSFIL3", "OCSFIL4", "OCSFIL5",
                                "OCSPNW1", "OCSPND1",
                                "OCSPNL1", "OCSERNM" };
            object[] waValue = { rsOCSCUCD, rsOCSWDAT, rsSERVICEID,
                                 rsOCSHGCD, rsOCSKSEQ, rsOCSMGCD, rsOCSPCCD, rsOCSKCCD, rsKCNAMP,
                                 rsOCSPTNM, rsOCSPTID, rsOCSPTNO2, rsOCSPTNO3,
                                 rsOCSSEXX, riOCSAGEE,
                                 rsOCSCHNO, rsOCSCHNO2,
                                 rsOCSJKNM, rsOCSJUSO,
                                 rsOCSMENM, rsOCSMENM2, rsOCSMENM3,
                                 rsOCSWARD, rsOCSROOM, rsOCSBEDA,
                                 riOCSDIVS, riOCSCHNU, riOCSUDCH,
                                 rsOCSCHDT, rsOCSPIDT, rsOCSERDT,
                                 rsOCSFIL1, rsOCSFIL2,
                                 rsOCSFIL3, rsOCSFIL4, rsOCSFIL5,
                                 rsOCSPNW1, rsOCSPND1,
                                 riOCSPNL1, rsOCSERNM };
            try
            {
                // The key uses OCSCHDT rather than OCSWDAT, so the same order with another request
                // date still counts as present. All 40 parameters are passed, although only five
                // are referenced.
                string wSQL = "SELECT COUNT(*) FROM OCS01MP"
                            + " WHERE OCSCUCD = @OCSCUCD AND OCSCHDT = @OCSCHDT AND OCSFIL1 = @OCSFIL1"
                            + "   AND OCSKSEQ = @OCSKSEQ AND OCSHGCD = @OCSHGCD";

                // Any existing row makes the result -2 before an insert is tried, so reruns over
                // the same range do not duplicate orders.
                if (Convert.ToInt32(fnGetDataTable(msConnection, wSQL, waName, waValue).Rows[0][0]) > 0) return -2;

                // Built from waName, so columns and placeholders always match; for example, names
                // A, B give "INSERT INTO OCS01MP (A, B) VALUES (@A, @B)".
                wSQL = "INSERT INTO OCS01MP (" + string.Join(", ", waName) + ") VALUES (@" + string.Join(", @", waName) + ")";
                fnExecute(wSQL, waName, waValue);

                return 0;
            }
            catch (Exception ex)
            {
                // A failure in either the check or the insert ends here as -1, logged with the
                // caller's rsLOG label; the exception is not rethrown.
                logger.Error("[ERR] " + rsLOG + " : " + ex.Message);
                return -1;
            }
        }
        #endregion

        #region : 타이머 로그
        /// <summary>
        /// 타이머 실행 로그 (rsGBN : S 시작, E 끝)
        /// </summary>
        public static int fnLogTimerInfo(string rsWDAT, string rsServiceID, string rsGUID, string rsIP, string rsGBN)
        {
            string wSQL = "INSERT INTO TIMERLOG (WDAT, SERVICEID, GUID, IP, GBN, LOGDTM)"
                        + " VALUES (@WDAT, @SERVICEID, @GUID, @IP, @GBN, @LOGDTM)";

            // LOGDTM is local time as a 14-digit yyyyMMddHHmmss string. Unlike in fnInsertOCS01MP,
            // errors here propagate to the caller.
            return fnExecute(wSQL, new string[] { "WDAT", "SERVICEID", "GUID", "IP", "GBN", "LOGDTM" },
                                   new object[] { rsWDAT, rsServiceID, rsGUID, rsIP, rsGBN, DateTime.Now.ToString("yyyyMMddHHmmss") });
        }
        #endregion
    }
}
