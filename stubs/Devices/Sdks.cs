// Stand-ins for vendor SDKs that need their own hardware, client programs or servers, none of which exist here:
// the PASS prescription check, the CDSS client, the medical-insurance supervision and 康泰 interface init, the LIS
// client bridge and the Jallalia browser. Each does the least that lets the program's code run: it records the
// call in the program's log and reports "nothing to do".
using System;
using Medical.Common.Data;

namespace Medical.Common
{
    /// <summary>Stand-in: CDSS (clinical decision support) client login.</summary>
    public static class CDSSHandler
    {
        public static void CdssLogin()
        {
            LogHelper.Info("CDSS stand-in: CdssLogin");
        }
    }

    /// <summary>Stand-in: Jallalia browser SDK.</summary>
    public static class JallaliaBrowserSDK
    {
        public static void BrowserShutdown(bool wait)
        {
            LogHelper.Info("Jallalia stand-in: BrowserShutdown");
        }
    }

    /// <summary>Stand-in: LIS client bridge (critical values pushed by the LIS client).</summary>
    public static class Lis
    {
        public static bool CKJZJgFromLis_dzbl(IntPtr hwnd, string deptId)
        {
            LogHelper.Info("LIS client stand-in: CKJZJgFromLis_dzbl " + deptId);
            return false;
        }
    }
}

namespace Medical.Common.PassHandler
{
    /// <summary>Stand-in: PASS prescription check (HmsPassNet).</summary>
    public static class PassMehod
    {
        public static void InitPass()
        {
            LogHelper.Info("PASS stand-in: InitPass");
        }

        public static void passquit()
        {
            LogHelper.Info("PASS stand-in: passquit");
        }
    }

    /// <summary>Stand-in: PASS 4.0 prescription check.</summary>
    public static class Pass4Mehod
    {
        public static void InitPass()
        {
            LogHelper.Info("PASS4 stand-in: InitPass");
        }

        public static void MDC_Quit()
        {
            LogHelper.Info("PASS4 stand-in: MDC_Quit");
        }
    }
}

namespace Medical.Common.jks
{
    /// <summary>Stand-in: medical-insurance supervision interface.</summary>
    public static class Ybjgjk
    {
        public static void Init()
        {
            LogHelper.Info("Insurance supervision stand-in: Init");
        }
    }
}

namespace CommonEMR.jks.htjk
{
    /// <summary>Stand-in: 康泰 interface.</summary>
    public static class KtHandler
    {
        public static void Init()
        {
            LogHelper.Info("KT interface stand-in: Init");
        }
    }
}
