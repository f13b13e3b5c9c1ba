using System.Collections.Generic;

namespace _solleTiaLauncher
{
    /// <summary>
    /// The members of FormMain that its child forms call.
    /// </summary>
    public interface IFormMain
    {
        /// <summary>
        /// Settings in the INI file are read back through AESDecrypt256, so whatever is saved must
        /// round-trip through this pair.
        /// </summary>
        string AESDecrypt256(string InputText);
        string AESEncrypt256(string InputText);
        void BindAccountList();
        void LogoutMabi(Config.ID_TYPE nType);
        void RunMabi();
        void SaveAccountData();
        void SaveHideWindowHendle(List<string> arrHendle);
        void SaveHotkeyConfig(string strKey, bool bFlag);
        void SendReport(string strSenderEmail, string strBody);
        /// <summary>
        /// With bStateOK false the control gets the failed look; the tests check for a Salmon
        /// background.
        /// </summary>
        void SetControlState(object cControl, string strText, bool bStateOK);
        void SetLocalVersion(int nVer);
        void SetLog(string strLog);
        void SetVerState(bool bShowLog);
    }
}
