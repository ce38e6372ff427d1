/*
 * Tests report templates and their folders. Adding a template returns its new id, list reads leave
 * the file bytes out unless asked for them, and the bytes change only through UpdateFContent.
 */
using NetDiskPRJ.DAL;
using Xunit;

namespace NetDiskPRJ.Tests
{
    public class RptTemplateTests
    {
        private readonly BLL.RptTemplate templates = new BLL.RptTemplate();

        [Fact]
        public void Templates_AreAddedListedAndDeleted()
        {
            // Seeds the folder whose standard file name the template is expected to report.
            DbHelper.Execute("INSERT INTO RptTemplateClass VALUES ('C1', 'Contracts', 'contract.xlsx')");
            Assert.False(templates.ExistsFFilename("a.xlsx"));
            // Add returns the new FRptTemplateID as a decimal, which serves as the key below.
            decimal id = templates.Add(new Model.RptTemplate { FRptTemplateClassNo = "C1", FFilename = "a.xlsx", FContent = new byte[] { 1, 2 } });
            Assert.True(templates.ExistsFFilename("a.xlsx"));
            Assert.Equal("contract.xlsx", templates.GetModelAddFStdTemplateFileName(id).FStdTemplateFileName);
            // GetModelList leaves FContent null, while GetListByFContent loads the bytes.
            Assert.Null(Assert.Single(templates.GetModelList("FRptTemplateID=" + id)).FContent);
            Assert.Equal(new byte[] { 1, 2 }, Assert.Single(templates.GetListByFContent("FRptTemplateClassNo='C1'")).FContent);
            Assert.True(templates.Delete(id));
            // GetModel returns null for a deleted id instead of throwing.
            Assert.Null(templates.GetModel(id));
        }

        [Fact]
        public void TemplateContent_ChangesOnlyThroughUpdateFContent()
        {
            decimal id = templates.Add(new Model.RptTemplate { FRptTemplateClassNo = "C2", FFilename = "b.xlsx", FContent = new byte[] { 0, 255, 7 } });
            Model.RptTemplate model = templates.GetModel(id);
            Assert.Equal(new byte[] { 0, 255, 7 }, model.FContent);
            model.FContent = new byte[] { 9, 0, 128, 1 };
            Assert.True(templates.UpdateFContent(model));
            // Update is given no FContent, yet the bytes saved by UpdateFContent remain, so Update
            // leaves the content column alone.
            Assert.True(templates.Update(new Model.RptTemplate { FRptTemplateID = id, FRptTemplateClassNo = "C3", FFilename = "c.xlsx" }));
            model = templates.GetModel(id);
            Assert.Equal(("C3", "c.xlsx"), (model.FRptTemplateClassNo, model.FFilename));
            Assert.Equal(new byte[] { 9, 0, 128, 1 }, model.FContent);
        }

        [Fact]
        public void TemplateFolders_GiveTheirStandardFileName()
        {
            DbHelper.Execute("INSERT INTO RptTemplateClass VALUES ('F1', 'Folder', 'folder.xlsx')");
            BLL.RptTemplateClass folders = new BLL.RptTemplateClass();
            Assert.Equal("Folder", Assert.Single(folders.GetModelList("FRptTemplateClassNo='F1'")).FRptTemplateClassName);
            // GetFStdTemplateFileName looks the name up by folder number.
            Assert.Equal("folder.xlsx", folders.GetFStdTemplateFileName("F1"));
        }
    }
}
