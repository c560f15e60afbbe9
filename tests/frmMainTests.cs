/*
 * xUnit tests that open frmMain, press its buttons with PerformClick and check the hospital grid,
 * the order grid, the job log and the lab DB. Private controls are reached through reflection by
 * field name, and cells are read by column Tag. Each test gets a fresh instance, whose constructor
 * empties OCS01MP and TIMERLOG so copies start from nothing while the source orders stay fixed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using CommonDA;
using Xunit;

namespace ORD_SELVONIX.Tests
{
    /// <summary>
    /// frmMain 을 띄워(Load) 버튼을 누르고 그리드, 작업로그, 검사실 DB 를 본다.
    /// stubs/db/setup.sh 가 올린 로컬 DB : 병원 11100011(오더 3, 그중 적용된 것 1), 11100022(오더 없음),
    /// 11100033(오더 2, 그중 JNID 가 짧은 것 1)
    /// </summary>
    public class frmMainTests : IDisposable
    {
        private readonly frmMain moForm;
        private readonly SheetView moSheet;

        public frmMainTests()
        {
            clsDaOCS.fnExecute("DELETE FROM OCS01MP", new string[0], new object[0]);
            clsDaOCS.fnExecute("DELETE FROM TIMERLOG", new string[0], new object[0]);

            moForm = new frmMain();
            // Showing the form runs its Load handler, which fills spdCucdList and builds the
            // source connection; the sheet field is read only after that.
            moForm.Show();
            moSheet = fnField<SpreadGrid.WinGrid>("spdCucdList").winSpread_Sheet1;
        }

        public void Dispose()
        {
            moForm.Dispose();
        }

        #region : 도우미
        private T fnField<T>(string rsName)
        {
            // A renamed or missing field gives a null FieldInfo here, so the test fails with a
            // NullReferenceException rather than an assertion.
            return (T)typeof(frmMain).GetField(rsName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(moForm);
        }

        private void sbClick(string rsButton)
        {
            fnField<Button>(rsButton).PerformClick();
        }

        private static object fnCell(SheetView rSheet, int riRow, string rsTag)
        {
            // Looks the column up by Tag so that tests do not depend on column order; an unknown
            // tag yields a null Column and a NullReferenceException.
            return rSheet.Cells[riRow, rSheet.Columns[rsTag].Index].Value;
        }

        private static DataTable fnQuery(string rsSQL)
        {
            return clsDaOCS.fnGetDataTable(ConfigurationManager.ConnectionStrings["OCS"].ConnectionString, rsSQL, new string[0], new object[0]);
        }

        private static string[] fnOrders()
        {
            // Each copied order becomes "hospital/request date", sorted, so assertions can compare
            // whole ordered arrays.
            return fnQuery("SELECT OCSCUCD, OCSWDAT FROM OCS01MP ORDER BY OCSCUCD, OCSWDAT").Rows.Cast<DataRow>()
                   .Select(r => r[0] + "/" + r[1]).ToArray();
        }

        private static string D(int riDaysAgo)
        {
            return DateTime.Today.AddDays(-riDaysAgo).ToString("yyyyMMdd");
        }
        #endregion

        [Fact]
        public void Load_ListsHospitalsAndSetsOrderSource()
        {
            Assert.Equal(3, moSheet.RowCount);
            Assert.Equal(new object[] { "11100022", "다라의원", "02", "부산" },
                         new[] { "A45CUCD", "ACSNAM", "ACYSCD", "ADDENM" }.Select(t => fnCell(moSheet, 1, t)));
            Assert.Equal("진행률", moSheet.Columns[moSheet.ColumnCount - 1].Label);
            Assert.Contains("ocsorder", clsSELVONIX.msConnection);
        }

        [Fact]
        public void TimerRun_CopiesNewOrdersOfEveryHospital()
        {
            sbClick("btnTimer");

            // 11100011 has three orders, one already applied, so two are copied; 11100022 has
            // none; 11100033 has two, one with a short JNID, so one is copied.
            Assert.Equal(new[] { "11100011/" + D(2), "11100011/" + D(0), "11100033/" + D(1) }, fnOrders());

            DataRow wRow = fnQuery("SELECT * FROM OCS01MP WHERE OCSWDAT = '" + D(0) + "'").Rows[0];
            Assert.Equal(new object[] { "800101", "7", "", 46, "SELVONIX" },
                         new[] { "OCSPTID", "OCSPTNO2", "OCSPNW1", "OCSAGEE", "OCSERNM" }.Select(c => wRow[c]));

            DataTable wLog = fnQuery("SELECT GBN, GUID FROM TIMERLOG ORDER BY GBN");
            // ORDER BY GBN puts E before S, and matching GUIDs show that both rows belong to one
            // run.
            Assert.Equal(new object[] { "E", "S" }, wLog.Rows.Cast<DataRow>().Select(r => r["GBN"]));
            Assert.Equal(wLog.Rows[0]["GUID"], wLog.Rows[1]["GUID"]);

            // Row 0 is 11100011: DATACNT is the text "2", SENDCNT is the number 2, and a progress
            // value of 2 against a Maximum of 2 draws a full bar.
            Assert.Equal(new object[] { "2", 2, 2 }, new[] { "DATACNT", "SENDCNT", "S_PERCENT" }.Select(t => fnCell(moSheet, 0, t)));
            Assert.Equal(2, moSheet.Cells[0, moSheet.Columns["S_PERCENT"].Index].CellType.Maximum);
        }

        [Fact]
        public void TimerRun_ReportsDuplicatesShortJnidAndEmptyHospital()
        {
            sbClick("btnTimer");

            // JNID 가 7자 미만인 오더는 건너뛰고 [ERR] 를 남긴다
            Assert.Contains("[ERR]", fnField<TextBox>("txtJobList").Text);
            Assert.Equal(new object[] { "2", 1 }, new[] { "DATACNT", "SENDCNT" }.Select(t => fnCell(moSheet, 2, t)));

            // 오더가 없는 병원은 0, 0 과 꽉 찬 막대
            Assert.Equal(new object[] { "0", "0", 1 }, new[] { "DATACNT", "SENDCNT", "S_PERCENT" }.Select(t => fnCell(moSheet, 1, t)));
            // A hospital with no orders gets value 1 with Maximum 1, so its bar is drawn full
            // rather than empty.
            Assert.Equal(1, moSheet.Cells[1, moSheet.Columns["S_PERCENT"].Index].CellType.Maximum);

            // 두번째 실행은 모두 이미있음
            fnField<TextBox>("txtJobList").Clear();
            sbClick("btnTimer");

            Assert.Equal(3, fnOrders().Length);
            // The three orders copied by the first run each come back as -2, each logging one
            // "이미있음" line and adding no rows.
            Assert.Equal(3, Regex.Matches(fnField<TextBox>("txtJobList").Text, @"오더전송 실패\(이미있음\)").Count);

            // 오더 원천 DB 에 연결할 수 없으면 병원마다 [ERR] 를 남긴다
            clsSELVONIX.msCatalog = "ocsnone";
            clsSELVONIX.Connection();
            fnField<TextBox>("txtJobList").Clear();
            sbClick("btnTimer");

            Assert.Equal(3, Regex.Matches(fnField<TextBox>("txtJobList").Text, @"\[ERR\]").Count);
        }

        [Fact]
        public void SendButton_CopiesOnlyTheSelectedHospital()
        {
            // With no row selected, ActiveRowIndex is -1 and nothing is copied.
            sbClick("btnSend");
            Assert.Empty(fnOrders());

            moSheet.ActiveRowIndex = 2;
            sbClick("btnSend");

            Assert.Equal(new[] { "11100033/" + D(1) }, fnOrders());
        }

        [Fact]
        public void AllButton_CopiesEveryHospitalForThePickedDate()
        {
            fnField<DateTimePicker>("dtpREDTS").Value = DateTime.Today.AddDays(-1);

            // btnAll also needs a selected row before it copies anything.
            sbClick("btnAll");
            Assert.Empty(fnOrders());

            moSheet.ActiveRowIndex = 0;
            sbClick("btnAll");

            Assert.Equal(new[] { "11100011/" + D(2), "11100033/" + D(1) }, fnOrders());
        }

        [Fact]
        public void GridCheckBox_ListsTheLastHospitalsOrders()
        {
            fnField<CheckBox>("chkView").Checked = true;
            moSheet.ActiveRowIndex = 0;
            // After the run, spdList holds only the last hospital, 11100033, with its single
            // copied order.
            sbClick("btnAll");

            SheetView wList = fnField<SpreadGrid.WinGrid>("spdList").winSpread_Sheet1;
            Assert.Equal(1, wList.RowCount);
            Assert.Equal(new object[] { "11100033", "최민수", "HBA1C", "N" },
                         new[] { "HOSP_NO", "OCSPTNM", "OCSHGCD", "HEALTH_GB" }.Select(t => fnCell(wList, 0, t)));
        }

        [Fact]
        public void AllRadio_AlsoFetchesAppliedOrders()
        {
            moSheet.ActiveRowIndex = 0;
            sbClick("btnSend");
            // By default only unapplied orders are fetched, so two of 11100011's three are copied;
            // after rdoAll, the applied order from D(1) is copied too.
            Assert.Equal(2, fnOrders().Length);

            fnField<RadioButton>("rdoAll").Checked = true;
            sbClick("btnSend");

            Assert.Contains("11100011/" + D(1), fnOrders());
        }

        [Fact]
        public void ClearButton_EmptiesTheJobLog()
        {
            moSheet.ActiveRowIndex = 0;
            sbClick("btnSend");
            Assert.NotEqual("", fnField<TextBox>("txtJobList").Text);

            // btnClear2 empties txtJobList.
            sbClick("btnClear2");

            Assert.Equal("", fnField<TextBox>("txtJobList").Text);
        }
    }
}
