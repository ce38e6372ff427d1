/*
 * Template folder row; its standard file name is what GetModelAddFStdTemplateFileName returns for
 * templates in the folder.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 报表模板目录
    /// </summary>
    [Serializable]
    public class RptTemplateClass
    {
        public string FRptTemplateClassNo { get; set; }
        public string FRptTemplateClassName { get; set; }
        public string FStdTemplateFileName { get; set; }
    }
}
