/*
 * Legal entity row keyed by FEntityNo, holding contact details and the FAppVer and FDBVer version
 * strings. Entity derives from it and adds no members, so both classes carry the same fields.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 法人实体
    /// </summary>
    [Serializable]
    public class TaxEntity
    {
        public string FEntityNo { get; set; }
        public string FEntityName { get; set; }
        public string FShortName { get; set; }
        public string FSerialNo { get; set; }
        public DateTime? FStartDate { get; set; }
        public string FUnitLeader { get; set; }
        public string FUnitTel { get; set; }
        public string FLinker { get; set; }
        public string FLinkerMobile { get; set; }
        public string FLinkerTel { get; set; }
        public string FAppVer { get; set; }
        public string FDBVer { get; set; }
    }
}
