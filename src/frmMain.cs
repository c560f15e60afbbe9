/*
 * Pulls lab orders for each hospital listed in the left grid from an external order database and
 * inserts them one by one into the local OCS order table through
 * CommonDA.clsDaOCS.fnInsertOCS01MP. On load the form reads that database's connection settings
 * into clsSELVONIX, fills the hospital grid, and starts two timers: timer0 refreshes the clock and
 * countdown every minute, and timer1 runs a full pass every five minutes. A full pass runs
 * sbCreateData_All on a worker thread, which calls sbstep2_createData once per hospital row with a
 * window from three days before the picked date up to it. The manual buttons reuse the same
 * routines. The mbIsTimerRun flag keeps a timer tick from starting while another pass or a manual
 * send is running.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using log4net;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using SpreadGrid;
using Common;

using CommonDA;
using System.Diagnostics;

namespace ORD_SELVONIX
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Left hospital grid's sheet; sbstep2_createData writes counts and progress into it by
        /// column tag, so init and sbDisplayGrid must have built those columns first.
        /// </summary>
        SheetView Sheet;
        /// <summary>
        /// Right result grid's sheet; it is cleared per hospital and filled only while chkView is
        /// checked.
        /// </summary>
        SheetView SheetList;
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set for the whole length of a pass or manual send; timer1_Tick and btnAll_Click return
        /// at once while it is true.
        /// </summary>
        bool mbIsTimerRun = false;
        /// <summary>
        /// Time of the next scheduled pass, used by timer0_Tick for the remaining-minutes text and
        /// reset on every pass.
        /// </summary>
        DateTime mdtNextTime = DateTime.Now;

        /// <summary>
        /// Worker for a full pass; its caller blocks on Join until it ends.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Milliseconds between scheduled passes: 300000 ms is 300 seconds, which is 5 minutes.
        /// </summary>
        int miTimerInterval = 300000;
        /// <summary>
        /// Local IP address, shown in the title bar and written with every start and end log
        /// record.
        /// </summary>
        string msIP = "";

        /// <summary>
        /// Reads the IP before building the title, so the title and sbLogProgramTimerInfo both use
        /// the same value.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            msIP = Fn.getIp();

            this.Text = this.Text + "닥터비트 오더가져오기(SELVONIX) [ ip address : " + this.msIP + "] - framework 4.7";

            txtLog.Text = "";
        }

        #region : 배치조회(특정배치 혹은 미전송분만 ex) 20160101 00:00~05 까지는 전송안해도 된다 )
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Skips the whole tick if a pass or manual send is still running, so two passes never
            // overlap.
            if (mbIsTimerRun) return;
            else mbIsTimerRun = true;

            // Scheduled passes do not fill the result grid, because sbstep2_createData only
            // appends rows while chkView is checked.
            if (chkView.Checked) chkView.Checked = false;

            // On the first tick of a new day the picker moves to today, the job log is emptied and
            // the hospital list is rebuilt, so the query window moves forward with the calendar.
            if (dtpREDTS.Value.ToString("yyyyMMdd") != DateTime.Now.ToString("yyyyMMdd"))
            {
                dtpREDTS.Value = DateTime.Now;

                txtJobList.Text = "";
                init();
                sbDisplayGrid();
            }

            string sTimerCallTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.statusTimerTime.Text = "타이머호출 시간 : " + sTimerCallTime;
            // 300000 / 1000 = 300, so the countdown target is set five minutes after this tick.
            mdtNextTime = DateTime.Now.AddSeconds(this.miTimerInterval / 1000);

            // The pass runs on an STA thread, but Join makes this tick wait until the pass has
            // finished before it clears the busy flag.
            this._thread = new Thread(new ThreadStart(this.sbCreateData_All));
            this._thread.SetApartmentState(ApartmentState.STA);
            this._thread.Start();
            this._thread.Join();

            mbIsTimerRun = false;
        }

        //오더데이타 생성
        private void sbCreateData_All()
        {
            string wServiceID;
            string wDAT;

            try
            {
                // One "B"-format GUID (braced) is shared by the start and end records of this
                // pass, so the two can be matched.
                wServiceID = Guid.NewGuid().ToString("B");
                wDAT = DateTime.Now.ToString("yyyyMMdd");

                //LOG 처리
                this.sbLogProgramTimerInfo(wDAT, wServiceID, "S");

                // Each grid row is one hospital; a failure for one hospital is caught inside
                // sbstep2_createData, so the loop moves on to the next row.
                for (int i = 0; i < spdCucdList.winSpread_Sheet1.Rows.Count; i++)
                {
                    // The window runs from three days before the picked date to the picked date
                    // itself, both formatted yyyyMMdd, so it spans four calendar days counting
                    // both ends.
                    this.sbstep2_createData(
                        i,
                        (this.dtpREDTS.Value.AddDays(-3)).ToString("yyyyMMdd"),
                        this.dtpREDTS.Value.ToString("yyyyMMdd")
                    );
                }
                //for

                //LOG 처리
                this.sbLogProgramTimerInfo(wDAT, wServiceID, "E");
            }
            catch (Exception ex)
            {
                // Only errors that escape the per-hospital handling, such as a failing start log
                // call, land here; they go to the log file and to the job text box.
                logger.Error("[ERR] : " + ex.Message);
                txtJobList.AppendText("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "] " + ex.Message + System.Environment.NewLine);
            }
        }

        //오더데이타 생성
        private void sbstep2_createData(int riRow, string rsWDATS, string rsWDATE)
        {
            // Row indices below -1 return here without querying.
            if (riRow < -1) return;

            string sHosCode   = ""; //요양기관번호C8
            string sHosName   = ""; //병원명C50
            // Passed to clsSELVONIX.sbGetOrder as its last argument; rdoNoSend starts checked, so
            // by default this is false.
            bool bRespectTime = this.rdoAll.Checked;

            try
            {
                // Cells are found through the column keys set in init; a null cell value throws
                // here and sends control to the outer catch, so that hospital gets no query.
                sHosCode    = Sheet.Cells[riRow, Sheet.Columns["A45CUCD"].Index].Value.ToString();
                sHosName    = Sheet.Cells[riRow, Sheet.Columns["ACSNAM"].Index].Value.ToString();

                // The result grid holds only the current hospital's orders, because it is emptied
                // each time a hospital starts.
                SheetList.Rows.Count = 0;

                string wLog = "";
                string wValue = "";
                int wRtn = 0;

                /*데이타 가져오는 DB서버 조회*/
                DataTable dt = clsSELVONIX.sbGetOrder(sHosCode, rsWDATS, rsWDATE, bRespectTime);

                // One progress cell type per hospital call; its Maximum is set to that hospital's
                // order count below, so each row's bar scales to its own total.
                ProgressCellType spc = new ProgressCellType();

                spc.Style = FarPoint.Win.ProgressStyle.Continuous;
                spc.FillColor = Color.Coral;
                spc.FillTextColor = Color.DarkGreen;
                spc.Minimum = 0;
                spc.Orientation = FarPoint.Win.ProgressOrientation.Horizontal;

                if (dt.Rows.Count > 0)
                {
                    spc.Maximum = dt.Rows.Count;

                    // DATACNT shows how many orders the query returned; SENDCNT below counts how
                    // many rows the loop has reached.
                    Sheet.Cells[riRow, Sheet.Columns["DATACNT"].Index].Value = dt.Rows.Count.ToString();
                    Sheet.Cells[riRow, Sheet.Columns["S_PERCENT"].Index].Value = "0";

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            //{병원번호$접수일자$접수번호$병원검사코드$의뢰번호 $...}
                            wLog = dt.Rows[i]["OCSCUCD"].ToString().Trim() + "$"
                                        + dt.Rows[i]["OCSCHDT"].ToString().Trim() + "$"
                                        + dt.Rows[i]["OCSFIL1"].ToString().Trim() + "$"
                                        + dt.Rows[i]["OCSKSEQ"].ToString().Trim() + "$"
                                        + dt.Rows[i]["OCSHGCD"].ToString().Trim();

                            

                            //오더서비스 호출

                            string wOCSCUCD = "";
                            string wOCSWDAT = "";
                            string wSERVICEID = "";
                            string wOCSHGCD = "";
                            string wOCSKSEQ = "";
                            string wOCSMGCD = "";
                            string wOCSPCCD = "";
                            string wOCSKCCD = "";
                            string wKCNAMP = "";
                            string wOCSPTNM = "";
                            string wOCSPTID = "";
                            string wOCSPTNO2 = "";
                            string wOCSPTNO3 = "";
                            string wOCSSEXX = "";
                            int wOCSAGEE = 0;
                            string wOCSCHNO = "";
                            string wOCSCHNO2 = "";
                            string wOCSJKNM = "";
                            string wOCSJUSO = "";
                            string wOCSMENM = "";
                            string wOCSMENM2 = "";
                            string wOCSMENM3 = "";
                            string wOCSWARD = "";
                            string wOCSROOM = "";
                            string wOCSBEDA = "";
                            int wOCSDIVS = 0;
                            int wOCSCHNU = 0;
                            int wOCSUDCH = 0;
                            string wOCSCHDT = "";
                            string wOCSPIDT = "";
                            string wOCSERDT = "";

                            string wOCSFIL1 = "";
                            string wOCSFIL2 = "";
                            string wOCSFIL3 = "";
                            string wOCSFIL4 = "";
                            string wOCSFIL5 = "";
                            string wOCSPNW1 = "";
                            string wOCSPND1 = "";
                            int wOCSPNL1 = 0;
                            string wOCSERNM = "";


                            wOCSCUCD = dt.Rows[i]["OCSCUCD"].ToString().Trim();

                            wOCSWDAT = dt.Rows[i]["OCSWDAT"].ToString().Trim();

                            // Each order gets its own GUID, separate from the pass GUID used for
                            // the start and end records.
                            wSERVICEID = Guid.NewGuid().ToString();

                            wOCSHGCD = dt.Rows[i]["OCSHGCD"].ToString().Trim();

                            wOCSKSEQ = dt.Rows[i]["OCSKSEQ"].ToString().Trim();

                            wOCSMGCD = dt.Rows[i]["OCSMGCD"].ToString().Trim();

                            // Fields set to empty strings or 0 here, and those never assigned,
                            // such as wOCSERDT and wOCSFIL3 to wOCSFIL5, go into the insert as
                            // blank or zero.
                            wOCSPCCD = "";

                            wOCSKCCD = dt.Rows[i]["OCSKCCD"].ToString().Trim();

                            wKCNAMP = "";

                            wOCSPTNM = dt.Rows[i]["OCSPTNM"].ToString().Trim();

                            // JNID is split by position: characters 0 to 5 go to wOCSPTID and
                            // character 6 to wOCSPTNO2; a value shorter than 7 characters throws
                            // ArgumentOutOfRangeException, and the per-row catch skips that order.
                            wOCSPTID = dt.Rows[i]["JNID"].ToString().Trim().Substring(0, 6);
                            wOCSPTNO2 = dt.Rows[i]["JNID"].ToString().Trim().Substring(6, 1);
                            wOCSPTNO3 = "";

                            wOCSSEXX = dt.Rows[i]["OCSSEXX"].ToString().Trim();
                            

                            // An empty age keeps 0; a non-numeric value, or one outside the Int16
                            // range of -32768 to 32767, throws and skips the order.
                            if (dt.Rows[i]["OCSAGEE"].ToString().Trim() != "") {
                                wOCSAGEE = Convert.ToInt16(dt.Rows[i]["OCSAGEE"].ToString().Trim());
                            }
                            

                            wOCSCHNO  = dt.Rows[i]["OCSCHNO"].ToString().Trim();

                            wOCSCHNO2 = "";

                            wOCSJKNM  = dt.Rows[i]["OCSJKNM"].ToString().Trim();

                            wOCSJUSO  = "";

                            wOCSMENM  = dt.Rows[i]["OCSMENM"].ToString().Trim();

                            wOCSMENM2 = "";
                            wOCSMENM3 = "";
                            wOCSWARD  = dt.Rows[i]["OCSWARD"].ToString().Trim();
                            wOCSROOM  = "";
                            wOCSBEDA  = "";
                            wOCSDIVS  = 0;

                            // Same rule as the age: empty stays 0, anything that is not a valid
                            // Int16 skips the order.
                            if (dt.Rows[i]["OCSCHNU"].ToString().Trim() != "") {
                                wOCSCHNU = Convert.ToInt16(dt.Rows[i]["OCSCHNU"].ToString().Trim());
                            }

                            wOCSUDCH = 0;

                            wOCSCHDT = dt.Rows[i]["OCSCHDT"].ToString().Trim();
                            wOCSPIDT = dt.Rows[i]["OCSPIDT"].ToString().Trim();

                            wOCSFIL1 = dt.Rows[i]["OCSFIL1"].ToString().Trim();

                            wOCSFIL2 = "";
                            wOCSPNW1 = dt.Rows[i]["OCSPNW1"].ToString().Trim();
                            wOCSPND1 = dt.Rows[i]["OCSPND1"].ToString().Trim();

                            // A literal "0" in either field is sent as empty, so "0" and "" reach
                            // the insert the same way.
                            if (wOCSPNW1 == "0") wOCSPNW1 = "";
                            if (wOCSPND1 == "0") wOCSPND1 = "";

                            wOCSPNL1 = 0;
                            
                            // Fixed sender tag stored with every inserted order.
                            wOCSERNM = "SELVONIX"; //닥터비트

                            // Its integer return picks the job-log message below; the argument
                            // order must match the insert's parameter list exactly.
                            wRtn = CommonDA.clsDaOCS.fnInsertOCS01MP(wLog,
                                                                wOCSCUCD, wOCSWDAT, wSERVICEID,
                                                                wOCSHGCD, wOCSKSEQ, wOCSMGCD, wOCSPCCD, wOCSKCCD, wKCNAMP,
                                                                wOCSPTNM, wOCSPTID, wOCSPTNO2, wOCSPTNO3,
                                                                wOCSSEXX, wOCSAGEE,
                                                                wOCSCHNO, wOCSCHNO2,
                                                                wOCSJKNM, wOCSJUSO,
                                                                wOCSMENM, wOCSMENM2, wOCSMENM3,
                                                                wOCSWARD, wOCSROOM, wOCSBEDA,
                                                                wOCSDIVS, wOCSCHNU, wOCSUDCH,
                                                                wOCSCHDT, wOCSPIDT, wOCSERDT,
                                                                wOCSFIL1, wOCSFIL2,
                                                                wOCSFIL3, wOCSFIL4, wOCSFIL5,
                                                                wOCSPNW1, wOCSPND1,
                                                                wOCSPNL1, wOCSERNM);

                            // 1 writes nothing to the job log, -1 and -2 log a failure text, and
                            // any other value logs a success text. For example, a return of -2 on
                            // a repeat pass logs the "already exists" message for that order.
                            switch (wRtn) 
                            {
                                case  1:
                                    wValue = "";
                                    break;
                                
                                case -1:
                                    wValue = " 오더전송 오류";
                                    break;
                               

                                case -2:
                                    wValue = " 오더전송 실패(이미있음)";
                                    break;
                                
                                default:
                                    wValue = " 오더전송 성공";
                                    break;
                            }

                            if (wValue != "")
                            {
                                // PadRight(20) lines up the test codes in the job log: a
                                // 5-character code gets 15 trailing spaces, and longer codes are
                                // left as they are, not cut.
                                Fn.sbAddLog("[" + wOCSCUCD + "] " + wOCSPTNM + " " + wOCSHGCD.PadRight(20, ' ') + " " + wValue, txtJobList, false, false);
                            }
                            if (this.chkView.Checked)
                            {
                                // Adding to Rows.Count appends one empty row, so Rows.Count - 1
                                // below is the index of the row just added.
                                this.SheetList.Rows.Count++;
                                //병원코드
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["HOSP_NO"].Index].Value = dt.Rows[i]["HOSP_NO"].ToString().Trim();
                                //병원명
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["HOSP_NM"].Index].Value = dt.Rows[i]["HOSP_NM"].ToString().Trim();

                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSWDAT"].Index].Value = dt.Rows[i]["OCSWDAT"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSCHDT"].Index].Value = dt.Rows[i]["OCSCHDT"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSFIL1"].Index].Value = dt.Rows[i]["OCSFIL1"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSHGCD"].Index].Value = dt.Rows[i]["OCSHGCD"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSSBNO"].Index].Value = dt.Rows[i]["OCSSBNO"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSFIL2"].Index].Value = dt.Rows[i]["OCSFIL2"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSCHNO"].Index].Value = dt.Rows[i]["OCSCHNO"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSPTNM"].Index].Value = dt.Rows[i]["OCSPTNM"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSSEXX"].Index].Value = dt.Rows[i]["OCSSEXX"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSAGEE"].Index].Value = dt.Rows[i]["OCSAGEE"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSHGNM"].Index].Value = dt.Rows[i]["OCSHGNM"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSKCCD"].Index].Value = dt.Rows[i]["OCSKCCD"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSKCNM"].Index].Value = dt.Rows[i]["OCSKCNM"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["PTNT_PRSN_NO"].Index].Value = dt.Rows[i]["PTNT_PRSN_NO"].ToString().Trim();
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["OCSMENM"].Index].Value = dt.Rows[i]["OCSMENM"].ToString().Trim();
                                // The HEALTH_GB column is filled from the source OCSFIL3 field,
                                // not from a field named HEALTH_GB.
                                this.SheetList.Cells[this.SheetList.Rows.Count - 1, this.SheetList.Columns["HEALTH_GB"].Index].Value = dt.Rows[i]["OCSFIL3"].ToString().Trim();
                            }



                            // Progress is i + 1 out of the order count: with 4 orders, the third
                            // pass through the loop sets SENDCNT to 3 and fills the bar to 3/4.
                            Sheet.Cells[riRow, Sheet.Columns["SENDCNT"].Index].Value = i + 1;

                            Sheet.Cells[riRow, Sheet.Columns["S_PERCENT"].Index].CellType = spc;
                            Sheet.Cells[riRow, Sheet.Columns["S_PERCENT"].Index].Value = i + 1;
                        }
                        catch (Exception ex)
                        {
                            // A failure in one order is logged and the loop goes on with the next
                            // order of the same hospital.
                            Common.Fn.sbAddLog("[ERR] :" + ex.Message, this.txtJobList, false, true);
                        }
                        finally
                        {
                            // Runs whether the insert succeeded or threw, so the log file gets one
                            // line per order reached.
                            logger.Info(wLog);
                        }
                    }

                }
                else
                {
                    // A hospital with no orders shows 0 and 0 with a full bar, by using Maximum 1
                    // and Value 1.
                    Sheet.Cells[riRow, Sheet.Columns["SENDCNT"].Index].Value = "0";
                    Sheet.Cells[riRow, Sheet.Columns["DATACNT"].Index].Value = "0";

                    spc.Maximum = 1;

                    Sheet.Cells[riRow, Sheet.Columns["S_PERCENT"].Index].CellType = spc;
                    Sheet.Cells[riRow, Sheet.Columns["S_PERCENT"].Index].Value = 1;
                }

            }
            catch (Exception ex)
            {
                // 오더 조회 실패나 빈 병원코드 : 그 병원은 건너뛰고 작업로그와 로그파일에 남긴다
                Common.Fn.sbAddLog("[" + sHosCode + "] " + sHosName + " [ERR] :" + ex.Message, this.txtJobList, false, true);
            }
        }

        #endregion

        #region : 그리드 초기화
        /// <summary>
        /// 그리드 초기화
        /// </summary>
        private void init()
        {
            // Clearing the column count removes every column, including DATACNT, SENDCNT and
            // S_PERCENT, so sbDisplayGrid must run after init to add them back, as timer1_Tick and
            // frmMain_Load both do.
            Sheet.ColumnCount = 0;

            spdCucdList.SetCol("A45CUCD", "병원코드"      , 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("ACSNAM", "병원명"         , 150, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

            spdCucdList.SetCol("ACYSCD", "영업소코드"     , 50, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdCucdList.SetCol("ADDENM", "영업소명"       , 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            
            // Keeps the widths passed to SetCol when a DataTable is bound later instead of sizing
            // columns to the data.
            Sheet.DataAutoSizeColumns = false;
        }

        /// <summary>
        /// 전송자료 조회그리드 초기화
        /// </summary>
        private void initResultList()
        {
            // Rebuilds the result grid's columns; each key passed to SetCol must match the key
            // used when sbstep2_createData writes cells.
            spdList.winSpread_Sheet1.ColumnCount = 0;

            spdList.SetCol("HOSP_NO"            , "요양기관코드"        , 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("HOSP_NM"            , "병원명"              , 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

            spdList.SetCol("OCSWDAT"            , "의뢰일자"            , 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSCHDT"            , "처방일자"            , 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSFIL1"            , "OCSFIL1"             , 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSHGCD"            , "병원검사코드"        , 90, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSSBNO"            , "OCSSBNO"             , 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSFIL2"            , "OCSFIL2"             , 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

            spdList.SetCol("OCSCHNO"            , "차트번호"            , 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSPTNM"            , "환자명"              , 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSSEXX"            , "성별"                , 30, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSAGEE"            , "나이"                , 30, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSHGNM"            , "검사명"              , 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSKCCD"            , "검체코드"            , 40, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("OCSKCNM"            , "검체명"              , 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("PTNT_PRSN_NO"       , "주민"                , 100, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

            spdList.SetCol("OCSMENM"            , "처방의사"            , 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            spdList.SetCol("HEALTH_GB"          , "검진여부(OCSFIL3)"    , 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
            



            spdList.winSpread_Sheet1.DataAutoSizeColumns = false;

            // Freezes the first four columns (code, name, request date, prescription date) while
            // the rest scroll sideways.
            this.spdList.winSpread_Sheet1.FrozenColumnCount = 4;
        }
        #endregion

        #region : 배치조회
        /// <summary>
        /// 배치조회
        /// </summary>
        private void sbDisplayGrid()
        {
            try
            {
                // Hospital list from the local MSSQL database; the table returned by
                // ChangeToDataTable for this sheet is what gets bound.
                DataTable dt = CommonDA.clsDaOCS.fnGetCucdList(CommonDA.clsOCSType.MSSQL);
                Sheet.RowCount = 0;
                dt = Common.Fn.ChangeToDataTable(dt, Sheet);
                Sheet.DataSource = dt;

                // Count columns are appended after binding so sbstep2_createData can find them by
                // their keys.
                spdCucdList.SetCol("DATACNT"    , "DataRow 건수", 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Center, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);
                spdCucdList.SetCol("SENDCNT"    , "Loop 건수"   , 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Center, FarPoint.Win.Spread.CellVerticalAlignment.Center, false);

                FarPoint.Win.Spread.CellType.ProgressCellType progressBarCelltype = new FarPoint.Win.Spread.CellType.ProgressCellType();

                // The progress column is always added last; sbstep2_createData finds it through
                // the "S_PERCENT" tag set here.
                Sheet.ColumnCount++;
                Sheet.Columns[Sheet.ColumnCount - 1].CellType = progressBarCelltype;
                Sheet.Columns.Get(Sheet.ColumnCount - 1).Tag = "S_PERCENT";
                Sheet.Columns.Get(Sheet.ColumnCount - 1).Label = "진행률";
                Sheet.Columns.Get(Sheet.ColumnCount - 1).Width = 100;
                Sheet.Columns.Get(Sheet.ColumnCount - 1).Locked = true;

            }
            catch(Exception ex)
            {
                // A load failure leaves the grid empty; timer0_Tick then calls this again on every
                // minute tick while the sheet has no rows.
                Common.Fn.sbAddLog("[ERR] :" + ex.Message, this.txtJobList, false, true);
            }
            
        }
        #endregion

        #region : OCS에서 데이타를 가져오 DB서버 조회
        /// <summary>
        /// OCS에서 데이타를 가져오 DB서버 조회
        /// </summary>
        private void sbSetOcsServer()
        {
            // Reads the external database's settings from the local MSSQL database; only the first
            // row is used.
            DataTable dt = CommonDA.clsDaOCS.fnGetOcsServerInfo(clsOCSType.MSSQL);

            if (dt.Rows.Count > 0)
            {
                // Server, login, password and catalog go into static fields of clsSELVONIX, which
                // Connection then uses; with no row they stay unset and no connection is made.
                clsSELVONIX.msServer    = dt.Rows[0]["AENAC4"].ToString().Trim();
                clsSELVONIX.msServerID  = dt.Rows[0]["AENAC1"].ToString().Trim();
                clsSELVONIX.msServerPwd = dt.Rows[0]["AENAC2"].ToString().Trim();
                clsSELVONIX.msCatalog   = dt.Rows[0]["AENAC3"].ToString().Trim();

                clsSELVONIX.Connection();
            }
        }


        #endregion

        #region : 폼로드
        /// <summary>
        /// 폼로드
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // More than one process with this name means another copy is already running, so the
            // user is warned and this form is closed.
            Process[] ps = Process.GetProcessesByName("ORD_SELVONIX");
            if (ps.Length > 1)
            {
                MessageBox.Show("켜져있잖아!!!!!!!!!!!!!!!!!");
                this.Close();
            }

            // These must be set before timer0_Tick is called below, because that handler reads
            // Sheet.
            Sheet     = spdCucdList.winSpread_Sheet1;
            SheetList = spdList.winSpread_Sheet1;

            //CheckForIllegalCrossThreadCalls
            Control.CheckForIllegalCrossThreadCalls = false;

            // The countdown starts five minutes out, matching timer1's interval set at the end of
            // this method.
            mdtNextTime = DateTime.Now.AddSeconds(this.miTimerInterval / 1000);
            timer0.Enabled = true;
            // Calls the clock handler once at once instead of waiting 60000 ms for the first tick;
            // the sheet is still empty at this point, so that call already runs sbDisplayGrid
            // once.
            this.timer0_Tick(null, null);



            // log4net reads its settings from log4net.xml in the working directory.
            log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo("log4net.xml"));

            init();

            //전송자료조회 그리드 초기화
            this.initResultList();

            // The external database's connection is set up before the grid is loaded and before
            // timer1 can start a pass.
            sbSetOcsServer();
            sbDisplayGrid();
            


            // The picker starts at today, so the first window is the last three days plus today.
            dtpREDTS.Value = System.DateTime.Now;


            // timer1 is started last, after every grid and connection step above.
            timer1.Interval = this.miTimerInterval;
            timer1.Enabled = true;
        }
        #endregion

        #region : 개별적 전송
        /// <summary>
        /// 개별적 전송
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Sets the busy flag so a timer tick that fires now returns at once; this send runs
            // directly on the UI thread with no worker thread.
            mbIsTimerRun = true;

            if (Sheet.Rows.Count < 0) { mbIsTimerRun = false; return; }

            // With no active row there is no hospital to send, so the flag is cleared and nothing
            // runs.
            if (Sheet.ActiveRowIndex < 0) { mbIsTimerRun = false; return; }

            // Uses the same three-days-back window as a full pass, for the selected hospital only;
            // chkView is not reset, so a checked box fills the result grid.
            this.sbstep2_createData(
                Sheet.ActiveRowIndex,
                (this.dtpREDTS.Value.AddDays(-3)).ToString("yyyyMMdd"),
                this.dtpREDTS.Value.ToString("yyyyMMdd")
            );

            mbIsTimerRun = false;
        }
        #endregion

        #region : 현재시간
        /// <summary>
        /// 현재시간
        /// </summary>
        private void timer0_Tick(object sender, EventArgs e)
        {
            statusTime.Text = "현재 시간 : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // Only the Minutes part of the span is shown: 4 minutes 50 seconds left shows as 4
            // minutes, and the value turns negative once the next scheduled time has passed.
            TimeSpan ts = mdtNextTime - System.DateTime.Now;

            statusTimeDiff.Text = "남은 시간 : " + ts.Minutes + " 분";

            // Reloads the hospital list each minute while it is empty, so a failed first load is
            // tried again.
            if ( Sheet.Rows.Count == 0 ) sbDisplayGrid();
        }
        #endregion

        #region : FormShown에서 초점 맞추기
        /// <summary>
        /// FormShown에서 초점 맞추기
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            this.spdCucdList.Focus();
        }
        #endregion

        #region : LOG
        /// <summary>
        /// 로그
        /// </summary>
        private void sbLogProgramTimerInfo(string rsWDAT, string rsGUID, string rsGBN)
        {
            try
            {
                // Every start and end record carries the same fixed service tag together with this
                // machine's IP.
                string wSERVICEID = "ORD_SELVONIX"; //닥터비트

                // rsGBN is "S" at the start of a pass and "E" at its end; rsGUID pairs the two
                // records.
                CommonDA.clsDaOCS.fnLogTimerInfo(rsWDAT, wSERVICEID, rsGUID, this.msIP, rsGBN);
            }
            catch (Exception ex)
            {
                // A failed log write is shown only in the job text box and does not stop the pass.
                txtJobList.AppendText("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "] " + ex.Message + System.Environment.NewLine);
            }
        }
        #endregion

        #region : 자리차지 Clear
        /// <summary>
        /// 자리차지 Clear
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            // Clears only the job log box; txtLog and both grids keep their contents.
            txtJobList.Text = "";
        }
        #endregion

        #region : :타이머 호출
        /// <summary>
        /// :타이머 호출
        /// </summary>
        private void btnTimer_Click(object sender, EventArgs e)
        {
            // Runs the full scheduled tick by hand, including the date rollover check, unchecking
            // chkView and moving the countdown.
            timer1_Tick(null, null);
        }
        #endregion

        #region : 전체오더생성
        /// <summary>
        /// 전체오더생성
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            // Same busy-flag rule as timer1_Tick, so a manual full pass cannot overlap a scheduled
            // one.
            if (mbIsTimerRun) return;
            else mbIsTimerRun = true;

            if (spdCucdList.winSpread_Sheet1.Rows.Count < 0) { mbIsTimerRun = false; return; }
            // An active row is required before starting even though the pass processes every row.
            if (spdCucdList.winSpread_Sheet1.ActiveRowIndex < 0) { mbIsTimerRun = false; return; }

            string sTimerCallTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.statusTimerTime.Text = "타이머호출 시간 : " + sTimerCallTime;
            // A manual full pass also restarts the countdown shown by timer0, but timer1's own
            // schedule is not reset.
            mdtNextTime = DateTime.Now.AddSeconds(this.miTimerInterval / 1000);


            this._thread = new Thread(new ThreadStart(this.sbCreateData_All));
            this._thread.SetApartmentState(ApartmentState.STA);
            this._thread.Start();
            // The click handler waits here until every hospital has been processed.
            this._thread.Join();

            mbIsTimerRun = false;
        }
        #endregion
    }
}
