/*
 * Exercises the catalogue, change-log, system bill, system parameter and petty cash business
 * classes against the live database. Rows with no Add method are seeded through DbHelper.Execute,
 * and the test then checks what the BLL classes read back or write. Each test filters its
 * assertions by its own keys, so rows left by other tests do not change the counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetDiskPRJ.DAL;
using Xunit;

namespace NetDiskPRJ.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void Catalogue_ListsTablesAndSavesTrackedColumns()
        {
            DbHelper.Execute("INSERT INTO Apscattbl VALUES ('bills', 'Bills'), ('users', 'Users')");
            // Of the two bills columns only no starts as tracked, so GetTrackColumn("bills") first
            // returns a single row.
            DbHelper.Execute("INSERT INTO Apscatcol VALUES ('bills', 'no', 'No', true), ('bills', 'name', 'Name', false), ('users', 'name', 'Name', true)");
            // Contains rather than an exact list, since GetList returns every catalogued table.
            Assert.Contains(new BLL.Apscattbl().GetList(), t => t.aps_tnam == "bills" && t.aps_tlabl == "Bills");
            BLL.Apscatcol columns = new BLL.Apscatcol();
            // GetListds returns the columns of all tables; the filter keeps the three seeded rows
            // of both tables.
            Assert.Equal(3, columns.GetListds().Count(c => c.aps_tnam == "bills" || c.aps_tnam == "users"));
            Assert.Equal("no", Assert.Single(columns.GetTrackColumn("bills")).aps_cnam);
            // The model names the existing bills.name row; once saved, that column is tracked and
            // carries the new label.
            columns.UpdateByModelList(new List<Model.Apscatcol> { new Model.Apscatcol { aps_tnam = "bills", aps_cnam = "name", aps_clabl = "Bill name", aps_track = true } });
            // Both tracked bills columns now come back, the relabelled one first.
            Assert.Equal(new[] { "Bill name", "No" }, columns.GetTrackColumn("bills").Select(c => c.aps_clabl));
        }

        [Fact]
        public void ChangeLog_IsAddedAndReadByProject()
        {
            BLL.InfoUpdateFieldLog log = new BLL.InfoUpdateFieldLog();
            // FUpdateTime is left unset here; the read-back below shows it stamped near the
            // current time.
            log.Add(new List<Model.InfoUpdateFieldLog>
            {
                new Model.InfoUpdateFieldLog { FProjectID = "PR1", FTableName = "Project", FFieldName = "Name", FOldValue = "a", FNewValue = "b", FLogID = "ann" },
                new Model.InfoUpdateFieldLog { FProjectID = "PR1", FTableName = "Project", FFieldName = "Amount", FOldValue = "1", FNewValue = "2", FLogID = "ann" },
            });
            List<Model.InfoUpdateFieldLog> rows = log.GetModelListByProject("PR1");
            // The project's rows come back in the order they were added, Name before Amount.
            Assert.Equal(new[] { "Name", "Amount" }, rows.Select(r => r.FFieldName));
            // A day either side keeps the check from depending on clock differences between the
            // test host and the database server.
            Assert.InRange(rows[0].FUpdateTime.Value, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            // GetModelList takes a raw SQL WHERE fragment, so string values need their own quotes.
            Assert.Equal("2", Assert.Single(log.GetModelList("FProjectID='PR1' AND FFieldName='Amount'")).FNewValue);
        }

        [Fact]
        public void SysBills_AreListedAndRenamedTogether()
        {
            DbHelper.Execute("INSERT INTO SysBillList VALUES ('B1', 'Bill 1'), ('B2', 'Bill 2')");
            BLL.SysBillList bills = new BLL.SysBillList();
            // Renaming B1 alone leaves the name of B2 as it was.
            bills.UpdateBySysBillModelList(new List<Model.SysBillList> { new Model.SysBillList { FBillNo = "B1", FBillName = "Invoice" } });
            Assert.Equal(new[] { "Invoice", "Bill 2" }, bills.GetSysBillListAll().Where(b => b.FBillNo.StartsWith("B")).Select(b => b.FBillName));
            // The second row's 101-character name makes the whole call throw, and the next
            // assertion shows the first row's rename was not kept either, so the list is saved as
            // one unit.
            Assert.ThrowsAny<Exception>(() => bills.UpdateBySysBillModelList(new List<Model.SysBillList>
            {
                new Model.SysBillList { FBillNo = "B1", FBillName = "Receipt" },
                new Model.SysBillList { FBillNo = "B2", FBillName = new string('x', 101) },
            }));
            Assert.Equal("Invoice", bills.GetSysBillListAll().Single(b => b.FBillNo == "B1").FBillName);
        }

        [Fact]
        public void SysParams_StampTaxListHoldsItsTypeAlone()
        {
            // $1 is bound to SysParam.StampTaxType, so the seeded stamp tax row takes whatever
            // type the code defines.
            DbHelper.Execute("INSERT INTO SysParam VALUES ($1, '01', 'Contracts', '0.0003'), ('Other', '01', 'Misc', '1')", SysParam.StampTaxType);
            BLL.SysParam sysParam = new BLL.SysParam();
            Assert.Equal("Misc", Assert.Single(sysParam.GetModelList("FParamType='Other'")).FParamName);
            // GetStampTaxList leaves out the Other row even though both rows share the same
            // FParamNo.
            Assert.Equal("0.0003", Assert.Single(sysParam.GetStampTaxList()).FParamValue);
        }

        [Fact]
        public void PettyCash_BalancesAreAddedAndListedByYear()
        {
            BLL.SmallFundYearBal balances = new BLL.SmallFundYearBal();
            // Years are added out of order; the read-back shows them sorted by ascending year.
            balances.AddYearAmount(2023, 10.5m);
            balances.AddYearAmount(2022, 5m);
            Assert.Equal(new[] { (2022m, 5m), (2023m, 10.5m) }, balances.GetModelListAll().Select(b => (b.FYear, b.FBalAmount)));
        }
    }
}
