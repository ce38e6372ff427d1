using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 账套，与法人实体同一行
    /// </summary>
    [Serializable]
    public class Entity : TaxEntity
    {
    }
}
