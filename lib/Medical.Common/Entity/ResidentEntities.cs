/*
 * Data holders for the resident record module, covering record items and templates that the
 * handlers fill and a DTO for JY_WJZTX0 whose nullable members can stay unset.
 */
namespace Medical.Entity.Resident
{
    /// <summary>病历模板类型</summary>
    public enum MedicalRecordTemplateType
    {
        BLMB,
        FileTemplate
    }

    /// <summary>病历项目</summary>
    public class MedicalRecordItemEntity
    {
        /// <summary>
        /// MedicalRecordWritHandler fills Code from XMBH00 and Name from the MBMC00 of the newest
        /// valid template.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>病历书写记录</summary>
    public class MedicalRecordWritEntity
    {
        public int Id { get; set; }
    }

    /// <summary>病历模板</summary>
    public class MedicalRecordTemplateEntity
    {
        public int TemplateId { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// MedicalRecordTemplateHandler reads this from MBNR01 as text.
        /// </summary>
        public string Content { get; set; }
    }
}

namespace com.obvivio.his.model.emr.dto
{
    /// <summary>JY_WJZTX0（危急值提醒）的 DTO；为 null 的属性不参与 SqlUtil.Update</summary>
    public class Jy_wjztx0DTO
    {
        /// <summary>
        /// Nullable value types let a field stay unset instead of defaulting to 0.
        /// </summary>
        public long? Jyywid { get; set; }
        public long? Yjdjh0 { get; set; }
        public string Qrrq00 { get; set; }
        public string Qrsj00 { get; set; }
        public int? Qrys00 { get; set; }
        public string Qrbz00 { get; set; }
        public string Flag00 { get; set; }
    }
}
