/*
 * Drives BLL.TaxEntity and BLL.Entity through adding, reading, paging, updating and deleting legal
 * entity rows. It also checks that adding an entity together with its admin user is all or
 * nothing. Each test uses its own key prefix and filters on it with LIKE patterns, so rows of
 * other tests stay out of the counts.
 */
using System;
using System.Data;
using System.Linq;
using Npgsql;
using Xunit;

namespace NetDiskPRJ.Tests
{
    public class EntityTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so each test gets its own
        /// BLL.TaxEntity.
        /// </summary>
        private readonly BLL.TaxEntity tax = new BLL.TaxEntity();

        /// <summary>
        /// Adds one entity per key with a generated name and fails the test at once if any Add
        /// reports false.
        /// </summary>
        private void AddEntities(params string[] keys)
        {
            foreach (string key in keys)
            {
                Assert.True(tax.Add(new Model.TaxEntity { FEntityNo = key, FEntityName = "Entity " + key }));
            }
        }

        [Fact]
        public void TaxEntity_AddsReadsUpdatesAndDeletes()
        {
            Assert.True(tax.Add(new Model.TaxEntity { FEntityNo = "T1", FEntityName = "One", FStartDate = new DateTime(2020, 1, 2), FAppVer = "8.0" }));
            Assert.True(tax.Add(new Model.TaxEntity { FEntityNo = "T2", FEntityName = "Two", FAppVer = "9.0" }));
            Assert.True(tax.Exists("T1"));
            Model.TaxEntity one = tax.GetModel("T1");
            one.FShortName = "1";
            Assert.True(tax.Update(one));
            Assert.Equal("1", tax.GetModel("T1").FShortName);
            // In LIKE, _ matches exactly one character, so 'T_' picks T1 and T2 only.
            Assert.Equal(2, tax.GetRecordCount("FEntityNo LIKE 'T_'"));
            Assert.Equal(2, tax.GetList("FEntityNo LIKE 'T_'").Tables[0].Rows.Count);
            // GetList(top, where, order): with top 1 and descending order only T2 remains.
            Assert.Equal("T2", tax.GetList(1, "FEntityNo LIKE 'T_'", "FEntityNo DESC").Tables[0].Rows.Cast<DataRow>().Single()["FEntityNo"]);
            Assert.Contains("T2", tax.GetAllList().Tables[0].Rows.Cast<DataRow>().Select(r => r["FEntityNo"]));
            // The expected version is the FAppVer given to T2, not the one given to T1.
            Assert.Equal("9.0", tax.GetVersion());
            Assert.True(tax.Delete("T2"));
            Assert.False(tax.Exists("T2"));
        }

        [Fact]
        public void TaxEntity_ModelListKeepsDefaultsAndReadsTheDate()
        {
            tax.Add(new Model.TaxEntity { FEntityNo = "L1", FEntityName = "", FStartDate = new DateTime(2021, 5, 6) });
            // Both strings checked below come back null from GetModelList, while the start date
            // keeps its value.
            Model.TaxEntity model = Assert.Single(tax.GetModelList("FEntityNo='L1'"));
            Assert.Null(model.FEntityName);
            Assert.Null(model.FShortName);
            Assert.Equal(new DateTime(2021, 5, 6), model.FStartDate);
        }

        [Fact]
        public void DeleteList_RemovesTheListedKeysAlone()
        {
            AddEntities("D1", "D2", "D3");
            // DeleteList takes the keys as one comma-separated string, so D3 is left.
            Assert.True(tax.DeleteList("D1,D2"));
            Assert.Equal(new[] { "D3" }, tax.GetModelList("FEntityNo LIKE 'D_'").Select(e => e.FEntityNo));
        }

        [Fact]
        public void GetListByPage_HoldsTheRowsOfItsRange()
        {
            AddEntities("P5", "P1", "P4", "P2", "P3");
            // GetListByPage(where, order, start, end) uses 1-based inclusive row numbers of the
            // sorted result: sorted P1 to P5, rows 2 to 4 are P2, P3 and P4, whatever order they
            // were added in.
            DataTable page = tax.GetListByPage("FEntityNo LIKE 'P_'", "FEntityNo", 2, 4).Tables[0];
            Assert.Equal(new object[] { "P2", "P3", "P4" }, page.Rows.Cast<DataRow>().Select(r => r["FEntityNo"]));
        }

        [Fact]
        public void AddWithUser_WritesNothingWhenTheLoginIsTaken()
        {
            // This Add overload writes the entity and a user row together.
            tax.Add(new Model.TaxEntity { FEntityNo = "U1" }, new Model.PrvUser { FLogID = "entityadmin", FUserName = "Admin" });
            Assert.True(tax.Exists("U1"));
            Assert.Equal("Admin", new BLL.PrvUser().GetUserFullname("entityadmin"));
            // Reusing the login makes PostgreSQL reject the user insert, and the next check shows
            // U2 was not kept either, so both inserts share one transaction.
            Assert.Throws<PostgresException>(() => tax.Add(new Model.TaxEntity { FEntityNo = "U2" }, new Model.PrvUser { FLogID = "entityadmin" }));
            Assert.False(tax.Exists("U2"));
        }

        [Fact]
        public void Entity_IsTheFirstLegalEntityWithItsVersions()
        {
            BLL.Entity entity = new BLL.Entity();
            // Adds the account set row together with its admin user.
            entity.Add(new Model.Entity { FEntityNo = "00", FEntityName = "Account set", FSerialNo = "S-1", FUnitLeader = "Lee", FDBVer = "3.1" },
                new Model.PrvUser { FLogID = "setadmin" });
            Assert.True(new BLL.PrvUser().Exists("setadmin"));
            Assert.Equal("Account set", entity.GetFEntityName("00"));
            // The keyless GetModel overloads of both TaxEntity and Entity are expected to return
            // the 00 row.
            Assert.Equal("00", tax.GetModel().FEntityNo);
            Assert.Equal("Lee", entity.GetModel().FUnitLeader);
            Model.Entity reg = entity.GetRegModel();
            // GetRegModel fills the key and serial number but leaves FUnitLeader null, unlike
            // GetModel.
            Assert.Equal(("00", "S-1", null), (reg.FEntityNo, reg.FSerialNo, reg.FUnitLeader));
            Model.Entity model = entity.GetModel("00");
            model.FShortName = "Set";
            Assert.True(entity.Update(model));
            Assert.Equal("Set", Assert.Single(entity.GetModelList("FEntityNo='00'")).FShortName);
            // Entity.GetVersion gives the FDBVer value stored above.
            Assert.Equal("3.1", entity.GetVersion());
            // UpdateFAppVer takes the new version first and the entity key second.
            entity.UpdateFAppVer("5.0", "00");
            Assert.Equal("5.0", entity.GetModel("00").FAppVer);
        }
    }
}
