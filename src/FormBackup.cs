/*
 * Backs up and restores a game's user settings as zip archives with the .82b extension, kept in
 * the executable's folder in up to twenty numbered slots. Each backup holds selected files from a
 * game folder under the user's Documents folder, plus an ini dump of the game's registry values
 * under HKEY_CURRENT_USER. The zip comment stores "memo||CreatedTime:timestamp", which the combo
 * list and detail boxes parse back out. The combo box is refilled from disk on every drop-down;
 * selecting an item fills the memo and time boxes, and delete and restore both act on the selected
 * item's file name. Restore extracts everything over the game folder, then replays the registry
 * dump through SetKeys and removes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Ionic.Zip;

namespace _solleTiaLauncher
{
    public partial class FormBackup : Form
    {
        /// <summary>
        /// Host form, used here only to write progress and failure lines to its log.
        /// </summary>
        private IFormMain _frmMain;

        public FormBackup(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
        }

        //백업 파일명 가져오기
        private string GetBackupFileName()
        {
            // Returns the first free slot name from solletia001.82b to solletia020.82b, looking only
            // in the executable's folder. Gaps are filled first: with 001 and 003 present, it
            // returns solletia002.82b. Returns an empty string when all twenty exist.
            var di = new DirectoryInfo(System.IO.Path.GetDirectoryName(Application.ExecutablePath));
            // Lists every .82b file in the folder, not only slot-named ones; the loop below
            // matches exact slot names against this list.
            var fi = di.GetFiles("*.82b").ToList();

            // Slots run 1 to 20 inclusive, which sets the cap reported by the backup button when
            // no slot is free.
            for (int i = 1; i < 21; i++)
            {
                bool bExist = false;
                foreach (FileInfo f in fi)
                {
                    // D3 pads the number to three digits, so slot 7 is compared as
                    // "solletia007.82b"; the width-3 alignment adds nothing because the padded
                    // text is already three characters long.
                    if (f.Name.Equals(string.Format("solletia{0,3}.82b", i.ToString("D3"))))
                    {
                        bExist = true;
                    }
                }
                if (bExist == false)
                {
                    return string.Format("solletia{0,3}.82b", i.ToString("D3"));
                }
            }

            return string.Empty;
        }

        //백업 파일 리스트 가져오기
        private void BindBackupFileList()
        {
            // The list is rebuilt from scratch, so files added or deleted outside the form show up
            // on the next drop-down.
            cboSelectBackup.Items.Clear();

            var di = new DirectoryInfo(System.IO.Path.GetDirectoryName(Application.ExecutablePath));
            var fi = di.GetFiles("*.82b").ToList();

            foreach (FileInfo f in fi)
            {
                // Every .82b file is opened as a zip just to read its comment; the using block
                // closes it before the next file.
                using (var z = ZipFile.Read(f.FullName))
                {
                    // Reverses the encoding used when saving: the comment text is turned back into
                    // raw bytes through IBM437, then decoded with the system ANSI code page to
                    // recover the original memo.
                    byte[] bs = System.Text.Encoding.GetEncoding("IBM437").GetBytes(z.Comment);
                    String value = System.Text.Encoding.Default.GetString(bs);

                    string findKey = "||CreatedTime:";
                    int findIdx = value.IndexOf(findKey);

                    string[] comment = new String[2];
                    // The test is findIdx > 0, not >= 0, so an empty memo puts the key at index 0
                    // and the item falls through to the raw-comment branch. Example: a memo of
                    // spaces trims to "", giving "||CreatedTime:..." with findIdx 0.
                    if (findIdx > 0)
                    {
                        // Takes the last three characters of the bare file name as the slot
                        // number, e.g. "solletia007" gives "007", shown as "007 memo".
                        comment[0] = System.IO.Path.GetFileNameWithoutExtension(f.Name).Substring(System.IO.Path.GetFileNameWithoutExtension(f.Name).Length-3,3) + " " + value.Substring(0,findIdx);
                        // Everything after the key is the timestamp text; it is parsed here but
                        // only the label in comment[0] is used in this method.
                        comment[1] = value.Substring(findIdx + findKey.Length, value.Length - findIdx - findKey.Length);
                    }

                    ComboboxItem objItem = new ComboboxItem();
                    if (findIdx > 0)
                    {
                        objItem.Text = comment[0];
                    }
                    else
                    {
                        // Without the key, the whole comment becomes the label; when there is no
                        // comment at all, the file name is used.
                        if (value.Length > 0)
                        {
                            objItem.Text = value;
                        }
                        else
                        {
                            objItem.Text = f.Name;
                        }
                    }
                    // The file name, not the label, is what the other handlers use to rebuild the
                    // archive's path.
                    objItem.Value = f.Name;

                    cboSelectBackup.Items.Add(objItem);
                }
            }
        }

        /// <summary>
        /// Writes every line of the category's section back under the game's registry key,
        /// splitting each line at its first '='. The "KIND" section beside it names the binary
        /// (Base64 text), DWORD and QWORD values; the others, and every value of a backup without
        /// that section, go back as strings.
        /// </summary>
        void SetKeys(string iniFile, string category)
        {
            string[] lines = File.ReadAllLines(iniFile, Encoding.Default);
            iniUtil iu = new iniUtil(iniFile);
            // The using has no braces and covers the whole foreach. CreateSubKey opens the key for
            // writing and creates it if it is missing.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Nexon\\Mabinogi"))
            foreach (string line in lines)
            {
                // Reading stops at the KIND header, so this only writes the values when the
                // category section comes before its KIND section in the file.
                if (line.Equals("[" + category + "KIND]")) break;
                if (!line.Equals("[" + category + "]"))
                {
                    int len = line.IndexOf("=");
                    // Splits at the first '=', so "a=b=c" gives the name "a" and the value "b=c".
                    string name = line.Substring(0, len), text = line.Substring(len + 1, line.Length - (len + 1));
                    switch (iu.GetIniValue(category + "KIND", name))
                    {
                        case "Binary": rk.SetValue(name, Convert.FromBase64String(text), RegistryValueKind.Binary); break;
                        // DWORD values were saved through ToString on the boxed int, so they are
                        // signed; a value of 0xFFFFFFFF is stored as "-1" and int.Parse reads it
                        // back.
                        case "DWord": rk.SetValue(name, int.Parse(text), RegistryValueKind.DWord); break;
                        case "QWord": rk.SetValue(name, long.Parse(text), RegistryValueKind.QWord); break;
                        default: rk.SetValue(name, text); break;
                    }
                }
            }
        }

        //백업 버튼 클릭
        private void btnBackup_Click(object sender, EventArgs e)
        {
            // An empty memo is refused before any file or registry access.
            if (txtNewBackupMemo.Text.Length < 1)
            {
                MessageBox.Show("백업 메모를 입력해 주십시오.");
                txtNewBackupMemo.Focus();
            }
            else if (txtNewBackupMemo.Text.Length > 0)
            {
                try
                {
                    using (ZipFile zip = new ZipFile())
                    {                        
                        // The password is set before any AddEntry call, because DotNetZip applies
                        // a password only to entries added after it is set.
                        zip.Password = "solletia!";
                        Byte[] encodeBytes = null;
                        String strEncoding = null;
                        // SpecialFolder.Personal is the user's Documents folder; every path the
                        // backup reads starts from this game folder.
                        String strAppData = string.Format("{0}\\마비노기\\", Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
                       
                        string szTemp = "그림대화";
                        DirectoryInfo di = new DirectoryInfo(string.Format("{0}\\{1}", strAppData, szTemp));
                        if (di.Exists)
                        {
                            // Only top-level files are taken, since GetFiles is not recursive, and
                            // each entry name keeps its subfolder prefix so extraction puts it
                            // back in place.
                            foreach (FileInfo f in di.GetFiles())
                            {
                                encodeBytes = System.Text.Encoding.Default.GetBytes(string.Format("{0}\\{1}", szTemp, f.Name));
                                // Entry names are encoded with the ANSI code page and then
                                // reinterpreted as IBM437, so DotNetZip's default IBM437 writer
                                // stores the ANSI bytes unchanged. Restore reads them back as
                                // euc-kr.
                                strEncoding = System.Text.Encoding.GetEncoding("IBM437").GetString(encodeBytes);
                                zip.AddEntry(strEncoding, File.ReadAllBytes(string.Format("{0}\\{1}\\{2}", strAppData, szTemp, f.Name)));
                            }
                        }
                        szTemp = "동물캐릭터 AI";
                        di = new DirectoryInfo(string.Format("{0}\\{1}", strAppData, szTemp));
                        if (di.Exists)
                        {
                            foreach (FileInfo f in di.GetFiles())
                            {
                                encodeBytes = System.Text.Encoding.Default.GetBytes(string.Format("{0}\\{1}", szTemp, f.Name));
                                strEncoding = System.Text.Encoding.GetEncoding("IBM437").GetString(encodeBytes);
                                zip.AddEntry(strEncoding, File.ReadAllBytes(string.Format("{0}\\{1}\\{2}", strAppData, szTemp, f.Name)));
                            }
                        }

                        encodeBytes = System.Text.Encoding.Default.GetBytes("설정\\custom.alarm");
                        strEncoding = System.Text.Encoding.GetEncoding("IBM437").GetString(encodeBytes);
                        // Unlike the folders, these two files are read without an existence check;
                        // if either is missing, ReadAllBytes throws and the catch below reports a
                        // failed backup with nothing saved.
                        zip.AddEntry(strEncoding, File.ReadAllBytes(string.Format("{0}\\설정\\custom.alarm", strAppData)));

                        encodeBytes = System.Text.Encoding.Default.GetBytes("설정\\custom.keyboard");
                        strEncoding = System.Text.Encoding.GetEncoding("IBM437").GetString(encodeBytes);
                        zip.AddEntry(strEncoding, File.ReadAllBytes(string.Format("{0}\\설정\\custom.keyboard", strAppData)));

                        szTemp = "캐시";
                        di = new DirectoryInfo(string.Format("{0}\\{1}", strAppData, szTemp));
                        if (di.Exists)
                        {
                            // From the cache folder, only files with these four extensions are
                            // collected.
                            var fi = di.GetFiles("*.plst").ToList();
                            fi.AddRange(di.GetFiles("*.bmlt").ToList());
                            fi.AddRange(di.GetFiles("*.ptlst").ToList());
                            fi.AddRange(di.GetFiles("*.pnti").ToList());

                            foreach (FileInfo f in fi)
                            {
                                encodeBytes = System.Text.Encoding.Default.GetBytes(string.Format("{0}\\{1}", szTemp, f.Name));
                                strEncoding = System.Text.Encoding.GetEncoding("IBM437").GetString(encodeBytes);
                                zip.AddEntry(strEncoding, File.ReadAllBytes(string.Format("{0}\\{1}\\{2}", strAppData, szTemp , f.Name)));
                            }
                        }


                        //레지스트리 백업
                        string strResgistryFileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\solletiaRegBackup.tmp";

                        // Truncating the temp file first keeps values from an earlier run from
                        // ending up in this dump.
                        File.WriteAllText(strResgistryFileName, string.Empty);
                        iniUtil iu = new iniUtil(strResgistryFileName);
                        string category = "REGBACKUP";

                        // Opened read-only; a null result means the key is absent, and then the
                        // backup goes on without a registry dump.
                        RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Nexon\\Mabinogi");
                        if(rk == null)
                        {
                            MessageBox.Show("레지스트리 설정을 읽어 올 수 없습니다.\r\n레지스트리 백업은 생략하고 다른 설정만 백업 합니다.");
                            _frmMain.SetLog("레지스트리 설정 백업 스킵.\r\n");
                        }
                        else
                        {
                            string[] vNames = rk.GetValueNames();
                            foreach (string item in vNames)
                            {
                                // The unnamed default value and these two names are never stored,
                                // so restore never writes them back.
                                if(item == "" || item == "Files" || item == "LastBannerImagePath")
                                {
                                    continue;
                                }
                                object value = rk.GetValue(item);
                                if (value == null)
                                {
                                    continue;
                                }

                                // Binary values go in as Base64 and everything else as its
                                // ToString text. The matching KIND entry records the
                                // RegistryValueKind name that SetKeys switches on.
                                iu.SetIniValue(category, item, value is byte[] ? Convert.ToBase64String((byte[])value) : value.ToString());
                                iu.SetIniValue(category + "KIND", item, rk.GetValueKind(item).ToString());
                            }
                            rk.Close();
                            encodeBytes = System.Text.Encoding.Default.GetBytes("solletiaRegBackup.ini");
                            strEncoding = System.Text.Encoding.GetEncoding("IBM437").GetString(encodeBytes);
                            // The dump is stored at the archive root as solletiaRegBackup.ini, so
                            // extraction puts it directly in the game folder, where restore looks
                            // for it.
                            zip.AddEntry(strEncoding, File.ReadAllBytes(strResgistryFileName));
                        }
                        iu = null;                     
                        
                        // The comment combines the trimmed memo and a yyyy-MM-dd HH:mm:ss
                        // timestamp around the "||CreatedTime:" key, which the list and detail
                        // handlers search for.
                        encodeBytes = System.Text.Encoding.Default.GetBytes(txtNewBackupMemo.Text.Trim() + "||CreatedTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        strEncoding = System.Text.Encoding.GetEncoding("IBM437").GetString(encodeBytes);
                        zip.Comment = strEncoding;

                        // The slot is picked only after the archive is fully built. With no free
                        // slot the zip is dropped unsaved and only the message below is shown.
                        string strFileName = GetBackupFileName();                        
                        if (strFileName.Length > 0)
                        {
                            zip.Save(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + strFileName);

                            // "solletia" is eight characters long, so Substring(8,3) pulls out the
                            // slot number, e.g. "007" from "solletia007.82b".
                            string number = strFileName.Substring(8,3);
                            MessageBox.Show( number + "번 슬롯에 설정을 백업 했습니다.");
                        }
                        else
                        {
                            MessageBox.Show("백업파일 갯수가 20개가 되어 더이상 백업을 진행 할 수 없습니다.\r\n사용하지 않는 백업을 삭제 후 다시 시도해 주십시오.");
                        }
                        
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show("설정 백업에 실패 했습니다.\r\n" + ex.Message);
                }
                // Clearing the selection resets the chosen item, so delete or restore cannot act
                // on an item picked before the backup.
                cboSelectBackup.SelectedItem = null;
            }
        }

        //백업 리스트 변경 이벤트
        private void cboSelectBackup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both boxes are cleared first, so they stay empty when nothing is selected or reading
            // fails.
            txtBackupMemo.Text = string.Empty;
            txtBackupTime.Text = string.Empty;

            try
            {
                if (cboSelectBackup.SelectedIndex >= 0)
                {
                    using (var z = ZipFile.Read(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + (cboSelectBackup.SelectedItem as ComboboxItem).Value.ToString()))
                    {
                        byte[] bs = System.Text.Encoding.GetEncoding("IBM437").GetBytes(z.Comment);
                        String value = System.Text.Encoding.Default.GetString(bs);

                        string findKey = "||CreatedTime:";
                        int findIdx = value.IndexOf(findKey);

                        string[] comment = new String[2];
                        // Same parsing as in the list, but here the memo is shown without the
                        // slot-number prefix and the timestamp fills the time box.
                        if (findIdx > 0)
                        {
                            comment[0] = value.Substring(0, findIdx);
                            comment[1] = value.Substring(findIdx + findKey.Length, value.Length - findIdx - findKey.Length);
                        }

                        if (findIdx > 0)
                        {
                            txtBackupMemo.Text = comment[0];
                            txtBackupTime.Text = comment[1];
                        }
                        else
                        {
                            if (z.Comment.Length > 0)
                            {
                                txtBackupMemo.Text = value;
                            }
                            else
                            {
                                txtBackupMemo.Text = (cboSelectBackup.SelectedItem as ComboboxItem).Value.ToString();
                            }
                            txtBackupTime.Text = string.Empty;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("오류발생", "오류발생", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //드랍다운 이벤트
        private void cboSelectBackup_DropDown(object sender, EventArgs e)
        {
            // Rebinding on every drop-down keeps the list in step with the .82b files currently on
            // disk.
            BindBackupFileList();
        }

        //백업 파일 삭제
        private void btnDeleteBackup_Click(object sender, EventArgs e)
        {
            if (cboSelectBackup.SelectedIndex < 0)
            {
                MessageBox.Show("삭제할 백업파일을 선택해 주십시오.");
            }
            else
            {
                try
                {
                    string szBackPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + (cboSelectBackup.SelectedItem as ComboboxItem).Value.ToString();
                    // If the file has already disappeared, nothing happens and no message is
                    // shown.
                    if (System.IO.File.Exists(szBackPath))
                    {
                        System.IO.File.Delete(szBackPath);

                        _frmMain.SetLog("백업파일 삭제 완료.\r\n");
                        MessageBox.Show("백업 파일이 삭제 되었습니다.");

                        // Rebinding clears the items, which also drops the selection of the
                        // deleted file.
                        BindBackupFileList();
                    }
                }
                catch
                {
                    _frmMain.SetLog("백업파일 삭제 실패.\r\n");
                    MessageBox.Show("백업 파일 삭제에 실패 했습니다.");
                }
            }
        }

        //백업 파일에서 복구
        private void btnRestoreBackup_Click(object sender, EventArgs e)
        {
            if (cboSelectBackup.SelectedIndex < 0)
            {
                MessageBox.Show("복구할 백업파일을 선택해 주십시오.");
            }
            else
            {
                try
                {
                    string szAppDataFolder = string.Format("{0}\\마비노기", Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));

                    string szFilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + (cboSelectBackup.SelectedItem as ComboboxItem).Value.ToString();
                    if (System.IO.File.Exists(szFilePath))
                    {
                        // Entry names are decoded as euc-kr so the Korean folder and file names
                        // come back as written. This matches the bytes stored when the backup ran
                        // with a Korean ANSI code page.
                        ReadOptions readOptions = new ReadOptions()
                        {
                            Encoding = Encoding.GetEncoding("euc-kr")
                        };
                        
                        using (var z = ZipFile.Read(szFilePath, readOptions))
                        {
                            z.Password = "solletia!";
                            // Extracted files overwrite existing ones without asking. Files in the
                            // game folder that the archive does not contain are left in place.
                            z.ExtractAll(szAppDataFolder, ExtractExistingFileAction.OverwriteSilently);
                        }

                        //레지스트리 복구
                        string szResgistryFileName = szAppDataFolder + "\\solletiaRegBackup.ini";
                        // The registry step runs only when the archive contained a dump; a backup
                        // made when the key was missing restores files alone.
                        if (System.IO.File.Exists(szResgistryFileName))
                        {
                            SetKeys(szResgistryFileName, "REGBACKUP");
                            // The extracted dump is deleted after its values are applied, so it is
                            // not left behind in the game folder.
                            File.Delete(szResgistryFileName);
                        }

                        _frmMain.SetLog("백업파일 복구 완료.\r\n");
                        MessageBox.Show("백업 파일이 복구 되었습니다.");                        
                    }
                }
                catch(Exception ex)
                {
                    // A failure at any step is reported here, but files already extracted or
                    // registry values already written stay as they are.
                    _frmMain.SetLog("백업파일 복구 실패.\r\n");
                    MessageBox.Show("백업 파일 복구에 실패 했습니다.\r\n" + ex.Message);
                }
            }
        }
    }
}
