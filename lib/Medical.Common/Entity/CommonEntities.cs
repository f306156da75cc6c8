/*
 * Plain data holders passed between the handlers and the UI. The handlers in
 * Medical.Common.Handler read Oracle rows into these objects. SystemUtil keeps the logged-in
 * DoctorEntity, a current DepartmentRightEntity and the HospitalEntity as shared state.
 * MenuHandler links MenuItemEntity objects into a tree through SubItemList. None of the types
 * checks its values.
 */
using System.Collections.Generic;

namespace Medical.Entity.Common
{
    /// <summary>系统代码</summary>
    public static class MedicalSystemCode
    {
        /// <summary>住院电子病历（XT_XTRZ00.XTDM00 = 'V '）</summary>
        public const string SYS_RESIDENT = "V ";
    }

    /// <summary>用户的科室权限</summary>
    public class DepartmentRightEntity
    {
        /// <summary>
        /// RoleHandler fills this from BM_BMBM00.BMBH00, while GetDoctorByCardNumber sets it to 0
        /// when the doctor has no SSKSBH.
        /// </summary>
        public int DeptId { get; set; }
        public string DeptName { get; set; }
        /// <summary>部门性质：9、0 决定随系统启动的功能</summary>
        public string Bmxz00 { get; set; }
    }

    /// <summary>医生（登录用户）</summary>
    public class DoctorEntity
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Holds MM0000 as read from BM_YGBM00, and UserHandler.ReLogin compares that same column
        /// with the MD5 of a typed password.
        /// </summary>
        public string Password { get; set; }
        /// <summary>医保医生代码</summary>
        public string Ybygdm { get; set; }
        /// <summary>
        /// GetDoctorByCardNumber sets only DeptId here, and Login2 swaps in
        /// SystemUtil.CurrentDeptRight when its id matches.
        /// </summary>
        public DepartmentRightEntity Department { get; set; }
    }

    /// <summary>医院信息</summary>
    public class HospitalEntity
    {
        public string Id { get; set; }
        public string FullName { get; set; }
        /// <summary>国家标准编码</summary>
        public string Gjbzbm { get; set; }
    }

    /// <summary>子系统信息</summary>
    public class MedicalSystemEntity
    {
        public string SystemCode { get; set; }
        public string SystemName { get; set; }
    }

    /// <summary>插件（功能）信息，菜单项的 Tag</summary>
    public class PluginEntity
    {
        public string PluginId { get; set; }
        /// <summary>
        /// Set only when the plugin is read through MenuHandler.GetMenuItemList; GetPlugin leaves
        /// it null.
        /// </summary>
        public string MenuCode { get; set; }
        /// <summary>
        /// MenuHandler.ToPlugin fills these from XT_CJXX00 columns CJWJM0, DYLM00, DYFF00, CS0000,
        /// CRCS00 and SFSXT0, then the three columns of the same names, each read as text, so a
        /// DBNull column becomes an empty string.
        /// </summary>
        public string FileName { get; set; }
        public string InvokeClass { get; set; }
        public string InvokeMethod { get; set; }
        public string Paras { get; set; }
        public string Crcs00 { get; set; }
        public string InvokeWithSystem { get; set; }
        public string GNLX00 { get; set; }
        public string SFCDGN { get; set; }
        public string JHGNID { get; set; }
    }

    /// <summary>菜单项</summary>
    public class MenuItemEntity
    {
        public string ItemCode { get; set; }
        public string ParentCode { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Null when the left join found no plugin for the menu row, and InitSystemMenuData sets
        /// IsLeaf from this, not from SubItemList.
        /// </summary>
        public PluginEntity PlugIn { get; set; }
        /// <summary>
        /// Starts as an empty list so an item never walked by InitSystemMenuData still has a
        /// non-null child list, and InitSystemMenuData replaces it.
        /// </summary>
        public List<MenuItemEntity> SubItemList { get; set; } = new List<MenuItemEntity>();
        public bool IsLeaf { get; set; }
    }

    /// <summary>住院病人</summary>
    public class InpatientEntity
    {
        public int InHospitalId { get; set; }
        /// <summary>住院号 ZYH000</summary>
        public string InHospitalNo { get; set; }
        /// <summary>姓名 XM0000</summary>
        public string Name { get; set; }
        /// <summary>性别 XB0000</summary>
        public string Sex { get; set; }
        /// <summary>床号 RYCWH0</summary>
        public string BedNo { get; set; }
    }

    /// <summary>名称-值，供下拉框绑定</summary>
    public class NameValueEntity
    {
        /// <summary>
        /// Fills both members at once for combo box data sources.
        /// </summary>
        public NameValueEntity(string name, string value)
        {
            Name = name;
            this.value = value;
        }
        public string Name { get; set; }
        public string value { get; set; }
    }

    /// <summary>平台服务（功能）配置</summary>
    public class Jc_fwjhgnDTO
    {
        public string Fwdz00 { get; set; }
    }

    /// <summary>单点登录请求（护理系统 BSEMR），签名顺序 AppId, DeptCode, Page, UserId, Param, sign</summary>
    public class SsoRequest<T1, T2, T3, T4, T5, T6>
    {
        /// <summary>
        /// Arguments follow the signing order given in the summary, and each type parameter lets
        /// the caller choose how that field is carried.
        /// </summary>
        public SsoRequest(T1 appId, T2 deptCode, T3 page, T4 userId, T5 param, T6 sign)
        {
            AppId = appId; DeptCode = deptCode; Page = page; UserId = userId; Param = param; Sign = sign;
        }
        public T1 AppId { get; set; }
        public T2 DeptCode { get; set; }
        public T3 Page { get; set; }
        public T4 UserId { get; set; }
        public T5 Param { get; set; }
        public T6 Sign { get; set; }
    }
}
