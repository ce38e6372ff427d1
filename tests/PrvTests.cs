/*
 * Covers users, permission groups, group memberships, group menus and the per-user change count
 * report. SavePrvUser is checked as one transaction that replaces a user's groups and allowed
 * data. The KPI report is checked against change times just inside and just outside its date
 * range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace NetDiskPRJ.Tests
{
    public class PrvTests
    {
        private readonly BLL.PrvUser users = new BLL.PrvUser();

        /// <summary>
        /// Wraps SavePrvUser: each link becomes one group row and one allowed-data row of type
        /// Project, all tied to the login of the first user in add, or in update when add is empty.
        /// </summary>
        private void SaveUsers(List<Model.PrvUser> add, List<Model.PrvUser> update, params (string Group, string Data)[] links)
        {
            // First() throws if both lists are empty.
            string logID = add.Concat(update).First().FLogID;
            users.SavePrvUser(add, update,
                links.Select(l => new Model.PrvUserGroup { FLogID = logID, FGroupNo = l.Group }).ToList(),
                links.Select(l => new Model.PrvAllowData { FLogID = logID, FDataType = "Project", FDataValue = l.Data }).ToList());
        }

        [Fact]
        public void Users_AreSavedAndKeepTheirLoginInfo()
        {
            // With no links, empty group and allowed-data lists are passed.
            SaveUsers(new List<Model.PrvUser> { new Model.PrvUser { FLogID = "ann", FUserName = "Ann", FPassword = "pw" } }, new List<Model.PrvUser>());
            Assert.True(users.Exists("ann"));
            Model.PrvUser ann = Assert.Single(users.GetModelList("FLogID='ann'"));
            ann.FUserName = "Ann Lee";
            // A user in the update list changes the existing row instead of adding one.
            SaveUsers(new List<Model.PrvUser>(), new List<Model.PrvUser> { ann });
            Assert.Equal("Ann Lee", users.GetUserFullname("ann"));
            Assert.True(users.UpdatePassword("ann", "new"));
            Assert.Equal("new", users.GetUserPassword("ann"));
            // UpdateLoginInfo takes the version, then the IP address, and stamps the login time
            // itself.
            users.UpdateLoginInfo("ann", "1.2", "10.0.0.9");
            ann = users.GetModelList("FLogID='ann'")[0];
            Assert.Equal(("1.2", "10.0.0.9"), (ann.FVersion, ann.FIPAddr));
            Assert.InRange(ann.FLoginTime.Value, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            users.Delete("ann");
            Assert.False(users.Exists("ann"));
        }

        [Fact]
        public void SavePrvUser_ReplacesGroupsAndAllowedData()
        {
            Model.PrvUser bob = new Model.PrvUser { FLogID = "bob" };
            SaveUsers(new List<Model.PrvUser> { bob }, new List<Model.PrvUser>(), ("G1", "P1"));
            // Saving bob again with new links leaves only the new group and data value, so
            // SavePrvUser replaces the old links rather than adding to them.
            SaveUsers(new List<Model.PrvUser>(), new List<Model.PrvUser> { bob }, ("G2", "P2"));
            Assert.Equal("G2", Assert.Single(new BLL.PrvUserGroup().GetGrpListByLogid("bob")).FGroupNo);
            Assert.Equal("P2", Assert.Single(new BLL.PrvAllowData().GetModelList("FLogID='bob'")).FDataValue);
        }

        [Fact]
        public void SavePrvUser_WritesNothingWhenARowFails()
        {
            Model.PrvUser cat = new Model.PrvUser { FLogID = "cat" };
            // Adding the same login twice fails on the second insert; the checks below find
            // neither the user nor its group row, so the whole save is rolled back.
            Assert.ThrowsAny<Exception>(() => SaveUsers(new List<Model.PrvUser> { cat, cat }, new List<Model.PrvUser>(), ("G1", "P1")));
            Assert.False(users.Exists("cat"));
            Assert.Empty(new BLL.PrvUserGroup().GetModelList("FLogID='cat'"));
        }

        [Fact]
        public void KPIReport_CountsTheChangesInsideTheDates()
        {
            SaveUsers(new List<Model.PrvUser> { new Model.PrvUser { FLogID = "kim", FUserName = "Kim" } }, new List<Model.PrvUser>());
            // Four change times: one an hour before the range starts, one at the start, one an
            // hour before the end day is over, and one at the midnight after it. Only the middle
            // two count, so the end date covers its whole day.
            new BLL.InfoUpdateFieldLog().Add(new[] { new DateTime(2020, 2, 29, 23, 0, 0), new DateTime(2020, 3, 1), new DateTime(2020, 3, 31, 23, 0, 0), new DateTime(2020, 4, 1) }
                .Select(t => new Model.InfoUpdateFieldLog { FLogID = "kim", FUpdateTime = t }).ToList());
            // Column names come back in lower case because PostgreSQL folds unquoted identifiers,
            // so the filter uses flogid.
            DataRow kim = users.GetKPIReport("2020-03-01", "2020-03-31").Tables[0].Select("flogid='kim'").Single();
            // fcount is a long because COUNT in PostgreSQL returns bigint.
            Assert.Equal(("Kim", 2L), (kim["fusername"], kim["fcount"]));
        }

        [Fact]
        public void Groups_AreAddedUpdatedAndDeleted()
        {
            BLL.PrvGroup groups = new BLL.PrvGroup();
            // ExistsGrp is false before Add and again after Delete.
            Assert.False(groups.ExistsGrp("adm"));
            Assert.True(groups.Add(new Model.PrvGroup { FGroupNo = "adm", FGroupName = "Admins" }));
            Assert.True(groups.ExistsGrp("adm"));
            Assert.True(groups.Update(new Model.PrvGroup { FGroupNo = "adm", FGroupName = "Administrators" }));
            Assert.Equal("Administrators", Assert.Single(groups.GetModelList("FGroupNo='adm'")).FGroupName);
            Assert.Contains(groups.GetList(), g => g.FGroupNo == "adm");
            Assert.True(groups.Delete("adm"));
            Assert.False(groups.ExistsGrp("adm"));
        }

        [Fact]
        public void GroupMembers_AreLinkedAndUnlinked()
        {
            BLL.PrvUserGroup members = new BLL.PrvUserGroup();
            // Links dan to two groups and eve to one, so the delete by group below has rows of two
            // logins to remove.
            members.AddGrpUser(new Model.PrvUserGroup { FLogID = "dan", FGroupNo = "M1" });
            members.AddGrpUser(new Model.PrvUserGroup { FLogID = "dan", FGroupNo = "M2" });
            members.AddGrpUser(new Model.PrvUserGroup { FLogID = "eve", FGroupNo = "M1" });
            Assert.Equal(new[] { "M1", "M2" }, members.GetGrpListByLogid("dan").Select(m => m.FGroupNo));
            Assert.True(members.DeleteGrpUser(new Model.PrvUserGroup { FLogID = "dan", FGroupNo = "M2" }));
            Assert.Equal("M1", Assert.Single(members.GetGrpListByLogid("dan")).FGroupNo);
            // DeleteGrpById removes every member of M1, eve included, as the empty result shows.
            Assert.True(members.DeleteGrpById("M1"));
            Assert.Empty(members.GetModelList("FGroupNo LIKE 'M_'"));
        }

        [Fact]
        public void GroupMenus_AreGivenAndTaken()
        {
            BLL.PrvGrpMenu menus = new BLL.PrvGrpMenu();
            // Each menu item is stored as a separate row for the group.
            Assert.True(menus.AddGrpMneu(new Model.PrvGrpMenu { FGroupNo = "N1", FMenuItemName = "mnuFiles" }));
            Assert.True(menus.AddGrpMneu(new Model.PrvGrpMenu { FGroupNo = "N1", FMenuItemName = "mnuUsers" }));
            Assert.Equal(2, menus.GetMenuListByGrpid("N1").Count);
            Assert.True(menus.DeleteGrpMenu(new Model.PrvGrpMenu { FGroupNo = "N1", FMenuItemName = "mnuFiles" }));
            // GetAllMenuList returns the menus of all groups, so the check picks out the one row
            // left for N1.
            Assert.Equal("mnuUsers", Assert.Single(menus.GetAllMenuList(), m => m.FGroupNo == "N1").FMenuItemName);
        }
    }
}
