/*
 * Holds process-wide static settings: the executable's folder, the settings file path, a list of
 * account records and one shared process object. Temporary files live in a "_tmp" folder under the
 * executable's folder. GetTempPath creates that folder when it is needed, and DeleteTempPath
 * resets every file's attributes before removing the whole tree.
 */
using System.Collections.Generic;

namespace _solleTiaLauncher
{
    public class Config
    {
        public static string MAIN_PATH = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        /// <summary>
        /// The settings file sits next to the executable and shares its base name. For example,
        /// "D:\Games\solleTia.exe" gives "D:\Games\solleTia.ini".
        /// </summary>
        public static string INI_PATH = MAIN_PATH + "\\" + System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + ".ini";
        /// <summary>
        /// Starts as null, and nothing in this class assigns it.
        /// </summary>
        public static string MABI_PATH;

        /// <summary>
        /// Numbering starts at 1, so EmailID is 2 and NaverID is 3; a default value of 0 matches no
        /// member.
        /// </summary>
        public enum ID_TYPE
        {
            MabiID = 1,
            EmailID,
            NaverID
        }

        public struct ST_ACCOUNT
        {
            public string ID;
            public string PW;
            public string WindowName;
            public ID_TYPE IdType;
            public bool FitWindow;

            /// <summary>
            /// Empties the strings and clears FitWindow but leaves IdType as it was.
            /// </summary>
            public void ClearData()
            {
                this.ID = string.Empty;
                this.PW = string.Empty;
                this.WindowName = string.Empty;
                this.FitWindow = false;
            }
        }

        /// <summary>
        /// Entries are structs held by value, so calling ClearData on an element read from the list
        /// changes only a copy; store the changed copy back to keep it.
        /// </summary>
        public static List<Config.ST_ACCOUNT> ACCOUNT_LIST = new List<Config.ST_ACCOUNT>();

        internal static string DebugString = string.Empty;

        /// <summary>
        /// Created when the type loads; nothing here starts it.
        /// </summary>
        public static System.Diagnostics.Process KananLoaderProc = new System.Diagnostics.Process();

        /// <summary>
        /// 임시경로 얻는 함수
        /// 만약 경로가 없으면 만들고 넘김.
        /// 파일이 있을수도 있으니 경로로 파일 만들지 말 것.
        /// </summary>
        public static string GetTempPath(string strFileName)
        {
            string sPath = Config.MAIN_PATH + "\\_tmp";

            var dInfo = new System.IO.DirectoryInfo(sPath);
            if (dInfo.Exists == false)
            {
                dInfo.Create();
            }

            // A null name returns the folder itself; for example, "a.txt" gives
            // MAIN_PATH\_tmp\a.txt.
            if (strFileName == null)
            {
                return sPath;
            }
            else
            {
                return sPath + "\\" + strFileName;
            }
        }

        public static void DeleteTempPath()
        {
            // Any exception, such as from a missing _tmp folder or a file in use, is caught and
            // ignored, so callers get no sign that the delete failed.
            try
            {
                System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(Config.MAIN_PATH + "\\_tmp");

                //info 하위 파일 리스트
                System.IO.FileInfo[] files = info.GetFiles("*.*", System.IO.SearchOption.AllDirectories);

                //파일 속성 Normal로 setting
                foreach (System.IO.FileInfo fileInfo in files)
                {
                    // A read-only file would make the recursive delete throw, so each file is
                    // reset first.
                    fileInfo.Attributes = System.IO.FileAttributes.Normal;
                }

                System.IO.Directory.Delete(Config.MAIN_PATH + "\\_tmp", true);
            }
            catch { }
        }
    }
}
