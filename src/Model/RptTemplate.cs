/*
 * Report template row with its file bytes in FContent, which GetModelList leaves null.
 * FStdTemplateFileName is taken from the template's folder row.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 报表模板
    /// </summary>
    [Serializable]
    public class RptTemplate
    {
        public decimal FRptTemplateID { get; set; }
        public string FRptTemplateClassNo { get; set; }
        public string FFilename { get; set; }
        public byte[] FContent { get; set; }
        public string FStdTemplateFileName { get; set; }
    }
}
