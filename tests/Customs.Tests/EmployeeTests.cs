/*
 * Drives the employee classes (OparateEmp and the OparateEmp* record classes) through the steps a
 * form would take: create from InsertRow or InsertEmpRow defaults, save, list and approve.
 * Employee records such as appraisals, transfers and pay changes are tied to an employee and to
 * seeded staff 9402, and approving a transfer or pay change writes the new values back onto the
 * employee row. A static flag makes the staff rows get inserted once per test run, while each test
 * still logs in through its own constructor. Failed or repeated approvals are checked to change
 * nothing.
 */
using System;
using System.Data;
using System.Linq;
using customs_bll;
using GlobaVariable;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // The employee classes (OparateEmp*) as their list forms would call them, behind the licence
    // check, on employees numbered "ET-..." and staff 9401-9402 made here.
    [Collection("server")]
    public class EmployeeTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this flag is static to keep the OaStaff
        /// insert from running twice and colliding on its fixed ids.
        /// </summary>
        static bool seeded;
        const long Staff = 9402;

        public EmployeeTests(ServerFixture server)
        {
            // Logs in on every construction, because the licence check and Var session are needed
            // by each test.
            LoggedIn();
            if (seeded) return;
            seeded = true;
            // Staff 9401 belongs to employee ET-E1 and can later be disabled; staff 9402 is the
            // one that enters and counters records.
            new CallService().ExcStr("insert into OaStaff (OaStaffId, OaStaff, EmpNm, Disabled) values (9401,'et9401','ET ET-E1','0'),(9402,'et9402','ET input','0')");
        }

        // An employee as the employee form saves one: InsertEmpRow's defaults, a number and a name.
        static long NewEmployee(string no, Action<DataRow> fill = null)
        {
            OparateEmp emp = new OparateEmp();
            // InsertEmpRow returns a one-row DataSet with the defaults; number and name are then
            // set over them before the optional fill runs.
            DataSet ds = emp.InsertEmpRow();
            DataRow r = ds.Tables[0].Rows[0];
            r["EmpNo"] = no;
            r["EmpNm"] = "ET " + no;
            fill?.Invoke(r);
            Assert.Equal(1, emp.SaveEmpData(ds));
            // EmpId is read back from the same row after the save, as a long.
            return (long)r["EmpId"];
        }

        // An appraisal, transfer or pay change of that employee entered by staff 9402, saved.
        static long NewRecord(DataSet ds, long empId, Func<DataSet, int> save, Action<DataRow> fill = null)
        {
            DataRow r = ds.Tables[0].Rows[0];
            // Each record's InsertRow must supply Active "checked", Sign "0" for not yet approved,
            // and today's InsertDt.
            Assert.Equal(new object[] { "checked", "0", DateTime.Today }, new[] { r["Active"], r["Sign"], r["InsertDt"] });
            r["EmpId"] = empId;
            r["InsertId"] = Staff;
            r["CounterId"] = Staff;
            fill?.Invoke(r);
            // The save delegate differs by class; for OparateEmpMove it is named SavData.
            Assert.Equal(1, save(ds));
            // The record's id is taken from its first column, whichever name that column has.
            return (long)r[0];
        }

        static DataRow Single(DataTable t)
        {
            return t.Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void EmployeeSavedWithAContractIsListedFoundAndLeavesTheListOnceDisabled()
        {
            CallService cs = new CallService();
            OparateEmp emp = new OparateEmp();
            // staff 9401, born half a year from today (no birthday on the work page)
            long id = NewEmployee("ET-E1", r => { r["OaStaffId"] = 9401; r["BirthdayDt"] = DateTime.Today.AddMonths(6).AddYears(-30); });
            long contract = cs.GetTableId("EmpContract");
            // The contract row is inserted directly with text dates and durations, which the
            // contract list then returns as the same strings.
            Assert.Equal(1, cs.ExcStr("insert into EmpContract (EmpContractId, EmpId, BeginDt, EndDt, ContractTime, ProbationPeriod, ProbationPeriodEndDt) values ("
                + contract + "," + id + ",'2024-03-01','2030-02-28','6年','3个月','2024-05-31')"));

            Assert.Equal(1, emp.IsExist("ET-E1"));
            Assert.Equal(0, emp.IsExist("ET-none"));
            const string enabled = "EmpNo='ET-E1' and OaStaffId in (select OaStaffId from OaStaff where Disabled='0')";
            Assert.Equal("在职", Single(emp.RetrieveEmpList(enabled))["State"]);
            DataSet ds = emp.RetrieveEmpRow(id);
            DataRow row = ds.Tables[0].Rows[0];
            // These are the defaults InsertEmpRow left on the saved employee, with InsertId
            // holding the session user name.
            Assert.Equal(new object[] { "0", 136L, "正式员工", Var.Username }, new[] { row["Sign"], row["DeptId"], row["Label"], row["InsertId"] });
            row["EmpNm"] = "ET renamed";
            Assert.Equal(1, emp.SaveEmpData(ds));
            // The contract list joins the employee under alias "b", so the rename saved just above
            // shows in its EmpNm.
            DataRow c = Single(emp.RetrieveEmpContractList("b.EmpNo='ET-E1'"));
            Assert.Equal(new object[] { "ET renamed", "2024-03-01", "2030-02-28", "6年", "2024-05-31" },
                new[] { c["EmpNm"], c["BeginDt"], c["EndDt"], c["ContractTime"], c["ProbationPeriodEndDt"] });

            emp.DelEmpContract(contract.ToString());
            Assert.Empty(emp.RetrieveEmpContractList("b.EmpNo='ET-E1'").Rows);
            // DelUser disables staff 9401, so the filter on enabled staff drops the employee,
            // while IsExist still finds the number because the employee row remains.
            emp.DelUser(9401);
            Assert.Empty(emp.RetrieveEmpList(enabled).Rows);
            Assert.Equal(1, emp.IsExist("ET-E1"));
        }

        [Fact]
        public void AppraisalIsListedWithItsInputStaffAndApproved()
        {
            OparateEmpCheck check = new OparateEmpCheck();
            long id = NewRecord(check.InsertRow(), NewEmployee("ET-C1"), check.SaveData);
            string where = "c.EmpCheckId=" + id;
            DataRow r = Single(check.RetrieveList(where));
            // Before approval the appraisal has Sign "0" and no TransLabel.
            Assert.Equal(new object[] { "0", "否", DBNull.Value }, new[] { r["Sign"], r["disabled"], r["TransLabel"] });

            // Audit returns how many rows it changed, so any positive value means the approval
            // took effect.
            Assert.True(check.Audit(id.ToString()) > 0);
            r = Single(check.RetrieveList(where));
            // Approval sets Sign to "1" and gives the appraisal its own label in TransLabel.
            Assert.Equal(new object[] { "1", "checked", "考核" }, new[] { r["Sign"], r["Active"], r["TransLabel"] });
            Assert.Equal("1", check.RetrieveRow(id).Tables[0].Rows[0]["Sign"]);
        }

        [Fact]
        public void ApprovedTransferMovesTheEmployeeAndShowsInTheAppraisalList()
        {
            long emp = NewEmployee("ET-M1");
            OparateEmpCheck check = new OparateEmpCheck();
            long checkId = NewRecord(check.InsertRow(), emp, check.SaveData);
            OparateEmpMove move = new OparateEmpMove();
            // A transfer names the target department by both id and name; the employee keeps the
            // old department until approval.
            long id = NewRecord(move.InsertRow(), emp, move.SavData, r => { r["NewDeptId"] = 7; r["NewDeptNm"] = "ET sales"; });
            DataRow m = Single(move.RetrieveList("a.EmpMoveId=" + id));
            // Before approval the employee has no department name, and both input and counter
            // staff resolve to the login name of staff 9402.
            Assert.Equal(new object[] { DBNull.Value, "et9402", "et9402" }, new[] { m["DeptNm"], m["inputname"], m["countername"] });

            Assert.True(move.Audit(id.ToString()) > 0);
            // Approving the transfer writes the new department id and name onto the employee row.
            Assert.Equal("ET-M1", Single(new OparateEmp().RetrieveEmpList("DeptId=7 and DeptNm='ET sales'"))["EmpNo"]);
            m = Single(move.RetrieveList("a.EmpMoveId=" + id));
            Assert.Equal(new object[] { "ET sales", "1" }, new[] { m["DeptNm"], m["Sign"] });
            // The employee's earlier appraisal now shows the transfer label in TransLabel, while
            // its own Sign stays "0".
            Assert.Equal("调动", Single(check.RetrieveList("c.EmpCheckId=" + checkId))["TransLabel"]);
            Assert.Equal("0", check.RetrieveRow(checkId).Tables[0].Rows[0]["Sign"]);
        }

        [Fact]
        public void ApprovedPayChangeSetsTheEmployeesStandards()
        {
            long emp = NewEmployee("ET-P1");
            OparateEmpPayAdj pay = new OparateEmpPayAdj();
            // The pay change carries the new A and B standards that approval copies onto the
            // employee.
            long id = NewRecord(pay.InsertRow(), emp, pay.SaveData, r => { r["PropertyAStandard"] = 5200; r["PropertyBStandard"] = 800; });

            Assert.True(pay.Audit(id.ToString()) > 0);
            DataRow e = new OparateEmp().RetrieveEmpRow(emp).Tables[0].Rows[0];
            Assert.Equal(new object[] { 5200, 800 }, new[] { e["PropertyAStandard"], e["PropertyBStandard"] });
            Assert.Equal("1", Single(pay.RetrieveList("a.EmpPayAdjId=" + id))["Sign"]);
            Assert.Equal("1", pay.RetrieveRow(id).Tables[0].Rows[0]["Sign"]);
        }

        // An approval acts once: approving again, or an id that names no record, changes nothing.
        [Fact]
        public void ProcedureApprovalActsOnceAndABadIdChangesNothing()
        {
            long emp = NewEmployee("ET-R1");
            OparateEmpMove move = new OparateEmpMove();
            long first = NewRecord(move.InsertRow(), emp, move.SavData, r => r["NewDeptNm"] = "ET first");
            long second = NewRecord(move.InsertRow(), emp, move.SavData, r => r["NewDeptNm"] = "ET second");
            Assert.True(move.Audit(first.ToString()) > 0);

            // A second approval of the same transfer changes no rows and returns 0, and so does an
            // id that is not a number.
            Assert.Equal(0, move.Audit(first.ToString()));
            Assert.Equal(0, move.Audit("none"));
            // Only the first transfer was applied, so the department stays "ET first" and EmpTrans
            // holds one row for the employee.
            Assert.Equal("ET first", new OparateEmp().RetrieveEmpRow(emp).Tables[0].Rows[0]["DeptNm"]);
            Assert.Equal("1", new CallService().GetValue("select count(1) from EmpTrans where EmpId=" + emp));
            // The second transfer was never approved and keeps Sign "0".
            Assert.Equal("0", move.RetrieveRow(second).Tables[0].Rows[0]["Sign"]);
        }

        [Fact]
        public void RewardIsAuditedWhileABadIdChangesNothing()
        {
            OparateEmpRandp randp = new OparateEmpRandp();
            DataSet ds = randp.InsertRow();
            DataRow r = ds.Tables[0].Rows[0];
            // Rewards use Status and endflag "N" instead of Sign, and Updated is set to the
            // current time.
            Assert.Equal(new object[] { "N", "N" }, new[] { r["Status"], r["endflag"] });
            Assert.InRange((DateTime)r["Updated"], DateTime.Now.AddMinutes(-2), DateTime.Now);
            r["Remark"] = "ET reward";
            Assert.Equal(1, randp.SaveData(ds));
            // The list filter must start with "and"; the new id is found through the unique
            // remark.
            long id = (long)Single(randp.RetrieveList("and Remark='ET reward'"))["EmpRandpID"];

            // An id with a letter prefix matches no row, so Audit returns 0 and Status stays "N".
            Assert.Equal(0, randp.Audit("x" + id));
            Assert.Equal("N", randp.RetrieveRow(id).Tables[0].Rows[0]["Status"]);
            // A valid approval moves Status from "N" to "C".
            Assert.Equal(1, randp.Audit(id.ToString()));
            Assert.Equal("C", randp.RetrieveRow(id).Tables[0].Rows[0]["Status"]);
        }

        [Fact]
        public void TrainingIsSavedListedAndAudited()
        {
            OparateEmpTrain train = new OparateEmpTrain();
            DataSet ds = train.InsertRow();
            // InsertRow already assigns EmpTrainID before the save, so the id can be read from the
            // unsaved row.
            long id = (long)ds.Tables[0].Rows[0]["EmpTrainID"];
            Assert.InRange((DateTime)ds.Tables[0].Rows[0]["Updated"], DateTime.Now.AddMinutes(-2), DateTime.Now);
            Assert.Equal(1, train.SaveData(ds));
            Assert.Equal("N", Single(train.RetrieveList("and EmpTrainID=" + id))["Status"]);

            Assert.Equal(1, train.Audit(id.ToString()));
            Assert.Equal("C", train.RetrieveRow(id).Tables[0].Rows[0]["Status"]);
        }

        [Fact]
        public void WorkHistoryIsSavedAndListedByEmployee()
        {
            string emp = NewEmployee("ET-W1").ToString();
            OparateEmpWork work = new OparateEmpWork();
            // Even when empty, RetrieveList returns the table with its columns, so new rows can be
            // added to it and saved.
            DataTable t = work.RetrieveList(emp);
            Assert.Empty(t.Rows);
            // The values fill the first two columns in order: a new empWork id and the employee
            // id.
            t.Rows.Add(new CallService().GetTableId("empWork"), long.Parse(emp));
            Assert.Equal(1, work.SaveData(t));
            Assert.Single(work.RetrieveList(emp).Rows);

            // Deleting the row and saving the same table removes it in the database, and the save
            // counts it as one change.
            t.Rows[0].Delete();
            Assert.Equal(1, work.SaveData(t));
            Assert.Empty(work.RetrieveList(emp).Rows);
        }
    }
}
