/*
 * Runs the main MDI window of the inpatient record client. Load picks one of several login flows,
 * builds the main menu from menu entities and starts polling timers chosen by system parameters.
 * Menu clicks go to plugin forms or handlers loaded by reflection from files under the startup
 * folder, or to URLs and external programs. Timer ticks query the database and raise alert popups;
 * each popup field stays set until its close event clears it. Department switch, the logout
 * plugin, Ctrl+L and, in one login mode, closing the window all close the children and popups and
 * call FrmMain_Load again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevComponents.DotNetBar;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Common.MessageShow;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Medical.Common;
using Medical.CA;
using Microsoft.Win32;
using ModuleLib;
using Medical.Resident.Login;
using System.Runtime.InteropServices;
using Medical.Resident.Main.authoriytService;
using Medical.Resident.Main.manager;
using Medical.Resident.MedicalArchiveRecord;
using Medical.Resident.SystemLocked;
using LogHelper = Medical.Common.Data.LogHelper;
using Medical.Common.jks;
using System.Diagnostics;
using CommonEMR.jks.htjk;
namespace Medical.Resident.Main
{
    /// <summary>
    /// 住院电子病历系统
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Startup folder with a trailing separator. Every plugin FileName is appended to it when
        /// loading, and both module scans walk it recursively.
        /// </summary>
        private string pluginPath;
        /// <summary>
        /// The 【窗口】 menu is created once by GenerateMenuWindow and only refilled after that. Load
        /// adds it to mainMenu after GenerateSystemMenu, because that method clears all menu items
        /// first.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuWindow;
        /// <summary>
        /// Backing value of count, the gate used by notifyIcon1_MouseDoubleClick: 0 means the next
        /// call opens the message popup on its own.
        /// </summary>
        private int _count;

        /// <summary>
        /// Becomes 1 when a popup opens automatically. It returns to 0 when ShowMessageType sees
        /// Return "true", when MessageTime_Tick replaces a popup, on each re-login path and near
        /// the end of Load.
        /// </summary>
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Command-line arguments set from outside. When they are non-empty and no user type is set
        /// yet, Load signs in through Login3; FormClosing reads args[1], args[2] and args[4] again
        /// for the WNJK sign-out call.
        /// </summary>
        public string[] args;
        /// <summary>
        /// Passed with pluginId to SystemUtil.LogLogin after a successful login.
        /// </summary>
        public string subSystemId = MedicalSystemCode.SYS_RESIDENT; // 系统代码
        private string pluginId = "V000"; // 插件代码
        /// <summary>
        /// Written by Load and read by FrmMain_FormClosed, which hands it to SystemUtil.LogLogout.
        /// </summary>
        private int loginId = 0;//登录时，记录系统操作日志，返回此号，用于退出和超时时更新此号登录退出时间

        /// <summary>
        /// Browser child windows opened by the BSEMR branch of menuItem_Click or by LoadBrowser. A
        /// window is found again by matching its Text, and LoadBrowser replaces the whole list when
        /// it opens a new page.
        /// </summary>
        public List<EMRClientBrowser.FrmBrowser> browserShow = new List<EMRClientBrowser.FrmBrowser>();
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusUserName;
        private System.Windows.Forms.ToolStripStatusLabel statusDept;

        /// <summary>
        /// Holds the plugin of the most recent menu click, including the simulated clicks Load
        /// makes for auto-opened functions.
        /// </summary>
        private PluginEntity pl;
        private System.Threading.Thread thread1;
        private System.Threading.Thread thread2;
        private System.Windows.Forms.ToolStripStatusLabel statusTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.Timer MessageTime;
        /// <summary>
        /// Each id is followed by a comma, for example "5,7,". MessageTime_Tick rebuilds this text
        /// from arr and passes it to GetMessage on every tick.
        /// </summary>
        private string NoticeIds = ""; // 消息中心显示的消息。为了查消息，此处不删除已经查看过的消息
        /// <summary>
        /// General message popup. ShowMessageType replaces it with a new instance each time;
        /// MessageTime_Tick reads its NoticeIds and notifyIcon1_MouseDoubleClick reads its Return
        /// flag.
        /// </summary>
        private ShowMessage ms = null;
        /// <summary>
        /// Each of these popup fields stays null until its timer first finds data. It then holds
        /// one popup that later ticks only refresh, and the matching CloseMsg handler sets it back
        /// to null so the next hit creates a new one.
        /// </summary>
        private ShowMessage checkMssage = null;//危急值消息
        private ShowMessage newbrMssage = null;//新入院病人消息
        private ShowMessage borrowBackMessage = null;//病历授权到期提醒消息
        private ShowMessage nameBackMessage = null;//密码授权到期提醒消息
        private ShowMessage PreReviewMessage = null;//审方消息

        /// <summary>
        /// Recreated on every hit in TimeZF_Tick and disposed after its modal display.
        /// </summary>
        private FrmDisplayCrisisValue frmCrisisValue = null;
        /// <summary>
        /// Threadpool timer that polls the remote authorization result in SearchZdSqJg. Its
        /// interval in milliseconds comes from ZS_CXQMSJSJ (1000 when unset) and is parsed when the
        /// form is constructed.
        /// </summary>
        System.Timers.Timer timerSq = new System.Timers.Timer(double.Parse(SystemUtil.GetSystemParameter("ZS_CXQMSJSJ", "1000")));
        /// <summary>
        /// QR-code dialog created with the main form and reused. Load sets its openId and shows it
        /// modally; it closes when SearchZdSqJg sets its DialogResult or when CloseTime runs.
        /// </summary>
        FrmEWMSC frmEwm = new FrmEWMSC();
        YwqrwgHandler ywqHandler = new YwqrwgHandler(); 
        /// <summary>
        /// OpenID column of the login user's certificate row, read in Load and sent with each
        /// authorization poll.
        /// </summary>
        string openid = "";
        /// <summary>
        /// Ids are stored trimmed and without repeats through InsertMenuItemIds. The list is
        /// cleared when no child is open and rebuilt from child titles whenever a child is
        /// disposed.
        /// </summary>
        private ArrayList menuItemIds = new ArrayList(); // 保存系统菜单对应模板菜单的插件id
        /// <summary>
        /// Menu entries gathered in Load when ZS_PTJHGNHBHQCD is Y. Every re-login path clears it
        /// before calling Load again; otherwise the entries would be added a second time.
        /// </summary>
        private List<MenuItemEntity> allMenuList = new List<MenuItemEntity>();
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer TimeZF;
        private LabelX labelX1;
        private PanelEx Messagestatu;
        private System.Windows.Forms.Timer CheckMsg;
        private System.Windows.Forms.Timer TimeLisWJZ;

        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Timer timerPacsWjz;
        private System.Windows.Forms.Timer TimeZdgb;
        private System.Windows.Forms.Timer NewbrMsg;
        private System.Windows.Forms.Timer borrowBackMsg;
        private System.Windows.Forms.Timer NameBackMsg;
        private MainHandler mainHadler = new MainHandler();
        private Label labNetWork;
        /// <summary>
        /// Idle minutes before the screen lock opens, from the user parameter XT_AUTOLOCKTIME; 0
        /// keeps auto-lock off. With 5 the lock timer ticks every 300000 ms and TimeZdgb_Tick locks
        /// after 300 idle seconds.
        /// </summary>
        private int Locktime = 0;
        System.Timers.Timer CheckNetWorkTime = new System.Timers.Timer();
        SystemHandler systemHandler = new SystemHandler();
        /// <summary>
        /// Title text placed after the operator and hospital. The constructor replaces this default
        /// with the name stored for system code "V ".
        /// </summary>
        private string systemName = "住院电子病历";
        /// <summary>
        /// Single sign-on scheme. It stays "N" unless Load takes the command-line path and reads
        /// XT_DJDLCJ. "WNJK" and "HZYH" pick their own branches in Login3, and any other value uses
        /// the session web service; FormClosing also checks for "WNJK".
        /// </summary>
        private string dddlcj = "N";

        private int IsNetWork = 1;

        /// <summary>
        /// XH0000 keys of type N messages already shown once. MessageTime_Tick drops rows whose key
        /// is listed and adds new keys, so each such message reaches the popup a single time; the
        /// re-login paths do not clear this list.
        /// </summary>
        public List<string> ReadZgXx = new List<string>();
        private LabelX labChangeDept;
        private System.Windows.Forms.Timer TimeCRB;
        /// <summary>
        /// True while the report dialog from TimeCRB_Tick is open. A WinForms timer keeps ticking
        /// during a modal dialog, and this flag stops a second dialog from stacking on the first.
        /// </summary>
        private bool isCrbHaveShow = false;

        /// <summary>
        /// 通过无宁获取病人危急值且处理
        /// </summary>
        /// <param name="brid00"></param>
        /// <param name="zyh000"></param>
        /// <param name="ghh000"></param>
        /// <returns></returns>
        [DllImport("ZhifangLisIntf.dll", EntryPoint = "QueryJyResult", SetLastError = true)]
        static extern bool QueryJybg1(string brid00, string zyh000, string ghh000);

        /// <summary>
        /// Windows API that sets the local clock from a SYSTEMTIME passed by reference.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "SetLocalTime")]
        public static extern bool SetLocalTime(ref SYSTEMTIME Time);


        /// <summary>
        /// Handed to the login form as startupdate. It is true only for the first Load; each
        /// re-login path sets it to false before calling FrmMain_Load again.
        /// </summary>
        private bool startupdate = true;
        /// <summary>
        /// Notice ids collected from the message popup during the session. NoticeIds is rebuilt
        /// from this list, and re-login clears both.
        /// </summary>
        private ArrayList arr = new ArrayList();
        #region 消息提醒

        /// <summary>
        /// Counts ticks since the last baseline. The tick at 0 stores the row count in
        /// OldMessageCount and later ticks store it in NewMessageCount. Example: a baseline of 3
        /// rows and a later tick with 5 closes the open popup and resets TimeCount to 0, so a new
        /// baseline is taken.
        /// </summary>
        private int TimeCount = 0;
        private int OldMessageCount = 0;
        private int NewMessageCount = 0;
        /// <summary>
        /// Latest non-empty message table; ShowMessageType passes it to each new popup.
        /// </summary>
        DataTable Messagedt = new DataTable();
        #endregion
        #region 借阅授权到期通知消息

        private DataTable borrowBackMessageDt = new DataTable();
        #endregion

 

        /// <summary>
        /// Replaced by a new instance each time timerPacsWjz_Tick shows it, so a disposed form is
        /// never shown again.
        /// </summary>
        FrmPacsCrisisValue PacsCrisisValue = new FrmPacsCrisisValue();


        /// <summary>
        /// Exceptions from layout, background loading or the system-name lookup are shown and
        /// logged, and the form is closed.
        /// </summary>
        public FrmMain()
        {
            try
            {
                InitializeComponent();
                // With a startup folder C:\Emr this gives "C:\Emr\", and the background path below
                // becomes "C:\Emr\sysimg\background.jpg".
                pluginPath = Application.StartupPath + Path.DirectorySeparatorChar;
                string imgPath = pluginPath + "sysimg" + @"\background.jpg";
                // Takes index 0 of the lookup for system code "V ". An empty result throws into
                // the catch below, which closes the form.
                systemName = systemHandler.GetMedicalSystemInfo("V ")[0].SystemName;
                if (File.Exists(imgPath))
                {
                    // Image.FromFile keeps the file open for as long as the image is in use, so
                    // the background file stays locked while the form shows it.
                    Image image = Image.FromFile(imgPath);
                    this.BackgroundImage = image;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.background;
                }
                // When the parameter is not Y, the bottom message bar keeps its controls but gets
                // height 0, so it takes no space. When it is Y, the department switch label inside
                // the bar is shown.
                if (SystemUtil.GetSystemParameter("ZS_ZXSTSFBQKYHMM", "N") != "Y")
                {
                    Messagestatu.Height = 0;
                }
                else
                {
                    labChangeDept.Visible = true;
                }
                // Published through static fields so other modules can reach the message bar and
                // the main form.
                SystemUtil.MessageStatu = Messagestatu;
                SystemUtil.mainForm = this;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
                this.Close();
            }
        }
        /// <summary>
        /// menuItem_Click opens this same HelpNamespace for the help plugin ids, so it must be set
        /// before any menu click. Load calls it on each login.
        /// </summary>
        private void setHelpHtml()
        {
            helpProvider1.HelpNamespace = Application.StartupPath + @"\Help\易联众电子病历医生常见问题及处理方法.chm";
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);


        }
        /// <summary>
        /// Serves both as the first load and as the re-login entry. Department switch, the logout
        /// plugin, the hot key and FormClosing in one mode all call it with null arguments. It logs
        /// in, applies post-login prompts, builds the menu, opens auto-start functions and starts
        /// timers; any exception shows a message and closes the form.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Registers Ctrl+L under LockHotKeyId, which WndProc matches. Load runs again on every
            // re-login and registers the same id each time.
            HotKey.RegisterHotKey(this.Handle,LockHotKeyId, HotKey.KeyModifiers.Ctrl, Keys.L);
            // Clears the CA login flag and time before a login path runs, so values from a
            // previous session do not carry over. Login2 sets calogn to true again for option 1.
            SystemUtil.calogn = false;
            SystemUtil.calosj = Convert.ToDateTime("2000-01-01 00:00:00");
            setHelpHtml();
            try
            {
                // Login paths are tried in this order: certificate mode with a key connected,
                // command-line single sign-on when no user type is set, the CA parameter, then
                // plugin login. A failed path closes the form and exits the application loop
                // before anything else in Load runs.
                if (SystemUtil.BlnDigitalCertificate && CALibrary.IsCAKeyConnected())
                {
                    if (!Login2())
                    {
                        Close();
                        Application.Exit();
                        return;
                    }
                }
                else if (args != null && args.Length > 0 && SystemUtil.loginUserType == null)
                {
                    dddlcj = SystemUtil.GetSystemParameter("XT_DJDLCJ", "N");
                    if (!Login3())
                    {
                        Close();
                        Application.Exit();
                        return;
                    }
                }
                else if (SystemUtil.GetSystemParameter("ZS_DLSFQYCARZ", "N") == "Y")
                {
                    if (!Login2())
                    {
                        Close();
                        Application.Exit();
                        return;
                    }
                }
                else
                {
                    if (!Login())
                    {
                        Close();
                        Application.Exit();
                        return;
                    }
                }

                //登录界面弹窗提示
                if(SystemUtil.GetSystemParameterRealTime("ZS_YZSFXYCARZ", "N") == "Y"||SystemUtil.GetSystemParameterRealTime("ZS_YZSFXYCARZ", "N").Contains("," + SystemUtil.CurrentDeptRight.DeptId.ToString() + ","))
                {
                    if (SystemUtil.GetSystemParameterRealTime("ZS_RCASEWMZDSQ", "N") == "Y")
                    {
                        // Mode N looks up the login user's certificate row. When its OpenID is
                        // longer than one character, polling starts and the QR dialog is shown
                        // until a poll or CloseTime ends it.
                        if (SystemUtil.GetSystemParameterRealTime("ZS_CARZLX", "N") == "N")
                        {
                            string strOpenSql = "select * from BM_SZZSXX where zszt00='1' and (OPENID<>'1' or   OPENID is null) and ygbh00=" + Medical.Common.Util.SystemUtil.LoginUser.UserId.ToString();
                            DataTable dtOpenid = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strOpenSql).Tables[0];
                            if (dtOpenid.Rows.Count > 0)
                            {
                                if (dtOpenid.Rows[0]["OpenID"].ToString().Trim().Length > 1)
                                {
                                    openid = dtOpenid.Rows[0]["OpenID"].ToString().Trim();
                                    frmEwm.openId = openid;
                                    timerSq.AutoReset = true;
                                    // Removing the handler before adding it keeps a single Elapsed
                                    // subscription. Load runs again on each re-login and would
                                    // otherwise add the handler once more each time.
                                    timerSq.Elapsed -= new System.Timers.ElapsedEventHandler(SearchZdSqJg);
                                    timerSq.Elapsed += new System.Timers.ElapsedEventHandler(SearchZdSqJg);
                                    timerSq.Start();
                                    // Gives the QR dialog a way to stop polling and close itself.
                                    frmEwm.CloseTime = new FrmEWMSC.CloseTimeHandler(CloseTime);
                                    // The dialog is shown only when ShowYwqSqEWM reports success.
                                    if (frmEwm.ShowYwqSqEWM())
                                    {
                                        frmEwm.TopMost = true;
                                        frmEwm.ShowDialog();
                                    }
                                }
                            }
                        }
                        else if (SystemUtil.GetSystemParameterRealTime("ZS_CARZLX", "N") == "W")
                        {
                            WZTCAHandler sz = new WZTCAHandler();
                            string CardNumber = Medical.Common.Util.SystemUtil.LoginUser.CardNumber.ToString();
                            sz.GetQcCode(CardNumber);
                        }
                      
                    }

                }
          

                //登陆成功之后,弹出医保提示信息
                if (SystemUtil.GetSystemParameter("ZS_SFXSYBTZXX", "N") == "Y")
                {
                    FrmShowYBMessage ShowYBMessageForm = new FrmShowYBMessage();
                    ShowYBMessageForm.StartPosition = FormStartPosition.CenterScreen;
                    ShowYBMessageForm.ShowDialog();
                    ShowYBMessageForm.Dispose();
                }
                //添加医生子工号判断
                if (SystemUtil.loginUserType == "1")
                {
                    DataTable dt = mainHadler.GetSubDoctors(SystemUtil.LoginUser.UserId, SystemUtil.LoginUser.Password);
                    if (dt.Rows.Count > 1)
                    {
                        FrmSubDoctors frm = new FrmSubDoctors(dt);
                        frm.ShowDialog();
                    }
                    else if (dt.Rows.Count == 1)
                        SystemUtil.SubDoctorName = dt.Rows[0][0].ToString();
                }

                // Starts the background plugin scan. Each ModuleLoaded call is marshalled to the
                // UI thread, so it runs whenever that thread next pumps messages, which can be
                // inside a modal dialog later in Load or after Load returns.
                ModuleLoadedHandler();
                Medical.Common.Handler.MenuHandler MenuHandler = new Medical.Common.Handler.MenuHandler();
                List<MenuItemEntity> listMenu;
                // Platform menu mode. Entries with GNLX00 "2" and SFCDGN "1" become menu items and
                // go into dictFrontMenuFunction; entries with SFCDGN "0" go only into
                // dictFrontFunction. Both dictionaries are cleared first, so a re-login starts
                // from empty maps.
                if (SystemUtil.GetSystemParameter("ZS_PTJHGNHBHQCD") != null && SystemUtil.GetSystemParameter("ZS_PTJHGNHBHQCD") == "Y")
                {
                    List<MenuItemEntity> menu = MenuHandler.GetMenuDataByPt_jhgnhb(MedicalSystemCode.SYS_RESIDENT, SystemUtil.LoginUser.UserId.ToString(), null, null);
                    if (SystemUtil.dictFrontFunction != null)
                    {
                        SystemUtil.dictFrontFunction.Clear();
                    }
                    if (SystemUtil.dictFrontMenuFunction != null)
                    {
                        SystemUtil.dictFrontMenuFunction.Clear();
                    }
                    foreach (MenuItemEntity t in menu)
                    {
                        if (t.PlugIn.GNLX00 == "2" && t.PlugIn.SFCDGN == "1")
                        {//1：菜单功能2：按钮功能3：模块4：服务类5：系统级插件
                            allMenuList.Add(t);
                            SystemUtil.dictFrontMenuFunction.Add(t.PlugIn.JHGNID, t.ItemName);
                        }
                        else if (t.PlugIn.GNLX00 == "2" && t.PlugIn.SFCDGN == "0")
                        {
                            SystemUtil.dictFrontFunction.Add(t.PlugIn.JHGNID, t.ItemName);
                        }
                    }
                }
                // The same parameter picks the source again: the platform entries gathered above,
                // or the resident system menu list. InitSystemMenuData then builds the tree root
                // from it.
                listMenu = new List<MenuItemEntity>();
                if (SystemUtil.GetSystemParameter("ZS_PTJHGNHBHQCD") != null && SystemUtil.GetSystemParameter("ZS_PTJHGNHBHQCD") == "Y")
                {
                    listMenu = allMenuList;
                }
                else
                {
                    listMenu = MenuHandler.GetMenuItemList(MedicalSystemCode.SYS_RESIDENT);
                }
                MenuItemEntity menuItemEntity = MenuHandler.InitSystemMenuData(MedicalSystemCode.SYS_RESIDENT, listMenu);

                // GenerateSystemMenu clears mainMenu, so the window menu is added after it.
                GenerateSystemMenu(menuItemEntity);

                GenerateMenuWindow();
                mainMenu.Items.Add(menuWindow); // 窗口菜单

                // The returned id is kept for the logout record written in FrmMain_FormClosed.
                loginId = SystemUtil.LogLogin(subSystemId, pluginId, "");
                // Optional codes are wrapped in brackets: Ybygdm "A01" gives "(A01)" and an empty
                // value adds nothing. The same title logic runs again on each MDI child change.
                string userCodeText = string.IsNullOrEmpty(SystemUtil.LoginUser.Ybygdm) ? string.Empty : string.Format("({0})", SystemUtil.LoginUser.Ybygdm);
                string hospitalCodeText = string.IsNullOrEmpty(SystemUtil.HospitalInfo.Gjbzbm) ? string.Empty : string.Format("({0})", SystemUtil.HospitalInfo.Gjbzbm);
                // Users of any type other than "0" also show the sub-doctor name after a dash.
                if (SystemUtil.loginUserType != "0")
                    this.Text = "操作者：" + SystemUtil.LoginUser.UserName + userCodeText + "-" + SystemUtil.SubDoctorName + this.systemName + "  " + SystemUtil.HospitalInfo.FullName + hospitalCodeText + "  科室：" + SystemUtil.CurrentDeptRight.DeptName;
                else this.Text = "操作者：" + SystemUtil.LoginUser.UserName + userCodeText +" " + this.systemName + "  " + SystemUtil.HospitalInfo.FullName+hospitalCodeText + "  科室：" + SystemUtil.CurrentDeptRight.DeptName;

                // 按科室性质自动打开随系统启动的功能
                DepartmentHandler departmentHandler = new DepartmentHandler();
                string bmxz = SystemUtil.CurrentDeptRight.Bmxz00;
                Medical.Common.jks.Ybjgjk.Init();
                // Department nature decides auto-start. Nature "9" opens the first entry whose
                // plugin has InvokeWithSystem "2", nature "0" the first with "1", and any other
                // nature opens nothing. Only one function opens, through a simulated click on a
                // menu item that carries the plugin in its Tag.
                foreach (MenuItemEntity item in listMenu)
                {
                    if (bmxz != null && bmxz == "9" && item.PlugIn != null)
                    {
                        if (item.PlugIn.InvokeWithSystem == "2")
                        {
                            ToolStripMenuItem autoItem = new ToolStripMenuItem();
                            autoItem.Tag = item.PlugIn;
                            // The simulated item has empty Text, so the text-based special cases
                            // in menuItem_Click never match it.
                            menuItem_Click(autoItem, null);
                            break;
                        }
                    }
                    else if (item.PlugIn != null && bmxz == "0")
                    {
                        if (item.PlugIn.InvokeWithSystem == "1")
                        {
                            ToolStripMenuItem autoItem = new ToolStripMenuItem();
                            autoItem.Tag = item.PlugIn;
                            menuItem_Click(autoItem, null);
                            break;
                        }
                    }
                }

                // Runs when the parameter is unset or Y. SetTime throws when its ini file is
                // missing, which jumps to the catch at the end and closes the form.
                if (SystemUtil.GetSystemParameter("ZS_SFXTZMXXSSTX") == null || SystemUtil.GetSystemParameter("ZS_SFXTZMXXSSTX") == "Y")
                {
                    SetTime();
                    MessageTime.Start();
                }

                #region 危急值弹出
                // ZS_ZFWJZQR picks one critical-value watcher. Y uses TimeZF with the interval
                // from getZFWJSPZ when positive, else the designer default of 5000 ms. M uses
                // CheckMsg every 15 s unless the HIS version is 9.0. X uses TimeZF every 15 s, and
                // any other non-N value uses TimeLisWJZ.
                if (SystemUtil.GetSystemParameter("ZS_ZFWJZQR") == "Y")
                {
                    int interval = MenuHandler.getZFWJSPZ();
                    if (interval > 0)
                    {
                        TimeZF.Interval = interval;
                    }
                    TimeZF.Start();
                }
				else if (SystemUtil.GetSystemParameter("ZS_ZFWJZQR") == "M")
				{
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB") != "9.0")
                    {
                        // Caches the department's inpatient numbers in SystemUtil before CheckMsg
                        // polling starts.
                        SystemUtil.zyh000s = mainHadler.GetZyh000s(SystemUtil.CurrentDeptRight.DeptId);
                        CheckMsg.Interval = 15000;
                        CheckMsg.Start();
                    }
                }
				else if (SystemUtil.GetSystemParameter("ZS_ZFWJZQR") == "X")
                {
                    TimeZF.Interval = 15000;
                    TimeZF.Start();
                }
                else if (SystemUtil.GetSystemParameter("ZS_ZFWJZQR", "N") != "N")
                {
                    // Interval in minutes: "3" gives 3 * 60 * 1000 = 180000 ms, and "0" leaves the
                    // timer stopped.
                    string jyxmvl = SystemUtil.GetSystemParameter("ZS_JYXMWWJZTSJGSJ", "0");
                    if (jyxmvl != "0")
                    {
                        TimeLisWJZ.Interval = Convert.ToInt32(jyxmvl) * 60 * 1000;
                        TimeLisWJZ.Start();
                    }
                    else
                    {
                        TimeLisWJZ.Stop();
                        TimeLisWJZ.Enabled = false;
                    }
                }
                #endregion
                if (SystemUtil.GetSystemParameter("ZS_SFXBRTX", "N") == "Y")
                {
                    // New-patient check every 60000 ms.
                    NewbrMsg.Interval = 1 * 60 * 1000;
                    NewbrMsg.Start();
                }
                // Reminder interval in minutes, so "10" gives 600000 ms. A non-numeric value
                // throws into the local catch, which leaves the timer stopped.
                if (SystemUtil.GetSystemParameter("ZS_CRBXXTSJG", "0") != "0")
                {
                    try
                    {
                        int minutes = Convert.ToInt32(SystemUtil.GetSystemParameter("ZS_CRBXXTSJG", "0"));
                        if (minutes > 0)
                        {
                            TimeCRB.Interval = minutes * 1000 * 60;
                            TimeCRB.Start();

                        }
                    }
                    catch (Exception)
                    {

                        TimeCRB.Stop();
                    }
                }

                // Resets the popup gate, so the first message after this login opens the popup
                // automatically.
                count = 0;
                WindowState = FormWindowState.Maximized;
                PubInfo.frmDiagnoses_Category = new FrmDiagnoses_Category();
                // Ends any leftover office process before the optional start below.
                mainHadler.tryKillOfficeProcess();

                //启动Office
                string startFile = Application.StartupPath + "\\LoginStart.ini";
                string bStart = "0";
                if (OtherTool.ExistFile(startFile))
                {
                    bStart = OtherTool.ReadValueFromIniFile("main", "StartOffice", startFile);
                }
                if (bStart == "1")
                {
                    System.Type officeType = System.Type.GetTypeFromProgID("NsoOffice.NsoQuickStart");
                    // GetTypeFromProgID returns null when the ProgID is not registered, and the
                    // start is then skipped.
                    if (officeType != null)
                    {
                        object officeObj = System.Activator.CreateInstance(officeType);
                        officeType.InvokeMember("StartOfficeService", System.Reflection.BindingFlags.InvokeMethod, null, officeObj, new object[] { false });
                    }
                }

                //设置套打加密狗服务器
                SetNetDogServer();
                OtherTool.SetIme(this);
                // Interval in milliseconds. Unset or unparsable text gives 0, and the timer is not
                // started.
                string pacsInterval = SystemUtil.GetSystemParameter("ZS_PACSWJZSXJG");
                if (pacsInterval != null)
                {
                    int iTime = 0;
                    int.TryParse(pacsInterval, out iTime);
                    if (iTime > 0)
                    {
                        timerPacsWjz.Interval = iTime;
                        timerPacsWjz.Start();
                    }
                }

                //判断是否要查询失效药品
                if (SystemUtil.GetSystemParameter("ZS_SFTSSXLJYP", "N") != "N")
                {
                    FrmFailureDrugQuery frmfailuredrugquery = new FrmFailureDrugQuery(SystemUtil.CurrentDeptRight.DeptId);
                    // The dialog is shown only when BindData reports at least one row.
                    int rows = frmfailuredrugquery.BindData();
                    if (rows > 0)
                    {
                        frmfailuredrugquery.ShowDialog();
                    }
                }

                //判断登录的时候是否弹出病案归档提醒，由医院根据病案归档制度自己设置，因为以前没做过都是口头提醒
                if (SystemUtil.GetSystemParameter("ZS_DLSSFTSWGHBL", "N") == "Y")
                {
                    // Counts borrow records in state 4 for this user whose borrow date is four or
                    // more days before today. The date column is compared as yyyymmdd text, which
                    // sorts in calendar order.
                    DataTable dtcount = OracleDataAccess.ExecuteDataSet("select count(1) from zs_bljyxx where zt0000='4' and jyr000=" + Medical.Common.Util.SystemUtil.LoginUser.UserId.ToString() + " and JYRQ00<=to_char(sysdate-4,'yyyymmdd')").Tables[0];
                    if (Convert.ToInt32(dtcount.Rows[0][0]) > 0)
                    {
                        FrmBlghtx frmBlghtx = new FrmBlghtx();
                        frmBlghtx.ShowDialog();
                    }
                }
                if (SystemUtil.GetSystemParameter("ZS_ZDGBCXSZ", "N") == "Y")
                {
                    // TryParse writes Locktime, and the conditional keeps that value only on
                    // success. Unparsable text gives 0, which leaves auto-lock off.
                    Locktime = int.TryParse(SystemUtil.GetSystemUserParas(SystemUtil.LoginUser.UserId, "XT_AUTOLOCKTIME").Trim(), out Locktime) ? Locktime :  0;
                    if (Locktime > 0)
                    {
                        this.TimeZdgb.Enabled = true;
                        this.TimeZdgb.Interval = Locktime * 60 * 1000;
                        TimeZdgb.Start();
                    }
                }

                SystemUtil.FixBrowserVersionForWebBrowserControl();
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "N") != "9.0")
                {
                    if (SystemUtil.GetSystemParameter("ZS_SFKQJBSSMMTHTX") != "0" && SystemUtil.GetSystemParameter("ZS_SFKQJBSSMMTHTX") != null && SystemUtil.GetSystemParameter("ZS_SFKQJBSSMMTHTX") != "")
                    {
                        // Value in seconds, so "30" gives 30000 ms. Convert.ToInt16 accepts at
                        // most 32767; larger or non-numeric text throws into the outer catch.
                        int NameBackMsgtime = Convert.ToInt16(SystemUtil.GetSystemParameter("ZS_SFKQJBSSMMTHTX").Trim());
                        NameBackMsg.Interval = NameBackMsgtime * 1000;
                        NameBackMsg.Enabled = true;
                    }
                }

                // Reminder for patients admitted four days ago. The calendar-day query runs first.
                // If it finds nobody, the working-day query through SF_ZS_GetCompareDate is used;
                // otherwise both are combined and de-duplicated. The chosen SQL text goes to
                // FrmZRBRTX, and any error is ignored.
                if (SystemUtil.GetSystemParameter("ZS_ZRBRLCTX", "N") == "Y")
                {
                    string strSql = string.Empty;
                    DataTable temDt;
                    try
                    {
                        strSql = "select a.zyid00,a.xm0000,a.xb0000,RYCWH0,b.BRDH00,RYRQ00,'自然日' TXLX00 from zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and  ZRZYBZ=1 and BRZT00 like '2%' and RYRQ00 is not null and TO_NUMBER(to_date(to_char(sysdate,'yyyy-MM-dd'),'yyyy-MM-dd')-to_date(RYRQ00,'yyyy-MM-dd'))=4  and RZKS00='" + SystemUtil.CurrentDeptRight.DeptId.ToString() + "'";
                        temDt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                        if (temDt.Rows.Count == 0)
                        {
                            strSql = "select a.zyid00,a.xm0000,a.xb0000,RYCWH0,b.BRDH00,RYRQ00,'工作日' TXLX00 from zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and  ZRZYBZ=1 and BRZT00 like '2%' and RYRQ00 is not null and  SF_ZS_GetCompareDate(RYRQ00)>=4 and RZKS00='" + SystemUtil.CurrentDeptRight.DeptId.ToString() + "'";
                        }
                        else
                        {
                            strSql = "select distinct * from(select a.zyid00,a.xm0000,a.xb0000,RYCWH0,b.BRDH00,RYRQ00  from zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and  ZRZYBZ=1 and BRZT00 like '2%' and "
                                   + "  RYRQ00 is not null and TO_NUMBER(to_date(to_char(sysdate,'yyyy-MM-dd'),'yyyy-MM-dd')-to_date(RYRQ00,'yyyy-MM-dd'))=4  and RZKS00='" + SystemUtil.CurrentDeptRight.DeptId.ToString() + "'"
                   + " union all  select a.zyid00,a.xm0000,a.xb0000,RYCWH0,b.BRDH00,RYRQ00  from zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and  ZRZYBZ=1 and BRZT00 like '2%' " +
                   " and RYRQ00 is not null and SF_ZS_GetCompareDate(RYRQ00)>=4 and RZKS00='" + SystemUtil.CurrentDeptRight.DeptId.ToString() + "')";
                        }

                        temDt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                        if (temDt.Rows.Count > 0)
                        {
                            FrmZRBRTX frm = new FrmZRBRTX(strSql);
                            frm.ShowDialog();
                        }
                    }
                    catch { }
                }
                #region 核酸检测复查提醒
                // Parameter values starting with Y or S turn on the recheck list. The control is
                // hosted in a fixed 487 x 310 dialog created here.
                if (SystemUtil.GetSystemParameter("ZS_QYXGHSJCTX", "N").StartsWith("Y") ||
                    SystemUtil.GetSystemParameter("ZS_QYXGHSJCTX", "N").StartsWith("S"))
                {
                    var dt = new DoctorHandler().GetNeedHSJCInpatientList(SystemUtil.LoginUser.UserId, SystemUtil.CurrentDeptRight.DeptId.ToString(), "1");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        Inpatient.CtrlHSRemind ctrl = new Inpatient.CtrlHSRemind(dt, "1");
                        Form f = new Form();
                        f.Controls.Add(ctrl);
                        ctrl.Dock = DockStyle.Fill;
                        f.Text = "新冠病毒核酸检测复查提醒";

                        f.MaximizeBox = false;
                        f.MinimizeBox = false;
                        f.MaximumSize = new Size(487, 310);
                        f.MinimumSize = new Size(487, 310);
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog();
                    }
                }
                #endregion


                // Reached only when every earlier step succeeded, so these integrations start
                // after the menus and timers are ready.
                Medical.Common.CDSSHandler.CdssLogin();
                Medical.Common.jks.Ybjgjk.Init();
                CommonEMR.jks.htjk.KtHandler.Init();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
                this.Close();
            }
        }

        /// <summary>
        /// Works only while no report dialog is open. It collects the user's doctor-group ids where
        /// both group and membership state are '2' and comma-joins them (rows 3 and 7 give "3,7"),
        /// returning when there are none. It then looks for current-department patients with a
        /// flagged diagnosis and no report registration. Any exception stops the timer for the rest
        /// of the session.
        /// </summary>
        private void TimeCRB_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!isCrbHaveShow)
                {
                    var strGroupSql = string.Format(@"select a.YSZID0 from ZS_YSZ000 a
                        join ZS_YSZMX0 b on a.YSZID0 = b.YSZID0 where YSBH00 = {0} and a.YSZZT0 = '2' and b.YSZT00 = '2'", SystemUtil.LoginUser.UserId);
                    var dtGroup = OracleDataAccess.ExecuteDataSet(strGroupSql).Tables[0];
                    var ysz = string.Empty;
                    #region 取医生的病人
                    if (dtGroup != null)
                    {
                        foreach (DataRow item in dtGroup.Rows)
                        {
                            ysz += item["YSZID0"]?.ToString() + ",";
                        }
                        ysz = ysz.TrimEnd(',');
                    }
                    if (string.IsNullOrEmpty(ysz)) return;
                    #endregion
                    string strsql = string.Format(@"select z.YSZMC0 FROM  
                        ZY_BRXXB0 a
                        join BQ_BRZDXX x on  a.ZYID00 = x.ZYID00
                        join XT_ICD900 y on  x.ZDM000 = y.ICD900
                        join ZS_YSZ000 z on  a.YSZID0 = z.YSZID0
                        left join CR_CRBDJ0 c on x.CRDJID = c.DJID00
                        WHERE y.SFCRB0 <> '0'  and (a.BRZT00 like '1%' or a.BRZT00 like '2%' or a.BRZT00 like '3%') and x.CRDJID is null and a.YSZID0 in ({0})
                        and a.DQKS00 = {1}
                        and not exists (select 1 from CR_CRBDJ0 j where j.JBMC00 = x.ZDMC00 and j.ZYID00 = a.ZYID00 and x.CRDJID = j.DJID00)", ysz, SystemUtil.CurrentDeptRight.DeptId);
                    var dt = OracleDataAccess.ExecuteDataSet(strsql).Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        FrmDisplayCrbReport frmDisplayCrb = new FrmDisplayCrbReport();
                        // Set before ShowDialog and cleared after it, because ticks continue while
                        // the modal dialog pumps messages.
                        isCrbHaveShow = true;
                        frmDisplayCrb.ShowDialog();
                        isCrbHaveShow = false;

                    }
                }


            }
            catch (System.Exception)
            {


                TimeCRB.Stop();
            }
        }
        /// <summary>
        /// Hides the network notice and re-enables the menu and inpatient views. When called off
        /// the UI thread, it re-invokes itself through Invoke so the controls are only touched on
        /// the thread that owns them.
        /// </summary>
        private void HidenMessage()
        {
            if (this.InvokeRequired)
            {
                ShowMessageHidenDelegate showtd = new ShowMessageHidenDelegate(HidenMessage);
                this.Invoke(showtd);
            }
            else
            {
                if (labNetWork.Visible)
                {
                    labNetWork.Visible = false;
                }
                if (!this.mainMenu.Enabled)
                {
                    this.mainMenu.Enabled = true;
                }
                Resident.Inpatient.InpatientHandle.SetInpatientView(true,this.MdiChildren);
            }
        }

  
        /// <summary>
        /// Raised on a threadpool thread by timerSq. BeginInvoke queues the check onto the UI
        /// thread and returns at once, so this catch only covers the queuing step, not errors
        /// inside the queued work. A grantStep of "1" stops polling and sets DialogResult OK, which
        /// closes the modal QR dialog.
        /// </summary>
        private void SearchZdSqJg(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                this.BeginInvoke((EventHandler)((s, i) =>
                {
                    OutPutDataCA outData = ywqHandler.ZdSqQmCx(openid);
                    if (outData != null)
                    {
                        string grantStep = Convert.ToString(outData.BeanMap["grantStep"]);
                        if (grantStep == "1")
                        {
                            timerSq.Stop();
                            frmEwm.DialogResult = DialogResult.OK;
                        }
                    }

                }));
            }
            catch
            {
                timerSq.Stop();
            }
        }


        /// <summary>
        /// Stops polling before closing the dialog, so no later poll reaches a closed form.
        /// </summary>
        public void CloseTime()
        {
            timerSq.Stop();
            frmEwm.Close();
        }



        /// <summary>
        /// 递归获取这个文件夹下的所有文件
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        public static List<string> GetAllFilesInDirectory(string directoryPath)
        {
            // Walks depth-first: the folder's own files come first, then each subfolder in the
            // order returned. Every file is listed whatever its extension, and an unreadable
            // folder throws to the caller.
            List<string> result = new List<string>();

            // 添加当前目录下的文件
            result.AddRange(Directory.GetFiles(directoryPath));

            // 添加子目录的文件，递归调用
            foreach (string subDirectory in Directory.GetDirectories(directoryPath))
            {
                result.AddRange(GetAllFilesInDirectory(subDirectory));
            }

            return result;
        }

        #region 插件启动提醒消息

        /// <summary>
        /// Matches on the interface's simple name only, so any interface named IModuleLoadedHandler
        /// counts whatever its namespace. The cast that follows then needs it to be the ModuleLib
        /// type.
        /// </summary>
        static bool IsIModuleLoadedHandler(Type plugIn)
        {
            Type[] types = plugIn.GetInterfaces();
            foreach (Type type in types)
            {
                if (type.Name == "IModuleLoadedHandler")
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Resets TimeCount, then scans on a background thread so Load does not wait. Every file
        /// under the plugin folder is tried as an assembly. Files that are not assemblies or fail
        /// to load are skipped by the per-file catch, and a failing handler does not stop the
        /// others.
        /// </summary>
        private void ModuleLoadedHandler()
        {
            TimeCount = 0;
            new Thread(() =>
            {
                List<string> txtInfoList = GetAllFilesInDirectory(pluginPath);

                foreach (var txtInfo in txtInfoList)
                {
                    try
                    {
                        // These two files are skipped by name before any load is tried.
                        if (txtInfo.Contains("Microsoft.DirectX.DirectSound.dll"))
                        {
                            continue;
                        }
                        if (txtInfo.Contains("Multimedia.dll"))
                        {
                            continue;
                        }

                        Assembly assembly = Assembly.LoadFile(txtInfo);

                        Type[] types = assembly.GetTypes();
                        //遍历程序集中的所有类型
                        foreach (Type type in types)
                        {
                            if (IsIModuleLoadedHandler(type))
                            {
                                try
                                {
                                    ModuleLib.IModuleLoadedHandler plugIn = (IModuleLoadedHandler)assembly.CreateInstance(type.FullName);
                                    // Invoke blocks the scan thread until the handler has run on
                                    // the UI thread.
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        plugIn.ModuleLoaded();
                                    }));
                                }
                                catch
                                {
                                }
                            }
                        }

                    }
                    catch
                    {
                    }
                }
            })
            { IsBackground = true }.Start();
        }


        #endregion

        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        private bool Login()
        {
            // Creates the login plugin's class by reflection, tells it whether this is the first
            // start, and calls its parameterless method named by InvokeMethod. Only a
            // DialogResult.OK return counts as success. A missing method or a non-DialogResult
            // return throws into the catch, and the method returns false.
            try
            {
                MenuHandler MenuHandler = new MenuHandler();
                PluginEntity _Plugin = null;
                string PlugInId = string.Empty;
                // Plugin V158 is chosen when ZS_DZBLSFSYXDLFS is Y after trimming, in any letter
                // case; otherwise V145 is used.
                if (SystemUtil.GetSystemParameter("ZS_DZBLSFSYXDLFS") != null && !string.IsNullOrEmpty(SystemUtil.GetSystemParameter("ZS_DZBLSFSYXDLFS").Trim()) && SystemUtil.GetSystemParameter("ZS_DZBLSFSYXDLFS").ToUpper().Trim() == "Y")
                {
                    PlugInId = "V158";//病历系统登陆功能（医保新）
                }
                else
                {
                    PlugInId = "V145";//病历系统登录功能
                }
                _Plugin = MenuHandler.GetPlugin(PlugInId);
                // A null entity or one without a PluginId stops login with a message.
                if (_Plugin == null || _Plugin.PluginId == null)
                {
                    MessageBox.Show("无登录插件信息！", "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!File.Exists(pluginPath + _Plugin.FileName))
                {
                    MessageBox.Show("登录插件文件缺失！", "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Assembly assembly = Assembly.LoadFile(pluginPath + _Plugin.FileName);
                // This GetType throws when the class is missing and ignores letter case.
                Type type = assembly.GetType(_Plugin.InvokeClass, true, true);
                object obj = assembly.CreateInstance(_Plugin.InvokeClass, true);
                // Only the two known login form types receive the startupdate flag; any other
                // class is created without it.
                if (obj.GetType().Name == "FrmLogin")
                {
                    ((FrmLogin)obj).startupdate = startupdate;
                }
                else if (obj.GetType().Name == "FrmModuleLogin")
                {
                    ((FrmModuleLogin)obj).startupdate = startupdate;
                }
                MethodInfo method = type.GetMethod(_Plugin.InvokeMethod, new Type[] { });
                if ((DialogResult)method.Invoke(obj, null) == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
                return false;
            }
        }

        private bool Login2()
        {
            // Shows the re-login chooser. Option "1" uses plugin login with the CA flag when
            // ZS_YZSFXYCARZ is exactly Y, and certificate login otherwise. Option "2" uses plugin
            // login. A cancelled dialog or any other option returns false.
            try
            {
                FrmRelogin frmRelogin = new FrmRelogin();
                if (frmRelogin.ShowDialog() == DialogResult.OK)
                {
                    string option = frmRelogin.Option;
                    if (option == "1")
                    {
                        if (SystemUtil.GetSystemParameterRealTime("ZS_YZSFXYCARZ", "N") == "Y")
                        {
                            SystemUtil.calogn = true;
                            if (!Login())
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return LoginCert();
                        }

                    }
                    else if (option == "2")
                    {
                        if (!Login())
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }



        private bool Login3()
        {
            // Single sign-on from command-line arguments. Each scheme yields result and userId.
            // Only result "true" goes on: the card number is looked up, checked for department
            // rights, a department is picked and the login is recorded. Anything else fails.
            try
            {
                Medical.Common.Handler.MenuHandler MenuHandler = new Medical.Common.Handler.MenuHandler();
                if (args.Length != 0)
                {
                    // ShowLoginload calls ShowDialog on this new thread, which gives the loading
                    // form its own message loop while the UI thread waits on remote calls; the
                    // thread is aborted on every exit path.
                    ThreadStart ts = new ThreadStart(ShowLoginload);
                    Thread thread = new Thread(ts);
                    thread.Start();
                    string result = string.Empty;
                    string userId = string.Empty;
                    string msg = string.Empty;
                    // WNJK needs at least seven arguments. args[1], args[3] and args[4] go to the
                    // verification call together with the machine MAC. Any retcode other than "AE"
                    // is success, with args[3] as the card number.
                    if (dddlcj == "WNJK")
                    {
                        string argsText = string.Empty;

                        // The arguments are joined with "|" only for the log line.
                        foreach (string item in args)
                        {
                            argsText += item + "|";
                        }
                        LogHelper.Info("卫宁单点登录参数：" + argsText);
                        if (args.Length < 7)
                        {
                            thread.Abort();
                            MessageBox.Show("单点登录传入参数个数有误，请联系管理员！", "系统单点登录");
                            return false;
                        }
                        try
                        {
                            WnjkdddlResponse response = WnjkdddlHandler.VerifyLogin(args[1], args[3], SystemUtil.getMac(), args[4]);

                            if (response.retcode == "AE")
                            {
                                msg = response.msg;
                                result = "false";
                            }
                            else
                            {
                                result = "true";
                                userId = args[3];
                            }
                        }
                        catch(Exception)
                        {
                            thread.Abort();
                            throw;
                        }
                    }
                    else if (dddlcj == "HZYH")
                    {
                        string argsText = string.Empty;

                        foreach (string item in args)
                        {
                            argsText += item;
                        }
                        // The regex masks each "token:" value up to the next & or comma, so
                        // "token:t1" is logged as "token:***".
                        LogHelper.Info("医惠单点登录参数：" + Regex.Replace(argsText, "token:[^&,]*", "token:***"));
                        try
                        {
                            if (SystemUtil.GetSystemParameter("XT_DJDLWSURL", "N") == "N")
                            {
                                thread.Abort();
                                MessageBox.Show("单点登录服务参数没有配置参数名称为：XT_DJDLWSURL。", "系统单点登录");
                                return false;
                            }
                            string url = SystemUtil.GetSystemParameter("XT_DJDLWSURL");


                            // args[0] has the form "appId:X&token:Y". Splitting on & and then on :
                            // takes the part after the first colon, giving appKey "X" and token
                            // "Y". A missing part throws into the local catch, which logs and
                            // rethrows.
                            string[] userinfo = args[0].Split('&');
                            string appKey = userinfo[0].Split(':')[1];
                            string token = userinfo[1].Split(':')[1];

                            Hashtable ht = new Hashtable();
                            ht.Add("appId", appKey);
                            ht.Add("token", token);

                            // Posts to the configured base URL plus "userByPortal". Status "0"
                            // means success, and staffCode becomes the card number.
                            string strPost = Medical.CA.Utils.PostJson(url + "userByPortal",null, ht);

                            LogHelper.Info("医惠单点登录成功，医惠返回值：" + strPost);
                            YH_ReturnJson returnJson = JsonConvert.DeserializeObject<YH_ReturnJson>(strPost);
                            //status 响应状态  0 成功 1失败

                            if (returnJson.status == "0")
                            {
                                result = "true";
                                userId = returnJson.staffCode;
                                LogHelper.Info("医惠单点登录成功，appId:" + appKey + " url:" + url + "userByPortal" + " 医惠返回员工号：" + returnJson.staffCode);
                            }
                            else
                            {
                                
                                msg = returnJson.message;
                                result = "false";
                                LogHelper.Info("appId:" + appKey + " url:" + url + "userByPortal" + " 医惠返回状态：" + returnJson.status+ " 医惠返回消息："+ returnJson.message);
                                LogHelper.Info("医惠单点登录失败，医惠返回信息：" + msg);
                            }
                        }
                        catch (Exception ex)
                        {
                            thread.Abort();
                            LogHelper.Info("医惠单点登录异常，异常信息" + ex.Message);
                            throw;
                        }
                    }
                    else
                    {
                        // Default scheme: args[0] is "cId,sId", so "c1,s1" gives cId "c1" and sId
                        // "s1", and the service receives sId first. success is compared with the
                        // exact text "true".
                        string resultStr = "";
                        AuthorityServerService service = new AuthorityServerService();
                        if (SystemUtil.GetSystemParameter("XT_DJDLWSURL", "N") == "N")
                        {
                            thread.Abort();
                            MessageBox.Show("单点登录服务参数没有配置参数名称为：XT_DJDLWSURL。", "系统单点登录");
                            return false;
                        }
                        service.Url = SystemUtil.GetSystemParameter("XT_DJDLWSURL");
                        try
                        {
                            string[] sessionParts = args[0].Split(',');
                            string sId = sessionParts[1];
                            string cId = sessionParts[0];
                            resultStr = service.loginBySession(sId, cId);
                            ReturnJson returnJson = JsonConvert.DeserializeObject<ReturnJson>(resultStr);
                            result = returnJson.success;
                            userId = returnJson.userID;
                        }
                        catch (Exception)
                        {
                            thread.Abort();
                            throw;
                        }
                    }

                    // Ends the loading form now that the remote call is done.
                    thread.Abort();

                    if (result == "true")
                    {
                        DoctorHandler _DoctorHandler = new DoctorHandler();
                        // userId holds the card number from the sign-on source, not the numeric
                        // user id.
                        DoctorEntity user = _DoctorHandler.GetDoctorByCardNumber(userId);
                        if (user == null || user.UserId == 0)
                        {
                            MessageBox.Show("此用户没有权限登录电子病历。", "系统单点登录");
                            return false;
                        }
                        var _RoleHandler = new RoleHandler();
                        var _DeptRightList = _RoleHandler.GetUserDeptRightList(user.UserId, MedicalSystemCode.SYS_RESIDENT);
                        if (!(_DeptRightList.Count > 0))
                        {
                            MessageBox.Show("此用户没有权限登录电子病历。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        if (_DeptRightList.Count > 0)
                        {
                            // The department dialog stays on top; Cancel ends the login with
                            // false.
                            FrmDeptSelect dlg = new FrmDeptSelect(userId, _DeptRightList);
                            dlg.TopMost = true;
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                // XT_YGZT00在线
                                _DoctorHandler.Login2(user.UserId, dlg.selectedDept.DeptId);
                                // The drug-check module starts only when CheckYZ.ini sets SFSYMKYZ
                                // to TRUE. ZS_PASSXTBB "0" and "4.0" pick the two supported
                                // modules, and other values start none.
                                if (IsYzCheckEnabled("SFSYMKYZ"))
                                {
                                    // 最新版 HmsPassNet
                                    if (SystemUtil.GetSystemParameter("ZS_PASSXTBB", "0") == "0")
                                        Common.PassHandler.PassMehod.InitPass();
                                    // 药渡移动
                                    else if (SystemUtil.GetSystemParameter("ZS_PASSXTBB", "0") == "4.0")
                                        Common.PassHandler.Pass4Mehod.InitPass();

                                }
                                return true;
                            }
                            else { return false; } // 取消登录


                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        thread.Abort();
                        MessageBox.Show("无效的参数", "系统单点登录");
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
                return false;
            }
        }

        private bool LoginCert()
        {
            // Certificate login. The dialog is expected to have set SystemUtil.LoginUser, whose
            // UserId is read here. On OK the chosen department becomes current and the login is
            // recorded; Cancel returns false.
            try
            {
                bool result = false;
                DoctorHandler _DoctorHandler = new DoctorHandler();
                // 1、显示登录界面
                FrmLoginByCer frmLoginByCer = new FrmLoginByCer();
                if (frmLoginByCer.ShowDialog() == DialogResult.OK)
                {
                    SystemUtil.CurrentDeptRight = frmLoginByCer.selectedDept;
                    _DoctorHandler.Login2(SystemUtil.LoginUser.UserId, frmLoginByCer.selectedDept.DeptId);
                    result = true;
                }

                return result;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        static bool IsIModuleMenuItemClick(Type plugIn)
        {
            // Same name-only interface match as IsIModuleLoadedHandler, here for the click handler
            // interface.
            Type[] types = plugIn.GetInterfaces();
            foreach (Type type in types)
            {
                if (type.Name == "IModuleMenuItemClickHandler")
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 菜单项目事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // The order of checks matters: text-based cases, the logout gate, fixed plugin ids,
            // URL plugins, a module click handler, and only then a plugin form. A form plugin
            // already open with the same MenuCode is reused. Otherwise it is created, tagged, made
            // an MDI child unless it opens as a dialog, and started through its InvokeMethod.
            try
            {
                System.Windows.Forms.ToolStripMenuItem menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
                PluginEntity _Plugin = (PluginEntity)menuItem.Tag;
                pl = _Plugin;
                // Calls QueryJybg1, declared above, with empty patient keys and does nothing else.
                if (menuItem.Text == "检验结果查询")
                {
                    QueryJybg1("", "", "");
                    return;
                }
                // Logout is refused while the current department has critical values from the last
                // day for in-hospital patients, either assigned to this user or not yet assigned.
                // With ZS_WJZDQKSXS Y the match uses the patient's current department, otherwise
                // KDKSBH.
                if (menuItem.Text == "系统注销")
                {
                    if (Medical.Common.Util.SystemUtil.LoginUser != null)
                    {
                        string wjzclSystemPar = SystemUtil.GetSystemParameter("ZS_ISUSEWJZCL");
                        if (wjzclSystemPar == "Y")//启用危急值处理
                        {

                            StringBuilder cmdText1 = new StringBuilder();
                            if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                                cmdText1.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a, zy_brxxb0 z  where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%'  and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and ((z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");
                            else
                                cmdText1.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a, zy_brxxb0 z  where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%'  and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and ((KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");

                            DataTable dt = OracleDataAccess.ExecuteDataSet(cmdText1.ToString()).Tables[0];
                            if (dt.Rows.Count > 0)
                            {
                                MessageBox.Show("有未处理的危急值数据", "提示");
                                return;
                            }
                        }
                    }
                }
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "N") == "9.0")
                {
                    if (menuItem.Text == "纸质病历复印登记")
                    {
                        // This changes the PluginEntity held in the menu item's Tag, so later
                        // clicks on the same item also use this class.
                        _Plugin.InvokeClass = "Medical.Resident.MedicalArchiveRecord.FrmRecordCopyRegisterOld";
                    }
                }
                //加载常用医嘱
                if (_Plugin.PluginId.Trim() == "V_FRONT_CX_0028")
                {
                    // Argument format is "userId,deptId"; user 1001 in department 35 gives
                    // "1001,35".
                    string cmdText = System.Convert.ToString(SystemUtil.LoginUser.UserId) + "," + System.Convert.ToString(SystemUtil.CurrentDeptRight.DeptId);
                    JcbbHandler handler = new JcbbHandler();
                    handler.ShowMyJCBB(cmdText);
                    return;
                }
                if (_Plugin.PluginId.Trim() == "V787")
                {
                    string cmdText = System.Convert.ToString(SystemUtil.LoginUser.UserId) + "," + System.Convert.ToString(SystemUtil.CurrentDeptRight.DeptId);
                    JcbbHandler handler = new JcbbHandler();
                    handler.ShowMyJCBBHS5(cmdText);
                    return;
                }
                //加载系统消息
                if (_Plugin.PluginId.Trim() == "V_FRONT_CX_0041")
                {
                    string ygbh = System.Convert.ToString(SystemUtil.LoginUser.UserId);
                    string deptId = System.Convert.ToString(SystemUtil.CurrentDeptRight.DeptId);
                    string xtdm = "V ";
                    JcbbHandler handler = new JcbbHandler();
                    // For that user this gives "1001,35,V "; the trailing space belongs to the
                    // system code.
                    handler.ShowMyXTXX(ygbh + "," + deptId + "," + xtdm);
                    return;
                }
                //打印检验报告
                if (_Plugin.PluginId.Trim() == "V_FRONT_ZLGL_0018")
                {
                    String LisPrintfPath = "";
                    String LisPrintfExeName = "";
                    string newLisPrintfPath = "";
                    string newLisPrintfExeName = "";

                    var filePath = System.Windows.Forms.Application.StartupPath + @"\LisExePath.ini";
                    if (OtherTool.ExistFile(filePath))
                    {
                        LisPrintfPath = OtherTool.ReadValueFromIniFile("LisPrintfExePath", "PrintfPath", filePath);
                        LisPrintfExeName = OtherTool.ReadValueFromIniFile("LisPrintfExePath", "PrintfExeName", filePath);

                        newLisPrintfPath = OtherTool.ReadValueFromIniFile("LisNewPrintfExePath", "NewPrintfPath", filePath);
                        newLisPrintfExeName = OtherTool.ReadValueFromIniFile("LisNewPrintfExePath", "NewPrintfExeName", filePath);
                    }
                    if (newLisPrintfPath != "" && newLisPrintfExeName != "")
                    {
                        string kbh = mainHadler.GetQBJkbh01(SystemUtil.CurrentDeptRight.DeptId);
                        string userAccount = SystemUtil.LoginUser.CardNumber;
                        string userName = SystemUtil.LoginUser.UserName;
                        System.Diagnostics.Process print = new System.Diagnostics.Process();
                        print.StartInfo.FileName = newLisPrintfPath + "\\" + newLisPrintfExeName;
                        print.StartInfo.WorkingDirectory = newLisPrintfPath;
                        string prinurl = OtherTool.ReadValueFromIniFile("LisNewPrintfExePath", "NewPrintfUrl", filePath);
                        // The fixed query text is sent as is after the configured NewPrintfUrl,
                        // with ward code, card number and user name filled in.
                        print.StartInfo.Arguments = string.Format(prinurl+"?HOSPITAL_ID=35A003&QUNIT_ID=U005_01&PATIENT_WARD={0}&LOGIN_ID={1}&USER_NAME={2}", kbh, userAccount, userName);
                        LogHelper.Info("新检验报告打印"+ print.StartInfo.Arguments);
                        print.Start();
                    }
                    else if (LisPrintfPath != "" && LisPrintfExeName != "")
                    {
                        string kbh = mainHadler.GetJkbh01(SystemUtil.CurrentDeptRight.DeptId);
                        string userAccount = SystemUtil.LoginUser.CardNumber;
                        System.Diagnostics.Process print = new System.Diagnostics.Process();
                        // The older program's path is relative to the startup folder, and its
                        // arguments are "card,wardCode,,3".
                        print.StartInfo.FileName = Application.StartupPath + LisPrintfPath + @"\" + LisPrintfExeName;
                        print.StartInfo.WorkingDirectory = Application.StartupPath + LisPrintfPath;
                        print.StartInfo.Arguments = userAccount + "," + kbh + ",,3";
                        print.Start();
                    }

                    return;
                }
                // Both ids open the help file set up by setHelpHtml.
                if (_Plugin.PluginId.Trim() == "V0902" || _Plugin.PluginId.Trim() == "V_FRONT_HELP_DoctorProblemHelp")
                {
                    System.Windows.Forms.Help.ShowHelp(this, helpProvider1.HelpNamespace);
                    return;
                }
                // Builds the page from the template in bz0000: "#" becomes "&", "_rh" the hospital
                // code, "_dn" the user name and "_di" the user id. So "a=_rh#b=_di" becomes
                // "a=H1&b=1001". Because "#" is replaced first, a template cannot carry a literal
                // "#".
                if (_Plugin.PluginId.Trim() == "V165")
                {
                    if (SystemUtil.GetSystemParameter("ZS_TRANSFERHOAPITALCXTJ", "N") == "Y")
                    {
                        DataTable dt = OracleDataAccess.ExecuteDataSet("select bz0000 from XT_XTCS00 where NAME00='ZS_TRANSFERHOAPITALCXTJ'").Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            string url = dt.Rows[0]["bz0000"].ToString();
                            url = url.Replace("#", "&");
                            url = url.Replace("_rh", SystemUtil.GetSystemParameter("ZS_FZHOSPITALCODE"));
                            url = url.Replace("_dn", SystemUtil.LoginUser.UserName);
                            url = url.Replace("_di", SystemUtil.LoginUser.UserId.ToString());
                            System.Diagnostics.Process.Start(url);
                        }
                    }
                    return;
                }
                // Same page without the user: "_dn" and "_di" are replaced with empty text.
                if (_Plugin.PluginId.Trim() == "V166")
                {
                    if (SystemUtil.GetSystemParameter("ZS_TRANSFERHOAPITALCXTJ", "N") == "Y")
                    {
                        DataTable dt = OracleDataAccess.ExecuteDataSet("select bz0000 from XT_XTCS00 where NAME00='ZS_TRANSFERHOAPITALCXTJ'").Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            string url = dt.Rows[0]["bz0000"].ToString();
                            url = url.Replace("#", "&");
                            url = url.Replace("_rh", SystemUtil.GetSystemParameter("ZS_FZHOSPITALCODE"));
                            url = url.Replace("_dn", "");
                            url = url.Replace("_di", "");
                            System.Diagnostics.Process.Start(url);
                        }
                    }
                    return;
                }

                //先尝试加载模块，如果是模块，就发送消息。如果模块不存在，就加载正常的程序
                try
                {
                    // URL plugins keep their address in InvokeClass; "N" or empty means no address
                    // has been set.
                    if (_Plugin.InvokeMethod == "URL") // URL
                    {
                        if (_Plugin.InvokeClass == "N" || string.IsNullOrEmpty(_Plugin.InvokeClass))
                        {
                            MessageBox.Show("当前地址未配置！");
                            return;
                        }

                        // The token is OtherTool.MD5Encrypt32 of a query string built from the
                        // user id, hospital id, the time stamp from ConvertDateTimeTo13Int and a
                        // fixed key part. The placeholders :userName, :hospitalCode, :TimeStamp
                        // and :token in the template are then replaced. When the template is
                        // empty, the address stays empty.
                        if ((_Plugin.Crcs00 ?? "").Contains("处方点评"))
                        {
                            #region 处方点评

                            var url = string.Empty;
                            var url2 = string.Empty;
                            string userHOSPITALCODE = SystemUtil.HospitalInfo.Id;
                            var timeStamp = string.Empty;
                            var token = string.Empty;
                            var tokenS = string.Empty;
                            var password = string.Empty;
                            var ygbh = SystemUtil.LoginUser.UserId.ToString();

                            timeStamp = DoctorHandler.ConvertDateTimeTo13Int(DateTime.Now).ToString();
                            url2 = _Plugin.InvokeClass;

                            if (!string.IsNullOrEmpty(url2))
                            {
                                tokenS = $"userName={ygbh}&hospitalCode={userHOSPITALCODE}&t={timeStamp}&secretKey=YOUR_SECRET_KEY";
                                token = OtherTool.MD5Encrypt32(tokenS);
                                url = url2.Replace(":userName", ygbh)
                                    .Replace(":hospitalCode", userHOSPITALCODE)
                                    .Replace(":TimeStamp", timeStamp)
                                    .Replace(":token", token);
                            }
                            var size = OtherTool.GetBrowserPath();
                            LogHelper.Error("处方点评请求链接:" + url);
                            OtherTool.OpenUrl(url, size);

                            #endregion

                            return;
                        }

                        #region 电子病历对接住院护理系统
                        // BSEMR plugins open a web page inside a browser child. An open window
                        // with the same title is brought forward. Otherwise a signed request is
                        // posted, and the "data" string in the JSON reply becomes the page
                        // address. Minimizing and then maximizing makes the child lay out at full
                        // size.
                        if (_Plugin.FileName == "BSEMR")
                        {
                            if (browserShow.Any(obj => obj.Text == menuItem.Text))
                            {
                                var brower = browserShow.Where(obj => obj.Text == menuItem.Text).FirstOrDefault();
                                brower.Activate();
                                brower.WindowState = FormWindowState.Minimized;
                                brower.WindowState = FormWindowState.Maximized;
                            }
                            else
                            {
                                string param = "AppId=his&DeptCode=" + SystemUtil.CurrentDeptRight.DeptId.ToString() + "&Page=" + _Plugin.Paras +
                                    "&UserId=" + SystemUtil.LoginUser.UserId.ToString() + "&Param=" + "&Key=his";
                                // The sign is computed over the parameter text, including its
                                // fixed Key part, and is sent in SsoRequest with the same values.
                                var sign = OtherTool.MD5Encrypt32(param);
                                var msg = new SsoRequest<string, int, string, int, string, string>("his", SystemUtil.CurrentDeptRight.DeptId, _Plugin.Paras, SystemUtil.LoginUser.UserId, "", sign);
                                string jsonMes = JsonConvert.SerializeObject(msg) ?? "";
                                var responseText = Medical.Common.Handler.CommonHandler.CommonPost(_Plugin.InvokeClass, "application/json", jsonMes);
                                JToken data = null;
                              
                                JObject res = JObject.Parse(responseText);
                                res.TryGetValue("data", out data);
                                // A reply without "data" ends the click without a message.
                                if (data == null) return;
                                string url = data.Value<string>();

                                EMRClientBrowser.FrmBrowser frm = new EMRClientBrowser.FrmBrowser();
                                frm.MdiParent = this;
                                frm.BrowserLoad(url);
                                frm.Text = menuItem.Text;
                                frm.Show();
                                frm.WindowState = FormWindowState.Minimized;
                                frm.WindowState = FormWindowState.Maximized;
                                browserShow.Add(frm);
                                // The dispose hook refreshes the window menu when the browser
                                // child closes.
                                frm.Disposed += new EventHandler(FrmMain_ChildDisposed);
                            }
                        }
                        else
                        {
                            // Other URL plugins are passed to the shell, which opens the address
                            // with its default handler.
                            Process.Start(_Plugin.InvokeClass);
                        }
                        return;

                        #endregion
                    }

                    // A plugin class that implements the module click interface handles the click
                    // itself. Any exception in this block is ignored, and control falls through to
                    // the form path, which reports a missing file.
                    Assembly asm = Assembly.LoadFile(pluginPath + _Plugin.FileName);
                    Type t = asm.GetType(_Plugin.InvokeClass, true, true);

                    if (IsIModuleMenuItemClick(t))
                    {
                        ModuleLib.IModuleMenuItemClickHandler plugIn = (IModuleMenuItemClickHandler)asm.CreateInstance(t.FullName);
                        plugIn.MenuItemClick(sender, e);
                        return;
                    }
                }
                catch (System.Exception)
                {

                }
                if (!File.Exists(pluginPath + _Plugin.FileName))
                {
                    MessageBox.Show("无此功能！", "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Assembly assembly = Assembly.LoadFile(pluginPath + _Plugin.FileName);
                Type type = assembly.GetType(_Plugin.InvokeClass, true, true);
                Form[] childs = this.MdiChildren;
                Form exist = null;
                // With no children open, the template id list is reset.
                if (childs.Length == 0)
                { // 如果主页面无任何子页面，说明需要重置插件集合
                    menuItemIds.Clear();
                }

                // Captured before the new form appears, for the title comparison after it is
                // shown.
                Form tpForm = this.ActiveMdiChild;
                 
                // Finds an open child with the same MenuCode. Every other maximized child is
                // minimized unless the new plugin opens as a dialog. Reading Tag as PluginEntity
                // relies on children having been opened through this method.
                for (int i = 0; i < childs.Length; i++)
                {
                    if (childs[i].Tag != null && ((PluginEntity)childs[i].Tag).MenuCode == _Plugin.MenuCode)
                    {
                        exist = childs[i];
                        continue;
                    }
                    else
                    {
                        if (childs[i].WindowState.ToString() == "Maximized" && _Plugin.InvokeMethod != "ShowDialog")
                            childs[i].WindowState = FormWindowState.Minimized;
                    }
                }
                // Selects the id set: the platform ids in the first switch, V068, V069 and V070 in
                // the second. Both pass "0", "1" or "2" to the template form's constructor for
                // personal, department and hospital templates.
                var _daswitch = SystemUtil.GetSystemParameter("ZS_PTJHGNHBHQCD");
                if (exist == null)
                {
                    object frm;
                    if (_daswitch != null && _daswitch == "Y")
                    {
                        switch (_Plugin.PluginId.Trim())
                        {
                            case "V_FRONT_MBZD_0008":
                                //个人医嘱模板维护
                                frm = assembly.CreateInstance(_Plugin.InvokeClass, false, BindingFlags.CreateInstance, null, new string[] { "0" }, null, null);
                                InsertMenuItemIds(_Plugin);
                                break;
                            case "V_FRONT_MBZD_0009":
                                //科室医嘱模板维护
                                frm = assembly.CreateInstance(_Plugin.InvokeClass, false, BindingFlags.CreateInstance, null, new string[] { "1" }, null, null);
                                InsertMenuItemIds(_Plugin);
                                break;
                            case "V_FRONT_MBZD_0010":
                                //全院医嘱模板维护
                                frm = assembly.CreateInstance(_Plugin.InvokeClass, false, BindingFlags.CreateInstance, null, new string[] { "2" }, null, null);
                                InsertMenuItemIds(_Plugin);
                                break;
                            default:
                                frm = assembly.CreateInstance(_Plugin.InvokeClass, true);
                                break;
                        }
                    }
                    else
                    {
                        switch (_Plugin.PluginId.Trim())
                        {
                            case "V068":
                                //个人医嘱模板维护
                                frm = assembly.CreateInstance(_Plugin.InvokeClass, false, BindingFlags.CreateInstance, null, new string[] { "0" }, null, null);
                                InsertMenuItemIds(_Plugin);
                                break;
                            case "V069":
                                //科室医嘱模板维护
                                frm = assembly.CreateInstance(_Plugin.InvokeClass, false, BindingFlags.CreateInstance, null, new string[] { "1" }, null, null);
                                InsertMenuItemIds(_Plugin);
                                break;
                            case "V070":
                                //全院医嘱模板维护
                                frm = assembly.CreateInstance(_Plugin.InvokeClass, false, BindingFlags.CreateInstance, null, new string[] { "2" }, null, null);
                                InsertMenuItemIds(_Plugin);
                                break;
                            default:
                                if (_Plugin.Crcs00 == null || _Plugin.Crcs00 == "")
                                {
                                    frm = assembly.CreateInstance(_Plugin.InvokeClass, true);
                                }
                                else
                                {
                                    // A non-empty Crcs00 is passed as the single string
                                    // constructor argument, and the plugin id is recorded.
                                    frm = assembly.CreateInstance(_Plugin.InvokeClass, false, BindingFlags.CreateInstance, null, new string[] { _Plugin.Crcs00 }, null, null);
                                    InsertMenuItemIds(_Plugin);
                                }
                                break;
                        }
                    }

                    ((Form)frm).Tag = _Plugin;
                    ((Form)frm).Disposed += new System.EventHandler(FrmMain_ChildDisposed);
                    MethodInfo method = null;
                    // Forms opened with ShowDialog are not made MDI children, because WinForms
                    // does not show an MDI child as a modal dialog.
                    if (_Plugin.InvokeMethod != "ShowDialog")
                    {
                        ((Form)frm).MdiParent = this;
                    }
                    // An empty Paras selects a parameterless method. Otherwise the method must
                    // take a single string, which receives Paras.
                    if (_Plugin.Paras == null || _Plugin.Paras == "")
                        method = type.GetMethod(_Plugin.InvokeMethod, new Type[] { });
                    else
                        method = type.GetMethod(_Plugin.InvokeMethod, new Type[] { typeof(string) });

                    if (method == null)
                    {
                        MessageBox.Show("模块启动方法错误！", "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Gives the inpatient form a callback that opens pages through LoadBrowser.
                    if (_Plugin.FileName.ToString() == "Inpatient.dll")
                    {
                        Inpatient.FrmMain frmMain = (Inpatient.FrmMain)frm;
                        frmMain.EMRClientBrowser = new EMRClientBrowserShowDialog(LoadBrowser);
                    }
                    // The department switch plugin and the logout module are not started. Instead
                    // every child is closed, with browser children marked to close, the popups and
                    // message state are reset, and Load runs again for a new login.
                    if (_Plugin.PluginId.Trim() == "V634" || _Plugin.FileName.ToString() == "SystemLogOut.dll")//切换科室
                    {

                        foreach (Form item in this.MdiChildren)
                        {
                            if (item is EMRClientBrowser.FrmBrowser) {
                                EMRClientBrowser.FrmBrowser borwser = item as EMRClientBrowser.FrmBrowser;
                                borwser.close = true;
                            }
                            item.Close();
                        }
                        if (ms != null)
                        {
                            ms.Close();
                            this.arr.Clear();
                            this.NoticeIds = "";
                            this.count = 0;
                            this.MessageTime.Stop();
                        }
                        if (this.PreReviewMessage != null)
                        {
                            this.PreReviewMessage.Close();
                            this.NoticeIds = "";
                            this.MessageTime.Stop();
                        }
                        this.Text = "住院电子病历 ";
                        startupdate = false;
                        allMenuList.Clear();
                        FrmMain_Load(null, null); // 启动登录界面
                        return;
                    }
                    if (_Plugin.Paras == null || _Plugin.Paras == "")
                        method.Invoke(frm, null);
                    else
                        method.Invoke(frm, new object[] { _Plugin.Paras });
                    // The child that was active before is minimized when its title differs from
                    // the new form's, and the new form is maximized.
                    if (_Plugin.InvokeMethod != "ShowDialog")
                    {
                        if (tpForm != null && tpForm.Text != ((Form)frm).Text)
                        {
                            ActiveMdiChild.WindowState = FormWindowState.Minimized;
                        }
                        ((Form)frm).WindowState = FormWindowState.Maximized;
                    }
                    // Rebuilds the window menu so the new child appears with its check mark.
                    GenerateMenuWindow();
                }
                else
                {
                    // Reuse path: brings the open form forward instead of creating a second one.
                    exist.Activate();
                    exist.WindowState = FormWindowState.Maximized;
                    GenerateMenuWindow();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }

        public static bool IsUrl(string str)
        {
            try
            {
                // Matches an http or https scheme, a dotted host and an optional path against the
                // lower-cased input. Text that fails but starts with "www" still counts; an ftp
                // address gives false. A null input throws in ToLower, and the catch returns
                // false.
                string pattern = @"^http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$";
                bool result = Regex.IsMatch(str.ToLower(), pattern);
                if (!result)
                {
                    if (str.ToLower().StartsWith("www"))
                    {
                        result = true;
                    }
                }
                return result;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 根据菜单文本获取菜单插件ID
        /// </summary>
        /// <returns></returns>
        private string GetPluginIdByText(string text)
        {
            // Maps the three template titles to V068, V069 and V070; any other text gives "".
            string pluginId = "";
            switch (text)
            {
                case "个人医嘱模板维护":
                    pluginId = "V068";
                    break;
                case "科室医嘱模板维护":
                    pluginId = "V069";
                    break;
                case "全院医嘱模板维护":
                    pluginId = "V070";
                    break;
            }
            return pluginId;
        }

        /// <summary>
        /// 将用过的模板菜单对应的插件Id存入集合
        /// </summary>
        private void InsertMenuItemIds(PluginEntity plugin)
        {
            // Keeps ids trimmed and unique.
            if (!menuItemIds.Contains(plugin.PluginId.Trim()))
            {
                menuItemIds.Add(plugin.PluginId.Trim());
            }
        }



        /// <summary>
        /// 生成系统主菜单
        /// </summary>
        private void GenerateSystemMenu(MenuItemEntity menuItemEntity)
        {
            // Builds at most three levels. Top-level leaves are left out, since only branch
            // entries are added to mainMenu. Second-level leaves get the click handler, and the
            // children of a second-level branch are all treated as clickable leaves without
            // looking deeper.
            if (menuItemEntity == null) return;

            List<MenuItemEntity> listLevel1 = menuItemEntity.SubItemList;
            if (listLevel1 == null) return;

            // Clearing also removes the window menu until Load adds it back.
            mainMenu.Items.Clear();

            foreach (MenuItemEntity mLevel1 in listLevel1)
            {
                ToolStripMenuItem menuItemLevel1 = new System.Windows.Forms.ToolStripMenuItem();
                menuItemLevel1.Text = mLevel1.ItemName;
                if (!mLevel1.IsLeaf)
                {
                    List<MenuItemEntity> listLevel2 = mLevel1.SubItemList;
                    foreach (MenuItemEntity mLevel2 in listLevel2)
                    {
                        ToolStripMenuItem menuItemLevel2 = new System.Windows.Forms.ToolStripMenuItem();
                        menuItemLevel2.Text = mLevel2.ItemName;
                        if (mLevel2.IsLeaf)
                        {
                            menuItemLevel2.Tag = mLevel2.PlugIn;
                            menuItemLevel2.Click += new System.EventHandler(this.menuItem_Click);
                        }
                        else
                        {
                            List<MenuItemEntity> listLevel3 = mLevel2.SubItemList;
                            foreach (MenuItemEntity mLevel3 in listLevel3)
                            {
                                ToolStripMenuItem menuItemLevel3 = new System.Windows.Forms.ToolStripMenuItem();
                                menuItemLevel3.Text = mLevel3.ItemName;
                                menuItemLevel3.Tag = mLevel3.PlugIn;
                                menuItemLevel3.Click += new System.EventHandler(this.menuItem_Click);
                                menuItemLevel2.DropDownItems.Add(menuItemLevel3);
                            }
                        }
                        menuItemLevel1.DropDownItems.Add(menuItemLevel2);
                    }
                    mainMenu.Items.Add(menuItemLevel1);
                }
            }
        }




        static bool IsIModuleDisposedHandler(Type plugIn)
        {
            // Same name-only interface match, here for the disposed handler interface.
            Type[] types = plugIn.GetInterfaces();
            foreach (Type type in types)
            {
                if (type.Name == "IModuleDisposedHandler")
                {
                    return true;
                }
            }

            return false;
        }
        private void ModuleDisposedHandler()
        {
            // Unlike the loaded-handler scan, this runs on the UI thread before the process exits,
            // so each handler's Invoke runs at once.
            List<string> txtInfoList = GetAllFilesInDirectory(pluginPath);

            // Every file is loaded again, and a failure in one file only skips that file.
            foreach (var txtInfo in txtInfoList)
            {
                try
                {
                    if (txtInfo.Contains("Microsoft.DirectX.DirectSound.dll"))
                    {
                        continue;
                    }
                    if (txtInfo.Contains("Multimedia.dll"))
                    {
                        continue;
                    }

                    Assembly assembly = Assembly.LoadFile(txtInfo);

                    Type[] types = assembly.GetTypes();
                    //遍历程序集中的所有类型
                    foreach (Type type in types)
                    {
                        if (IsIModuleDisposedHandler(type))
                        {

                            ModuleLib.IModuleDisposedHandler plugIn = (IModuleDisposedHandler)assembly.CreateInstance(type.FullName);
                            this.Invoke(new MethodInvoker(() =>
                            {
                                plugIn.ModuleDisposed();
                            }));
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
        }


        private void FrmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Shutdown order: browser runtime, logout record, drug-check module, plugin disposed
            // handlers, exit time, optional browser SDK, then Environment.Exit(0), which ends the
            // process at once with code 0.
            try
            {
                EMRClientBrowser.CefSharpMethod.CefSharpCefShutdown();
                SystemUtil.LogLogout(loginId, "");

                if (IsYzCheckEnabled("SFSYMKYZ"))
                {
                    // 最新 HmsPassNet
                    if (SystemUtil.GetSystemParameter("ZS_PASSXTBB", "0") == "0")
                        Medical.Common.PassHandler.PassMehod.passquit();
                    // 药渡移动		
                    else if (SystemUtil.GetSystemParameter("ZS_PASSXTBB", "0") == "4.0")
                        Common.PassHandler.Pass4Mehod.MDC_Quit();
                }
                ModuleDisposedHandler();
                this.RecordExit();
                // The SDK shutdown runs only when its folder exists under the startup folder.
                if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\" + "Jallalia.Browser"))
                    Medical.Common.JallaliaBrowserSDK.BrowserShutdown(true);
                Application.ExitThread();
                Environment.Exit(0);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }


        }
        private void RecordExit()
        {
            try
            {
                // Uses the current Oracle session id to find this session's login row for system
                // "V " and this user. It stamps the exit date as yyyymmdd and the time as
                // HH24:MI:SS. With no session row, process stays empty.
                if (SystemUtil.LoginUser != null)
                {
                    string strcmd = " Select userenv('SESSIONID') PROCESS from dual where rownum=1  ";
                    DataSet dsProcess = OracleDataAccess.ExecuteDataSet(strcmd);
                    string process = "";
                    if (dsProcess.Tables[0].Rows.Count > 0)
                    {
                        process = dsProcess.Tables[0].Rows[0][0].ToString();
                    }
                    string updatesql = " update XT_XTRZ00 set TCRQ00=to_char(sysdate,'yyyymmdd'),TCSJ00=to_char(sysdate,'HH24:MI:SS') where  XTDM00='V ' and trim(JCID00)='" + process + "'" + " and YGBH00='" + SystemUtil.LoginUser.UserId.ToString() + "'";

                    OracleDataAccess.ExecuteNoneQuery(updatesql);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");

            }
        }

        #region

        /// <summary>
        /// Windows API that reads an ini value into the buffer, returning def when the key is
        /// missing.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 判断是否审方
        /// </summary>
        /// <param name="nodename">节点名称</param>
        /// <returns></returns>
        public bool IsYzCheckEnabled(string nodename)
        {
            // True only when the key in section YZCHECK of CheckYZ.ini is exactly "TRUE". "true",
            // a missing key or a missing file all give false.
            bool b = false;
            string value = ReadValue1("YZCHECK", nodename, "CheckYZ.ini");
            if (value == "TRUE")
                b = true;
            return b;
        }

        /// <summary>
        /// 读取该节点的对应值
        /// </summary>
        /// <param name="section">节点1</param>
        /// <param name="key">节点2</param>
        /// <returns>对应值</returns>
        public string ReadValue1(string section, string key, string ininame)
        {
            // The ini file is looked up in the startup folder. Values longer than the
            // 255-character buffer come back cut short, and a missing key gives "".
            string filePath = Application.StartupPath + "\\" + ininame;
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, filePath);
            return temp.ToString();
        }
        #endregion

        private void timer1_Tick(object sender, System.EventArgs e)
        {

            // Shows the current time in the status strip, which the designer leaves hidden.
            statusTime.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ";
        }
        private void FrmMain_ChildDisposed(object sender, System.EventArgs e)
        {
            // Rebuilds the template id list from the titles of open children instead of removing
            // one id, so only the three template titles are restored. It then refreshes the window
            // menu and shows any error.
            menuItemIds.Clear();
            Form[] childs = this.MdiChildren;
            for (int i = 0; i < childs.Length; i++)
            {
                switch (childs[i].Text)
                {
                    case "个人医嘱模板维护":
                        menuItemIds.Add("V068");
                        break;
                    case "科室医嘱模板维护":
                        menuItemIds.Add("V069");
                        break;
                    case "全院医嘱模板维护":
                        menuItemIds.Add("V070");
                        break;
                }
            }
            try
            {
                GenerateMenuWindow();//菜单窗口
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }

        public void GenerateMenuWindow()
        {

            // The item is created once, and its entries are rebuilt on every call. With children
            // open, a close-all entry and a separator come first, then one numbered entry per
            // child, such as "2. Title". Each entry's Name is the form's full type name plus its
            // title, which menuItemWindow_Click uses to find the form.
            if (menuWindow == null)
            {
                menuWindow = new ToolStripMenuItem("【窗口】");
            }
            else
            {
                menuWindow.DropDownItems.Clear();//未关闭的窗口
            }


            Form[] childs = this.MdiChildren;
            if (childs.Length > 0)
            {
                ToolStripMenuItem tsmiAll = new ToolStripMenuItem("关闭所有窗口");
                tsmiAll.Name = "CloseAll";
                tsmiAll.Click += new System.EventHandler(this.menuItemWindow_Click);
                menuWindow.DropDownItems.Add(tsmiAll);
                ToolStripSeparator sp = new ToolStripSeparator();
                menuWindow.DropDownItems.Add(sp);

            }
            for (int i = 0; i < childs.Length; i++)
            {
                Form form = childs[i];
                ToolStripMenuItem menuItemLevel1 = new ToolStripMenuItem(Convert.ToString(i + 1) + ". " + form.Text);
                menuItemLevel1.Name = form.GetType().FullName + form.Text;
                // When the active child is a TemplateManage form, entries get the check mark by
                // title alone; otherwise type name and title must both match.
                if (this.ActiveMdiChild != null && ActiveMdiChild.GetType().Name == "TemplateManage")
                {
                    if (ActiveMdiChild.Text == form.Text)
                    {
                        menuItemLevel1.Image = Properties.Resources.success;
                    }
                }
                else
                {
                    if (this.ActiveMdiChild != null &&
                        (this.ActiveMdiChild.GetType().FullName + this.ActiveMdiChild.Text) == form.GetType().FullName + form.Text)
                    {
                        menuItemLevel1.Image = Properties.Resources.success;
                    }
                }

                menuItemLevel1.Click += new System.EventHandler(this.menuItemWindow_Click);
                menuWindow.DropDownItems.Add(menuItemLevel1);
            }



        }

        private void menuItemWindow_Click(object sender, System.EventArgs e)
        {
            try
            {
                // CloseAll closes every child. Any other entry minimizes all children, then
                // activates and maximizes the match. Forms named TemplateManage are matched by the
                // title after the first '.', so "2. Title" gives "Title"; other forms by type name
                // plus title.
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Name == "CloseAll")
                {
                    foreach (Form item in this.MdiChildren)
                    {
                        item.Close();
                    }
                }
                else
                {
                    foreach (Form form in this.MdiChildren)
                    {
                        form.WindowState = FormWindowState.Minimized;
                    }
                    foreach (Form form in this.MdiChildren)
                    {
                        if (form.Name == "TemplateManage")
                        {
                            // Split('.')[1] takes the text between the first and second dot, so a
                            // title containing a dot is compared only up to that dot.
                            if (form.Text == menu.Text.Split('.')[1].Trim())
                            {
                                form.Activate();
                                form.WindowState = FormWindowState.Maximized;
                            }
                        }
                        else
                        {
                            if (form.GetType().FullName + form.Text == menu.Name)
                            {
                                form.Activate();
                                form.WindowState = FormWindowState.Maximized;
                            }
                        }

                    }

                    GenerateMenuWindow();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "住院电子病历", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }

        private void FrmMain_MdiChildActivate(object sender, System.EventArgs e)
        {
            // Rebuilds the window menu for the new active child and rewrites the title with the
            // same rules as Load. A change of sub-doctor or department therefore shows at the next
            // activation.
            GenerateMenuWindow();
            string userCodeText = string.IsNullOrEmpty(Medical.Common.Util.SystemUtil.LoginUser.Ybygdm) ? string.Empty : string.Format("({0})", Medical.Common.Util.SystemUtil.LoginUser.Ybygdm);
            string hospitalCodeText = string.IsNullOrEmpty(Medical.Common.Util.SystemUtil.HospitalInfo.Gjbzbm) ? string.Empty : string.Format("({0})", Medical.Common.Util.SystemUtil.HospitalInfo.Gjbzbm);
            if (SystemUtil.loginUserType != "0")
                this.Text = "操作者：" + SystemUtil.LoginUser.UserName + userCodeText + "-" + SystemUtil.SubDoctorName + this.systemName + "  " + SystemUtil.HospitalInfo.FullName + hospitalCodeText + "  科室：" + SystemUtil.CurrentDeptRight.DeptName;
            else this.Text = "操作者：" + SystemUtil.LoginUser.UserName + userCodeText + " " + this.systemName + "  " + SystemUtil.HospitalInfo.FullName+hospitalCodeText + "  科室：" + SystemUtil.CurrentDeptRight.DeptName;
        }


        private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // In the new login mode with a user signed in, closing acts as logout: children and
            // popups close, Load runs again, and the close is cancelled.
            if (SystemUtil.GetSystemParameter("ZS_DZBLSFSYXDLFS") != null && !string.IsNullOrEmpty(SystemUtil.GetSystemParameter("ZS_DZBLSFSYXDLFS").Trim()) && SystemUtil.GetSystemParameter("ZS_DZBLSFSYXDLFS").ToUpper().Trim() == "Y" && SystemUtil.LoginUser != null)
            {
                foreach (Form item in this.MdiChildren)
                {
                    item.Close();
                }
                if (ms != null)
                {
                    ms.Close();
                    this.arr.Clear();
                    this.NoticeIds = "";
                    this.count = 0;
                    this.MessageTime.Stop();
                }
                if (this.PreReviewMessage != null)
                {
                    this.PreReviewMessage.Close();
                    this.NoticeIds = "";
                    this.MessageTime.Stop();
                }
                this.Text = "住院电子病历 ";
                startupdate = false;
                allMenuList.Clear();
                FrmMain_Load(null, null);
                e.Cancel = true;
            }
            else
            {
                // Otherwise, with critical-value handling on, rows assigned to this user block
                // closing. If there are none, unassigned rows only ask for confirmation, and No
                // cancels.
                string wjzclSystemPar = SystemUtil.GetSystemParameter("ZS_ISUSEWJZCL");
                if (wjzclSystemPar == "Y" && SystemUtil.CurrentDeptRight != null && SystemUtil.LoginUser != null)//启用危急值处理
                {
                    StringBuilder cmdText1 = new StringBuilder();
                    if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                        cmdText1.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a ,zy_brxxb0 z where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%'  and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and (z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")");
                    else
                        cmdText1.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a ,zy_brxxb0 z where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%'  and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")");

                    DataTable dt = OracleDataAccess.ExecuteDataSet(cmdText1.ToString()).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("有未处理的危急值数据", "提示");
                        e.Cancel = true;
                    }
                    else
                    {
                        StringBuilder cmdText = new StringBuilder();
                        if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                            cmdText.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a ,zy_brxxb0 z where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%' and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and (Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null)");
                        else
                            cmdText.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a ,zy_brxxb0 z where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%' and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null)");

                        var dt1 = OracleDataAccess.ExecuteDataSet(cmdText.ToString()).Tables[0];
                        if (dt1.Rows.Count > 0)
                        {
                            if (MessageBox.Show("有未处理的危急值数据,是否要退出系统？", "电子病历系统", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                // A cancel from the checks above skips the exit prompt.
                if (e.Cancel)
                    return;
                if (SystemUtil.LoginUser != null)
                {
                    if (MessageBox.Show("是否要退出系统？", "电子病历系统", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // WNJK sessions also report sign-out using the command-line arguments, the
                        // MAC and the IP; a failure reply is only shown.
                        if (dddlcj == "WNJK")
                        {
                            WnjkdddlResponse response = WnjkdddlHandler.ColseSystem(args[1], args[2], SystemUtil.LoginUser.CardNumber, SystemUtil.getMac(), SystemUtil.getIp(), args[4]);
                            if (response.retcode == "AE")
                            {
                                MessageBox.Show(response.msg, "系统单点登录");
                            }
                        }
                    }
                }
                else
                {
                    // With no user signed in, the application loop ends without asking.
                    System.Windows.Forms.Application.Exit();
                }
            }
        }


        /// <summary>
        /// 定时查询消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageTime_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // Each tick merges ids seen in the popup into arr and NoticeIds, fetches messages
                // for the department and user, and updates the count baseline. It drops repeated
                // type N messages, then reopens or refreshes the popup; pending prescription
                // reviews get their own popup. An exception stops the timer until a later Load
                // starts it again.
                MenuHandler _handler = new MenuHandler();

                if (this.ms != null)
                {
                    if (this.ms.NoticeIds != null && this.ms.NoticeIds.Length > 0)
                    {
                        // 添加已查看的消息，以便不断更新消息列表
                        for (int i = 0; i < this.ms.NoticeIds.Split(',').Length; i++)
                        {
                            if (this.ms.NoticeIds.Split(',')[i] != "")
                            {
                                if (!arr.Contains(this.ms.NoticeIds.Split(',')[i]))
                                {
                                    arr.Add(this.ms.NoticeIds.Split(',')[i]);
                                    if (arr.Count > 0)
                                    {
                                        NoticeIds = ""; // 清空
                                        for (int ii = 0; ii < arr.Count; ii++)
                                        {
                                            NoticeIds += arr[ii].ToString() + ",";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                DataTable dt = _handler.GetMessage(SystemUtil.CurrentDeptRight.DeptId.ToString(), SystemUtil.LoginUser.UserId, NoticeIds);
                if (TimeCount == 0)
                {
                    OldMessageCount = dt.Rows.Count;
                }
                else
                {
                    NewMessageCount = dt.Rows.Count;
                }
                TimeCount++;
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "N") != "9.0")
                {
                    // Walks backwards so RemoveAt does not shift rows that are still to be
                    // checked.
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dt.Rows[i]["XXGLLX"].ToString() == "N")
                        {
                            if (ReadZgXx.Contains(dt.Rows[i]["XH0000"].ToString()))
                            {
                                dt.Rows.RemoveAt(i);
                            } 
                            else
                            {
                                ReadZgXx.Add(dt.Rows[i]["XH0000"].ToString());
                            }
                        }
                    }
                    // Commits the removals so the table has only the rows left.
                    dt.AcceptChanges();
                }

                if (dt != null && dt.Rows.Count > 0 && (SystemUtil.GetSystemParameter("ZS_SFXTZMXXSSTX") == null || SystemUtil.GetSystemParameter("ZS_SFXTZMXXSSTX") == "Y"))
                {
                    // A grown message count closes the current popup, so the next step opens a new
                    // one with the larger list.
                    if (ms != null && NewMessageCount > OldMessageCount)
                    {
                        this.count = 0;
                        this.ms.Close();
                        this.ms = null;
                        TimeCount = 0;
                    }
                    // Stored for ShowMessageType. The double-click handler is then called with
                    // synthetic arguments to open the popup through the usual count gate.
                    Messagedt = dt;
                    //有消息
                    this.notifyIcon1_MouseDoubleClick(notifyIcon1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                }
                else
                {
                    //当没有消息时，为保证消息消失条件不变，将NoticeIds设置
                    if (ms != null)
                    {
                        // With no messages, the popup's id list is cleared, so the next merge adds
                        // nothing stale.
                        ms.NoticeIds = "";
                    }
                }

                DataTable dtPreReview = _handler.getMessageCFDP(SystemUtil.LoginUser.UserId); // 取配伍10分钟未处理的处方
                if (dtPreReview != null && dtPreReview.Rows.Count > 0)
                {
                    // Created once at the bottom-right of the working area. Later ticks only
                    // refresh it until its close event clears the field.
                    if (this.PreReviewMessage == null)
                    {
                        this.PreReviewMessage = new ShowMessage();
                        Rectangle rect = Screen.GetWorkingArea(this);
                        PreReviewMessage.Location = new Point(rect.Right - PreReviewMessage.Width,
                                                               rect.Bottom - PreReviewMessage.Height);
                        PreReviewMessage.AlertAnimation = eAlertAnimation.BottomToTop;
                        PreReviewMessage.TopMost = true;
                        PreReviewMessage.CloseMsg += new System.EventHandler(this.PreReviewMessage_CloseMsg);
                        PreReviewMessage.Show(false);

                    }
                    PreReviewMessage.GetMesageByCFDP(SystemUtil.LoginUser.UserId);
                }
            }
            catch (System.Exception ex)
            {
                MessageTime.Stop();
                MessageBox.Show(ex.Message);
                SystemUtil.LogError(ex, "");
            }
        }

        /// <summary>
        /// 闪烁控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeGif_Tick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 查看消息点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // With count 0 the popup opens and count becomes 1. After that it opens only when the
            // current popup's Return is "true", which needs ms to be set once count is non-zero.
            if (this.count == 0)
            {
                //记住第一次
                this.count++;
                ShowMessageType();//自动弹出
            }
            else
            {
                if (this.ms.Return == "true")
                {
                    ShowMessageType();//手动弹出
                }
            }

        }
        private void ShowMessageType()
        {
            try
            {
                // A new popup replaces ms each time, placed at the bottom-right corner of the
                // screen's working area. A Return of "true" resets count, so the next call opens
                // again. Errors are ignored.
                ms = new ShowMessage(NoticeIds, Messagedt);
                Rectangle rect = Screen.GetWorkingArea(this);
                if (!ms.IsDisposed)
                {
                    ms.Location = new Point(rect.Right - ms.Width,
                                                           rect.Bottom - ms.Height);
                    ms.AlertAnimation = eAlertAnimation.BottomToTop;
                    ms.TopMost = true;
                    ms.Show(false);
                    if (ms.Return == "true")
                    {
                        this.count = 0;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 设置定时器时间
        /// </summary>
        private void SetTime()
        {
            // Reads the message interval from ShowMessageTime.ini in the startup folder and throws
            // when the file is missing. Values up to 30000 are raised to 30000, so "10000" gives
            // 30000 ms while "60000" stays 60000. An empty value keeps the designer's 3000 ms.
            string iniFilePath = System.Windows.Forms.Application.StartupPath + "\\ShowMessageTime.ini";

            if (!OtherTool.ExistFile(iniFilePath))
            {
                throw new Exception("找不到配置文件！配置文件的正确路径为【"
                                        + Path.GetFullPath(iniFilePath) + "】！");
            }
            string time = OtherTool.ReadValueFromIniFile("ShowMessageTime", "ShowMessageTime",
                                                         iniFilePath);
            string FlickerTime = OtherTool.ReadValueFromIniFile("ShowMessageTime", "FlickerTime",
                                                             iniFilePath);

            if (!string.IsNullOrEmpty(time))
            {
                if (int.Parse(time) <= 30000)
                {
                    time = "30000";
                }
                MessageTime.Interval = int.Parse(time);
            }
        }

        // 点击查看消息处理
        private void Messagestatu_MouseClick(object sender, System.EventArgs e)
        {
            // The message list opens above the bottom bar: its top is the working-area bottom
            // minus its own height and the bar's height.
            Resident.QueryMessage.Sysmessage sysmessage = new Resident.QueryMessage.Sysmessage();
            Rectangle rect = Screen.GetWorkingArea(this);
            sysmessage.Location = new Point(rect.Right - sysmessage.Width,
                                                   rect.Bottom - sysmessage.Height - this.Messagestatu.Height);
            sysmessage.AlertAnimation = eAlertAnimation.BottomToTop;
            sysmessage.TopMost = true;
            sysmessage.Show(false);
        }
        #region 设置
        /// Nsooffice.ocx客户端,设置客户端套打加密狗的服务器
        public void SetNetDogServer()
        {
            // Reads ZS_ZBJMGFWQDZ from the cached parameters and goes on only when it is an IP
            // address. The COM call receives that address and the fixed value 3152.
            string dogServer = "";
            if (SystemUtil.SystemParameters.ContainsKey("ZS_ZBJMGFWQDZ"))
            {
                SystemUtil.SystemParameters.TryGetValue("ZS_ZBJMGFWQDZ", out dogServer);
            }
            if (OtherTool.isIpAddress(dogServer))
            {
                System.Type officeType = System.Type.GetTypeFromProgID("NsoOffice.NsoNetDog");
                // Skipped when the COM class is not registered on this machine.
                if (officeType != null)
                {
                    object officeObj = System.Activator.CreateInstance(officeType);
                    officeType.InvokeMember("SetNetDogServerInfo2", System.Reflection.BindingFlags.InvokeMethod, null, officeObj, new object[] { dogServer, 3152 });
                }
            }
        }
        #endregion
        public void SetTimerPacsWjz(string state)
        {
            // "stop" stops the timer; any other value starts it.
            if (state == "stop")
            {
                this.timerPacsWjz.Stop();
            }
            else
            {
                timerPacsWjz.Start();
            }
        }
        private void TimeZF_Tick(object sender, EventArgs e)
        {
            try
            {
                // Works only while ZS_ISUSEWJZCL is not Y; otherwise the timer stops for good. A
                // positive count in the first cell shows the dialog. The timer is stopped during
                // the modal display so ticks cannot stack dialogs, and restarted afterwards.
                // Errors stop the timer.
                if (SystemUtil.GetSystemParameter("ZS_ISUSEWJZCL") != "Y")
                {
                    var _handler = new MenuHandler();
                    DataTable dt = _handler.getMessageJYWJZXX();
                    if (dt != null && int.Parse(dt.Rows[0][0].ToString()) > 0)
                    {
                        this.TimeZF.Stop();
                        frmCrisisValue = new FrmDisplayCrisisValue();
                        frmCrisisValue.ShowDialog();
                        frmCrisisValue.Dispose();

                        this.TimeZF.Start();

                    }
                }
                else
                {
                    TimeZF.Stop();
                }
            }
            catch (System.Exception ex)
            {
                TimeZF.Stop();
                CustomerMessageBox.Show(ex.ToString(), "主程序", ex, "TimeZF_Tick");
            }
        }

        // 危急值
        private void CheckMsg_Tick(object sender, EventArgs e)
        {
            try
            {
                // A positive count in the first cell creates the popup once and refreshes it with
                // lab critical values on each later hit. An error stops polling.
                MenuHandler _handler = new MenuHandler();
                DataTable dt = _handler.getMessageWJZXX();
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    if (this.checkMssage == null)
                    {
                        this.checkMssage = new ShowMessage();
                        Rectangle rect = Screen.GetWorkingArea(this);
                        checkMssage.Location = new Point(rect.Right - checkMssage.Width,
                                                               rect.Bottom - checkMssage.Height);
                        checkMssage.AlertAnimation = eAlertAnimation.BottomToTop;
                        checkMssage.TopMost = true;
                        checkMssage.CloseMsg += new System.EventHandler(this.checkMssage_CloseMsg);
                        checkMssage.Show(false);

                    }
                    checkMssage.GetMesageByJy();
                }
            }
            catch (System.Exception ex)
            {
                CheckMsg.Stop();
                CustomerMessageBox.Show(ex.ToString(), "主程序", ex, "CheckMsg_Tick");
            }
        }
        private void checkMssage_CloseMsg(object sender, EventArgs e)
        {
            // Clearing the field lets the next hit create a new popup.
            checkMssage = null;
        }

        private void PreReviewMessage_CloseMsg(object sender, System.EventArgs e)
        {
            this.PreReviewMessage = null;
        }
        private void TimeLisWJZ_Tick(object sender, EventArgs e)
        {
            // Rechecks the interval parameter, then wires Deactivate once by removing before
            // adding, so losing focus pauses this timer. CKJZJgFromLis_dzbl receives the window
            // handle and department id; an exception stops the timer.
            string jyxmvl = SystemUtil.GetSystemParameter("ZS_JYXMWWJZTSJGSJ", "0");
            if (jyxmvl != "0")
            {
                this.Deactivate -= new System.EventHandler(this.FrmMain_Deactivate);
                this.Deactivate += new System.EventHandler(this.FrmMain_Deactivate);
                try
                {
                    Medical.Common.Lis.CKJZJgFromLis_dzbl(this.Handle, Medical.Common.Util.SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                catch (Exception)
                {
                    this.TimeLisWJZ.Stop();
                }
            }
        }
        private void FrmMain_Deactivate(object sender, System.EventArgs e)
        {
            // Pauses the check and wires Activated once, so the timer restarts when focus returns.
            // The check therefore runs only while the main window is active.
            this.TimeLisWJZ.Stop();
            this.Activated -= new System.EventHandler(this.FrmMain_Activated);
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
        }
        private void FrmMain_Activated(object sender, System.EventArgs e)
        {
            TimeLisWJZ.Start();
        }

        private void timerPacsWjz_Tick(object sender, EventArgs e)
        {
            try
            {
                // Runs the same critical-value query as the logout gate. With handling on, the
                // handling form opens with the timer stopped. Otherwise a new display form is
                // shown modally and disposed, and the timer is restarted. Errors stop the timer.
                StringBuilder cmdText = new StringBuilder();
                if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                    cmdText.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a,zy_brxxb0 z  where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%' and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and ((Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");
                else
                    cmdText.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a,zy_brxxb0 z  where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%' and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and ((KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");

                DataTable dt = OracleDataAccess.ExecuteDataSet(cmdText.ToString()).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string wjzclSystemPar = SystemUtil.GetSystemParameter("ZS_ISUSEWJZCL");
                    if (wjzclSystemPar == "Y")//启用危急值处理
                    {

                        if (dt.Rows.Count > 0)
                        {
                            // This branch leaves the timer stopped after the handling form closes.
                            // SetTimerPacsWjz is the public way to start it again.
                            this.timerPacsWjz.Stop();
                            // The form receives this window, which lets it call SetTimerPacsWjz.
                            FrmWJZJSCL frm = new FrmWJZJSCL(this);
                            frm.ShowDialog(this.Owner);
                        }
                    }
                    else
                    {
                        this.timerPacsWjz.Stop();
                        PacsCrisisValue = new FrmPacsCrisisValue();
                        PacsCrisisValue.ShowDialog();
                        PacsCrisisValue.Dispose();

                        this.timerPacsWjz.Start();

                    }
                }
            }
            catch (System.Exception ex)
            {
                this.timerPacsWjz.Stop();
                CustomerMessageBox.Show(ex.ToString(), "主程序", ex, "timerPacsWjz_Tick");
            }
        }

        private void ShowLoginload()
        {
            // Runs on the thread started by Login3; ShowDialog blocks that thread until the thread
            // is aborted.
            Medical.Common.FrmLoading loading = new Medical.Common.FrmLoading();
            loading.StartPosition = FormStartPosition.CenterScreen;
            loading.lbLoadText.Text = "正在启动住院电子病历";
            loading.lbLoadText.Width = 250;
            loading.ShowDialog();
        }

        private void TimeZdgb_Tick(object sender, EventArgs e)
        {

            try
            {
                // Locktime minutes become seconds, so 5 gives 300, and zero disables the timer.
                // The idle value from GetLastInputTime divided by 1000 is compared with that. A
                // lock form already open, found by its title, prevents a second one.
                var time = Locktime * 60;//分钟 自动锁屏；
                if (time == 0)
                {
                    this.TimeZdgb.Enabled = false;
                    return;
                }
                SystemAutoLock systemAutoLock = new SystemAutoLock();
                if ((systemAutoLock.GetLastInputTime() / 1000) > time)
                {
                    foreach (Form formC in Application.OpenForms)
                    {
                        if (formC.Text == "系统锁定")
                            return;
                    }
                    SystemLocked.FrmMain frmLock = new SystemLocked.FrmMain();
                    frmLock.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                this.TimeZdgb.Stop();

                CustomerMessageBox.Show(ex.ToString(), "主程序", ex, "TimeZdgb_Tick");
            }
        }

        // 新病人消息
        private void NewbrMsg_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as CheckMsg_Tick, but the popup is flagged with sfxbrtx and filled
                // with new-patient messages.
                MenuHandler _handler = new MenuHandler();
                DataTable dt = _handler.getMessageXBRXX();
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    if (this.newbrMssage == null)
                    {
                        this.newbrMssage = new ShowMessage();
                        this.newbrMssage.sfxbrtx = true;
                        Rectangle rect = Screen.GetWorkingArea(this);
                        newbrMssage.Location = new Point(rect.Right - newbrMssage.Width,
                                                               rect.Bottom - newbrMssage.Height);
                        newbrMssage.AlertAnimation = eAlertAnimation.BottomToTop;
                        newbrMssage.TopMost = true;
                        newbrMssage.CloseMsg += new System.EventHandler(this.NewbrMssage_CloseMsg);
                        newbrMssage.Show(false);
                    }
                    newbrMssage.GetMesageByXBR();
                }
            }
            catch (System.Exception ex)
            {
                NewbrMsg.Stop();
                CustomerMessageBox.Show(ex.ToString(), "主程序", ex, "NewbrMsg_Tick");

            }
        }

        private void NewbrMssage_CloseMsg(object sender, EventArgs e)
        {
            newbrMssage = null;
        }


        private void borrowBackMessage_CloseMsg(object sender, EventArgs e)
        {
            // Closing this popup also disables its timer, so these reminders stop for the session.
            borrowBackMessage = null;
            borrowBackMsg.Enabled = false;
        }

        private void nameBackMessage_CloseMsg(object sender, EventArgs e)
        {
            nameBackMessage = null;
        }
        /// <summary>
        /// 病历借阅授权到期、待归还提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void borrowBackMsg_Tick(object sender, EventArgs e)
        {
            try
            {
                // Shows the user's expired or due borrow authorizations. The popup is created once
                // and refreshed with the table on each hit.
                MenuHandler _handler = new MenuHandler();
                DataTable dt = _handler.GetBorrowedList(SystemUtil.LoginUser.UserId);//病历借阅：授权到期、待归还
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (this.borrowBackMessage == null)
                    {
                        this.borrowBackMessage = new ShowMessage();
                        this.borrowBackMessage.sfxbrtx = true;
                        Rectangle rect = Screen.GetWorkingArea(this);
                        borrowBackMessage.Location = new Point(rect.Right - borrowBackMessage.Width,
                                                               rect.Bottom - borrowBackMessage.Height);
                        borrowBackMessage.AlertAnimation = eAlertAnimation.BottomToTop;
                        borrowBackMessage.TopMost = true;
                        borrowBackMessage.CloseMsg += new System.EventHandler(this.borrowBackMessage_CloseMsg);
                        borrowBackMessage.Show(false);
                    }

                    borrowBackMessage.ShowBorrowBackMessage(0, dt);
                }
            }
            catch (System.Exception ex)
            {
                borrowBackMsg.Stop();
                CustomerMessageBox.Show(ex.ToString(), "主程序", ex, "borrowBackMsg_Tick");

            }
        }
        /// <summary>
        /// 密码冻结通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NameBackMsg_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same single-popup pattern, filled by GetMesageByMMTH; an error stops this timer.
                MenuHandler _handler = new MenuHandler();
                DataTable dt = _handler.GetNameBackList(SystemUtil.LoginUser.UserId);
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (this.nameBackMessage == null)
                    {
                        this.nameBackMessage = new ShowMessage();
                        this.nameBackMessage.sfxbrtx = true;
                        Rectangle rect = Screen.GetWorkingArea(this);
                        nameBackMessage.Location = new Point(rect.Right - nameBackMessage.Width,
                                                               rect.Bottom - nameBackMessage.Height);
                        nameBackMessage.AlertAnimation = eAlertAnimation.BottomToTop;
                        nameBackMessage.TopMost = true;
                        nameBackMessage.CloseMsg += new System.EventHandler(this.nameBackMessage_CloseMsg);
                        nameBackMessage.Show(false);
                    }
                    nameBackMessage.GetMesageByMMTH();
                }
            }
            catch (System.Exception ex)
            {
                NameBackMsg.Stop();
                CustomerMessageBox.Show(ex.ToString(), "主程序", ex, "NameBackMsg_Tick");

            }
        }

        public static void ShowMainDoctorAdvice()
        {
        }

        protected override void WndProc(ref Message m)
        {
            // Handles only WM_HOTKEY with id LockHotKeyId. With critical-value handling on and
            // open values present, it shows a message and returns without calling base.WndProc.
            // Otherwise it runs the same close-and-relogin steps as the department switch.
            switch (m.Msg)
            {
                case WM_HOTKEY:
                    switch (m.WParam.ToInt32())
                    {
                        case LockHotKeyId:  //热键ID
                            string wjzclSystemPar = SystemUtil.GetSystemParameter("ZS_ISUSEWJZCL");
                            if (wjzclSystemPar == "Y")//启用危急值处理
                            {
                                StringBuilder cmdText = new StringBuilder();
                                if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                                    cmdText.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a, zy_brxxb0 z  where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%' and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and ((Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");
                                else
                                    cmdText.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0   from VW_ZS_WJZTX0_ZYDZBL a, zy_brxxb0 z  where a.Zyghid=z.zyid00 and a.sftxbq='1' and SFZZJS='0' and z.brzt00 like '2%' and to_date(a.bjrq00,'yyyyMMdd')>=sysdate-1 and ((KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");
                                DataTable dt = OracleDataAccess.ExecuteDataSet(cmdText.ToString()).Tables[0];
                                if (dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("有未处理的危急值数据", "提示");
                                    return;
                                }
                            }


                            foreach (Form item in this.MdiChildren)
                            {
                                item.Close();
                            }
                            if (ms != null)
                            {
                                ms.Close();
                                this.arr.Clear();
                                this.NoticeIds = "";
                                this.count = 0;
                                this.MessageTime.Stop();
                            }
                            if (this.PreReviewMessage != null)
                            {
                                this.PreReviewMessage.Close();
                                this.NoticeIds = "";
                                this.MessageTime.Stop();
                            }
                            this.Text = "住院电子病历 ";
                            startupdate = false;
                            allMenuList.Clear();
                            FrmMain_Load(null, null);
                            break;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Message Windows sends to the registering window when the hot key is pressed; WParam
        /// carries the id.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// Id shared by RegisterHotKey in Load and the WndProc switch.
        /// </summary>
        const int LockHotKeyId = 100;

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Uses the same department rule as Load. In mode S the CA control is initialized once
            // the window is shown, and a failure is reported in a message box.
            if (SystemUtil.GetSystemParameterRealTime("ZS_YZSFXYCARZ", "N") == "Y" || SystemUtil.GetSystemParameterRealTime("ZS_YZSFXYCARZ", "N").Contains("," + SystemUtil.CurrentDeptRight.DeptId.ToString() + ","))
            {
                if (SystemUtil.GetSystemParameterRealTime("ZS_CARZLX", "N") == "S")
                {
                    try //深圳CA
                    {
                        SZCAHandler handler = new SZCAHandler();
                        handler.AxInit();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(this, ex.Message, "深圳CA初始化失败");
                    }
                }
            }
        }

        protected override void CreateHandle()
        {
            // Tries normal handle creation, ignoring its exception, and falls back to
            // RecreateHandle when no handle exists afterwards.
            if (!IsHandleCreated)
            {
                try
                {
                    try
                    {
                        base.CreateHandle();
                    }
                    catch { }
                }
                finally
                {
                    if (!IsHandleCreated)
                    {
                        RecreateHandle();
                    }
                }
            }
        }
        private void labChangeDept_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Department switch: the same close-and-relogin steps as the hot key, but without
                // the critical-value check. Errors are ignored.
                foreach (Form item in this.MdiChildren)
                {
                    item.Close();
                }
                if (ms != null)
                {
                    ms.Close();
                    this.arr.Clear();
                    this.NoticeIds = "";
                    this.count = 0;
                    this.MessageTime.Stop();
                }
                if (this.PreReviewMessage != null)
                {
                    this.PreReviewMessage.Close();
                    this.NoticeIds = "";
                    this.MessageTime.Stop();
                }
                this.Text = "住院电子病历 ";
                startupdate = false;
                allMenuList.Clear();
                FrmMain_Load(null, null);
            }
            catch { }
        }

        private void LoadBrowser(string url, string titleText, bool changePage)
        {
            // Reuses a browser with the same title unless changePage is true. Otherwise every
            // tracked browser is closed, and when one has 病历书写 in its title, so are MDI children
            // with that text. The list then holds only the new browser, and errors are logged.
            try
            {
                if (browserShow.Any(obj => obj.Text == titleText) && changePage == false)
                {
                    var brower = browserShow.Where(obj => obj.Text == titleText).FirstOrDefault();
                    brower.Activate();
                    brower.WindowState = FormWindowState.Minimized;
                    brower.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    if (browserShow.Count > 0)
                    {
                        for (int i = 0; i < browserShow.Count; i++)
                        {
                            if (browserShow[i].Text.Contains("病历书写"))
                            {
                                foreach (System.Windows.Forms.Form childForm in this.MdiChildren)
                                {
                                    if (childForm.Text.Contains("病历书写"))
                                    {
                                        childForm.Close();
                                        childForm.Dispose();
                                    }
                                }
                            }
                            browserShow[i].Close();
                            browserShow[i].Dispose();
                        }
                    }
                    browserShow = new List<EMRClientBrowser.FrmBrowser>();

                    EMRClientBrowser.FrmBrowser frm = new EMRClientBrowser.FrmBrowser();
                    if (titleText.Contains("病历书写"))
                    {
                        // For 病历书写 pages the parent comes from the first open child, so at least
                        // one child must be open; otherwise the indexer throws into the catch.
                        frm.MdiParent = this.MdiChildren[0].MdiParent;
                    }
                    else
                    {
                        frm.MdiParent = this;
                    }
                    frm.BrowserLoad(url);

                    frm.Text = titleText;
                    frm.Show();
                    frm.WindowState = FormWindowState.Minimized;
                    frm.WindowState = FormWindowState.Maximized;
                    browserShow.Add(frm);
                }

            }
            catch (SEHException ex)
            {
                LogFile.WriteLog(ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex.ToString());
            }
        }

        private void LoadBrowserByPage(string url, string titleText, bool changePage)
        {
            try
            {
                // Same as LoadBrowser, except that a title match always reuses the window,
                // whatever changePage says.
                if (browserShow.Any(obj => obj.Text == titleText))
                {
                    var brower = browserShow.Where(obj => obj.Text == titleText).FirstOrDefault();
                    brower.Activate();
                    brower.WindowState = FormWindowState.Minimized;
                    brower.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    if (browserShow.Count > 0)
                    {
                        for (int i = 0; i < browserShow.Count; i++)
                        {
                            if (browserShow[i].Text.Contains("病历书写"))
                            {
                                foreach (System.Windows.Forms.Form childForm in this.MdiChildren)
                                {
                                    if (childForm.Text.Contains("病历书写"))
                                    {
                                        childForm.Close();
                                        childForm.Dispose();
                                    }
                                }
                            }
                            browserShow[i].Close();
                            browserShow[i].Dispose();
                        }
                    }
                    browserShow = new List<EMRClientBrowser.FrmBrowser>();

                    EMRClientBrowser.FrmBrowser frm = new EMRClientBrowser.FrmBrowser();
                    if (titleText.Contains("病历书写"))
                    {
                        frm.MdiParent = this.MdiChildren[0].MdiParent;
                    }
                    else
                    {
                        frm.MdiParent = this;
                    }
                    frm.BrowserLoad(url);

                    frm.Text = titleText;
                    frm.Show();
                    frm.WindowState = FormWindowState.Minimized;
                    frm.WindowState = FormWindowState.Maximized;
                    browserShow.Add(frm);
                }
            }
            catch (SEHException ex)
            {
                LogFile.WriteLog(ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 单点登录返回结果
        /// </summary>
        public class YH_ReturnJson
        {
            /// <summary>
            /// status "0" marks success; staffCode is then used as the card number.
            /// </summary>
            public string status { get; set; }
            public string staffCode { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// 单点登录服务返回结果
        /// </summary>
        public class ReturnJson
        {
            /// <summary>
            /// success is compared with the exact text "true", and userID is used as the card
            /// number.
            /// </summary>
            public string success { get; set; }
            public string userID { get; set; }

            /// <summary>
            /// Nested shapes matching the service payload, with property names kept as sent.
            /// </summary>
            public class UserInfo
            {
                public string birth_date { get; set; }
                public string email_address { get; set; }
                public string id_card_number { get; set; }
                public string in_service_state { get; set; }
                public string lognm { get; set; }
                public string name { get; set; }
                public string phone { get; set; }
                public string professional_title { get; set; }
                public string sex { get; set; }
                public string staff_attr_type { get; set; }
                public string staff_id { get; set; }
            }

            public class UserMenu
            {
                public object ID { get; set; }
                public IList<object> childs { get; set; }
                public IList<object> depts { get; set; }
                public string funName { get; set; }
                public string funUrl { get; set; }
                public string icon { get; set; }
                public object orderNo { get; set; }
                public int parentID { get; set; }
                public IList<object> roles { get; set; }
            }

            public class UserRole
            {
                public string active { get; set; }
                public string del_flg { get; set; }
                public string icon { get; set; }
                public string leaf { get; set; }
                public string modifier { get; set; }
                public string modify_time { get; set; }
                public object order_no { get; set; }
                public object parent_id { get; set; }
                public int role_id { get; set; }
                public string role_name { get; set; }
            }

            public class UserDept
            {
                public string active { get; set; }
                public string del_flg { get; set; }
                public int dept_id { get; set; }
                public string dept_name { get; set; }
                public string icon { get; set; }
                public string leaf { get; set; }
                public string modifier { get; set; }
                public string modify_time { get; set; }
                public object order_no { get; set; }
                public object parent_id { get; set; }
            }

            public class MappingLognm
            {
                public string is_enable { get; set; }
                public string lognm { get; set; }
                public string sub_lognm { get; set; }
                public string sub_pwd { get; set; }
                public object sys_id { get; set; }
            }
        }

        /// <summary>
        /// Delegate type HidenMessage uses to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void ShowMessageHidenDelegate();
    }

}
