/*
 * Opens the message balloon with every message for the login user's current department, fetched
 * with an empty third argument and listed through FillMessages without filtering out ids already
 * viewed.
 */
using System.Data;
using Medical.Common.Handler;
using Medical.Common.MessageShow;
using Medical.Common.Util;

namespace Medical.Resident.QueryMessage
{
    /// <summary>状态栏"查看消息"：登录用户在当前科室的全部有效消息（含已查看的），单击查看内容</summary>
    public class Sysmessage : ShowMessage
    {
        public Sysmessage()
        {
            DataRow[] rows = new MenuHandler().GetMessage(SystemUtil.CurrentDeptRight.DeptId.ToString(), SystemUtil.LoginUser.UserId, "").Select();
            FillMessages("我的消息", rows);
        }
    }
}
