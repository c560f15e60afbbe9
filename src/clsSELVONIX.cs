/*
 * Reads orders from the hospital's own database. Callers set the four static server fields, call
 * Connection() to build msConnection, then call sbGetOrder. Changing a field has no effect until
 * Connection() runs again, and this state is shared by every user of the class.
 */
using System.Data;
using System.Data.Common;

using CommonDA;

namespace ORD_SELVONIX
{
    /// <summary>
    /// 오더를 가져오는 DB (병원 OCS) 조회
    /// </summary>
    public class clsSELVONIX
    {
        public static string msServer    = "";
        public static string msServerID  = "";
        public static string msServerPwd = "";
        public static string msCatalog   = "";

        // Connection() 이 만든 연결문자열
        public static string msConnection = "";

        #region : 연결
        /// <summary>
        /// 서버, 계정, 비밀번호, 카탈로그로 연결문자열을 만든다 (검사실 DB 와 같은 제공자)
        /// </summary>
        public static void Connection()
        {
            // The builder comes from the lab DB's provider factory, so keyword handling follows
            // that provider. Values containing ';' or quotes are escaped rather than breaking the
            // string.
            DbConnectionStringBuilder wBuilder = clsDaOCS.moFactory.CreateConnectionStringBuilder();

            wBuilder["Server"]   = msServer;
            wBuilder["Database"] = msCatalog;
            wBuilder["User ID"]  = msServerID;
            wBuilder["Password"] = msServerPwd;

            msConnection = wBuilder.ConnectionString;
        }
        #endregion

        #region : 오더 조회
        /// <summary>
        /// 병원의 오더 (의뢰일자 rsWDATS ~ rsWDATE). rbRespectTime 이 아니면 아직 미적용('')인 오더만
        /// </summary>
        public static DataTable sbGetOrder(string rsHosCode, string rsWDATS, string rsWDATE, bool rbRespectTime)
        {
            string wSQL = "SELECT OCSCUCD, OCSWDAT, OCSCHDT, OCSFIL1, OCSFIL2, OCSFIL3, OCSKSEQ, OCSHGCD, OCSHGNM, OCSSBNO,"
                        + "       OCSMGCD, OCSKCCD, OCSKCNM, OCSPTNM, JNID, PTNT_PRSN_NO, OCSSEXX, OCSAGEE, OCSCHNO, OCSJKNM,"
                        + "       OCSMENM, OCSWARD, OCSCHNU, OCSPIDT, OCSPNW1, OCSPND1, HOSP_NO, HOSP_NM"
                        + "  FROM OCS_ORDER"
                        + " WHERE OCSCUCD = @OCSCUCD"
                        + "   AND OCSWDAT BETWEEN @WDATS AND @WDATE";

            // Without rbRespectTime, only rows whose APLY_YN is empty come back; with it, already
            // applied orders in the range are returned too. BETWEEN includes both ends.
            if (!rbRespectTime) wSQL += " AND APLY_YN = ''";

            wSQL += " ORDER BY OCSWDAT, OCSKSEQ";

            return clsDaOCS.fnGetDataTable(msConnection, wSQL, new string[] { "OCSCUCD", "WDATS", "WDATE" },
                                                               new object[] { rsHosCode, rsWDATS, rsWDATE });
        }
        #endregion
    }
}
