/*
 * Gives a permission group one menu item, named by its item name.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 权限组菜单
    /// </summary>
    [Serializable]
    public class PrvGrpMenu
    {
        public string FGroupNo { get; set; }
        public string FMenuItemName { get; set; }
    }
}
