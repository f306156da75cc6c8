/*
 * Lists the current user's borrowed records still in status '4' whose borrow date is at least four
 * days old, oldest first, in the base reminder form's grid. JYTS00 is counted as whole days since
 * JYRQ00, so a record borrowed five days and a few hours ago shows 5.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Drawing;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Resident.MedicalArchiveRecord
{
    /// <summary>未归还病历提醒：当前用户借阅（ZS_BLJYXX 状态 '4' 借出）已满四天仍未归还的病历</summary>
    public class FrmBlghtx : Medical.Common.FrmLoginRemind
    {
        public FrmBlghtx()
            : base("未归还病历提醒", "您借阅的以下病历已超过四天未归还，请及时归还病案室：", new[] {
                new[] { "ZYH000", "住院号" }, new[] { "XM0000", "姓名" }, new[] { "JYRQ00", "借阅日期" }, new[] { "JYTS00", "已借天数" } })
        {
            ClientSize = new Size(520, 280);
            dgvList.DataSource = OracleDataAccess.ExecuteDataSet("select b.ZYH000,b.XM0000,a.JYRQ00,floor(sysdate-to_date(a.JYRQ00,'yyyymmdd')) JYTS00 from ZS_BLJYXX a left join ZY_BRXXB0 b on b.ZYID00=a.ZYID00"
                + " where a.ZT0000='4' and a.JYR000=:JYR000 and a.JYRQ00<=to_char(sysdate-4,'yyyymmdd') order by a.JYRQ00",
                new DbParameter[] { new OracleParameter("JYR000", SystemUtil.LoginUser.UserId) }).Tables[0];
        }
    }
}
