/*
 * Builds a fish-lookup panel: the user types Korean fish names with autocomplete, collects them
 * into a list, and gets recommended fishing spots that cover those fish. On load, two XML files
 * fill dtFishNames (each name paired with a jamo code string from ProcessHangul, used for prefix
 * matching) and dtFishingSpot (each spot with its fish list wrapped in ';'). Keystrokes in the
 * input box filter the popup list lbResult, and Enter or a click sends the name through AddFish,
 * which appends it to rtxtFishName as "name, ". The search buttons split that text back into names
 * for SearchFishingSpot, which repeatedly picks the spot covering the most remaining fish. Results
 * go into the shared fields MissingFish and SearchResult, which each button resets first.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public partial class FormFishing : Form
    {
        /// <summary>
        /// Autocomplete popup. It is created in FormFishing_Load rather than in the designer, so it
        /// is null until Load has run.
        /// </summary>
        ListBox lbResult;
        /// <summary>
        /// Columns Name and Code. Code is ProcessHangul(Name), so a partly typed name matches with
        /// a prefix LIKE on Code.
        /// </summary>
        DataTable dtFishNames;
        /// <summary>
        /// Columns Spot and Fish. Fish always starts and ends with ';' after Load, so that whole
        /// names can be matched.
        /// </summary>
        DataTable dtFishingSpot;
        IFormMain _frmMain;

        public FormFishing(IFormMain frmMain)
        {
            _frmMain = frmMain;

            InitializeComponent();
        }

        /// <summary>
        /// 물고기 단어, 낚시터 목록 불러오기
        /// </summary>
        private DataSet GetFishNames()
        {
            try
            {
                DataSet retDs = new DataSet();
                // Any failure here, whether the file is missing or the XML is malformed, lands in
                // the catch and ends the process. Environment.Exit does not return, so the null
                // return is never reached.
                retDs.ReadXml(Config.MAIN_PATH + "\\fishingFish.xml");
                return retDs;
            }
            catch
            {
                MessageBox.Show("[낚시일기 데이터1] 로딩에 실패 했습니다.\r\n프로그램을 종료 합니다.");
                Environment.Exit(-999);
                return null;
            }
        }
        /// <summary>
        /// 낚시터, 들어 있는 물고기 리스트
        /// </summary>
        /// <returns></returns>
        private DataSet GetFishingSpot()
        {
            try
            {
                DataSet retDs = new DataSet();
                // Same failure handling as GetFishNames: a message box, then the process exits
                // with -999.
                retDs.ReadXml(Config.MAIN_PATH + "\\fishingSpot.xml");
                return retDs;
            }
            catch
            {
                MessageBox.Show("[낚시일기 데이터2] 로딩에 실패 했습니다.\r\n프로그램을 종료 합니다.");
                Environment.Exit(-999);
                return null;
            }
        }

        /// <summary>
        /// 입력된 문자열 한글자 한글자 분해 해서
        /// 분해된 문자열을 조합한 문자열 반환함
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string ProcessHangul(string str)
        {
            int uniValue, t1, t2, t3;
            string res = "";
            for (int i = 0; i < str.Length; i++)
            {
                // Accepts the compatibility jamo range and the precomposed syllable range (44032
                // to 0xD7A3). Syllables are 44032 + (initial*21 + medial)*28 + final, which is why
                // the code below divides by 588 (21*28) and then by 28.
                if ((str[i] >= 12593 && str[i] <= 12686) || (str[i] >= 44032 && str[i] <= '\uD7A3'))
                {
                    // For a lone jamo this value is negative. With C#'s truncating division, t1,
                    // t2 and t3 all come out negative. For example, 12593-44032 = -31439, and
                    // -31439/588 gives -53.
                    uniValue = str[i] - 44032;
                    t1 = uniValue / 588;		// 문자의 첫문자
                    uniValue %= 588;
                    t2 = uniValue / 28;		// 문자의 중간 문자
                    uniValue %= 28;
                    t3 = uniValue;
                    if (t1 >= 0)
                    {
                        // Appends the table entry as a decimal number. For example, 44032 gives
                        // t1=0, t2=0, t3=0, so the output is "12593 12623 ". A typed lone 12593
                        // gives "12593 " through the else branch, which is a prefix of that code,
                        // so an unfinished syllable still matches.
                        res = String.Concat((res), firstGroup[t1], " ");
                    }
                    else
                    {
                        res = String.Concat((res), (Convert.ToInt32(str[i])), " ");
                    }
                    if (t2 >= 0)
                    {
                        res = String.Concat((res), middleGroup[t2], " ");
                    }
                    // A final index of 0 means the syllable has no final consonant, so nothing is
                    // emitted for it.
                    if (t3 != 0 && t3 >= 0)
                    {
                        res = String.Concat((res), lastGroup[t3], " ");
                    }
                }//(str[i] >= 12593 && str[i] <= 12686) || (str[i] >= 44032 && str[i] <= '\uD7A3')
                else
                {
                    // Spaces are dropped, so "a b" and "ab" produce the same code. Every other
                    // character is emitted as its decimal code.
                    if (str[i] != ' ')
                    {
                        res += (Convert.ToInt32(str[i])).ToString() + " ";              //자음이나 모음이 아님 
                    }
                }
            }//forend

            return res;
        }

        /// <summary>
        /// Copies the selected rows into a new table with the same schema, ready for ListBox
        /// binding. Returns null, not an empty table, when nothing matched, so callers must check
        /// for null.
        /// </summary>
        private DataTable ConvertDataTable(DataRow[] dRows)
        {
            DataTable dt;

            if (dRows.Length > 0)
            {
                dt = dRows[0].Table.Clone();
            }
            else
                return null;

            foreach (DataRow dRow in dRows)
            {
                DataRow newRow = dt.NewRow();
                // The item array is cloned, so the new row does not share the array object with
                // the source row.
                newRow.ItemArray = (object[])dRow.ItemArray.Clone();
                dt.Rows.Add(newRow);
            }

            return dt;
        }

        private void FormFishing_Load(object sender, EventArgs e)
        {
            //물고기 단어, 낚시터 목록 불러오기
            DataSet dsName = GetFishNames();

            // 물고기 이름 리스트박스
            lbResult = new ListBox();
            Point lo = this.txtInputFishName.Location;
            // Places the popup just under the input box, 6 px right and 25 px down, and brings it
            // to the front so it overlays the controls below.
            Point pt = new System.Drawing.Point(lo.X + 6, lo.Y + 25);
            lbResult.Size = new Size(200, 150);
            lbResult.Location = pt;
            lbResult.Hide();
            this.Controls.Add(lbResult);
            lbResult.BringToFront();

            lbResult.MouseLeave += new EventHandler(lbResult_MouseLeave);
            lbResult.KeyUp += new KeyEventHandler(lbResult_KeyUp);
            lbResult.Click += new EventHandler(lbResult_Click);

            dtFishNames = new DataTable();
            DataColumn colName = new DataColumn("Name", typeof(string));
            DataColumn colV = new DataColumn("Code", typeof(string));

            dtFishNames.Columns.Add(colName);
            dtFishNames.Columns.Add(colV);

            // Reads only the first table of the XML and expects a "Name" column in it.
            foreach (DataRow drT in dsName.Tables[0].Rows)
            {
                string rStr = ProcessHangul(drT["Name"].ToString());
                DataRow dr = dtFishNames.NewRow();
                dr["Name"] = drT["Name"].ToString();
                dr["Code"] = rStr;
                dtFishNames.Rows.Add(dr);
            }

            //낚시터 정보
            DataSet dsSpot = GetFishingSpot();

            dtFishingSpot = new DataTable();
            DataColumn colNameSpot = new DataColumn("Spot", typeof(string));
            DataColumn colFishSpot = new DataColumn("Fish", typeof(string));

            dtFishingSpot.Columns.Add(colNameSpot);
            dtFishingSpot.Columns.Add(colFishSpot);

            foreach (DataRow drT in dsSpot.Tables[0].Rows)
            {
                DataRow dr = dtFishingSpot.NewRow();
                dr["Spot"] = drT["Spot"].ToString();
                string Fish = drT["Fish"].ToString();
                // Wraps the list in ';' so that a search can use '%;name;%' to match whole
                // entries. For example, "A;B" is stored as ";A;B;". Without this, the first and
                // last fish of a spot would never match.
                if (!Fish.StartsWith(";"))
                {
                    Fish = ";" + Fish;
                }
                if (!Fish.EndsWith(";"))
                {
                    Fish += ";";
                }

                dr["Fish"] = Fish;
                dtFishingSpot.Rows.Add(dr);
            }
        }

        private void lbResult_MouseLeave(object sender, EventArgs e)
        {
            // The popup closes as soon as the mouse leaves it, even if nothing was chosen.
            lbResult.Hide();
        }

        private void lbResult_Click(object sender, EventArgs e)
        {
            if (lbResult.SelectedIndex >= 0)
            {
                this.txtInputFishName.Text = lbResult.Text;
                this.txtInputFishName.Focus();
                // Reuses the Enter path of the text box, so a clicked suggestion is validated and
                // added exactly as if it had been typed.
                txtInputFishName_KeyUp(txtInputFishName, new KeyEventArgs(Keys.Enter));
            }
        }

        private void lbResult_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys only preview the highlighted name in the text box. Enter commits it.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (lbResult.SelectedIndex >= 0)
                {
                    this.txtInputFishName.Text = lbResult.Text;
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                lbResult.Hide();
                this.txtInputFishName.Focus();
                txtInputFishName_KeyUp(txtInputFishName, new KeyEventArgs(Keys.Enter));
            }
        }

        private void txtInputFishName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // On an unknown name AddFish has already cleared the box. Marking the key as
                // handled stops further handling of this Enter.
                if (!AddFish())
                {
                    e.Handled = true;
                }
                else
                {
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (lbResult.Items.Count > 0)
                {
                    // Down selects the first suggestion and moves focus into the list, so later
                    // arrow keys go to lbResult_KeyUp.
                    lbResult.SelectedIndex = 0;
                    this.txtInputFishName.Text = lbResult.Text;
                    lbResult.Focus();
                }
            }
            else
            {
                string strinputName = this.txtInputFishName.Text.Trim();
                if (strinputName == "")
                {
                    // Unbinding the data source before hiding leaves no stale suggestions when the
                    // popup is shown again.
                    lbResult.DataSource = null;
                    lbResult.Hide();
                }
                else if (strinputName != "")
                {
                    string res = ProcessHangul(strinputName);
                    // The typed text is turned into the same jamo code as the stored names, and
                    // the filter matches any name whose code starts with it.
                    DataRow[] drSearch = dtFishNames.Select("Code LIKE '" + res + "%'");
                    DataTable dtSearch = ConvertDataTable(drSearch);

                    if (dtSearch != null && dtSearch.Rows.Count > 0)
                    {
                        lbResult.DisplayMember = "Name";
                        lbResult.ValueMember = "Code";
                        lbResult.DataSource = dtSearch;
                        // Clears the selection that data binding sets by default, so the text box
                        // is not overwritten until the user moves into the list.
                        lbResult.SelectedIndex = -1;
                        lbResult.Show();
                    }
                    else
                    {
                        lbResult.DataSource = null;
                        lbResult.Hide();
                    }
                }
            }
        }

        private void btnFishAdd_Click(object sender, EventArgs e)
        {
            AddFish();
        }

        /// <summary>
        /// Accepts only names that exactly equal a Name loaded from the XML. An unknown name
        /// empties the input and returns false. A name that is already listed returns true but is
        /// neither appended again nor cleared from the box.
        /// </summary>
        private bool AddFish()
        {
            string inputFishName = this.txtInputFishName.Text.Trim();

            bool bExistsName = false;
            if (dtFishNames != null && dtFishNames.Rows.Count > 0)
            {
                for (int i = 0; i < dtFishNames.Rows.Count; i++)
                {
                    if (inputFishName.Equals(dtFishNames.Rows[i]["Name"].ToString()))
                    {
                        bExistsName = true;
                        break;
                    }
                }
            }

            if (bExistsName == false)
            {
                txtInputFishName.Clear();
                txtInputFishName.Focus();
                return false;
            }

            // The list text ends with ", ", so splitting leaves a trailing empty entry. That entry
            // does not affect the Contains check for a non-empty name.
            if (!this.rtxtFishName.Text.Split(new string[] { ", " }, StringSplitOptions.None).Contains(inputFishName))
            {
                // Placing the caret at the end before setting SelectionColor makes the appended
                // name blue and the separator black.
                rtxtFishName.SelectionStart = rtxtFishName.TextLength;
                rtxtFishName.SelectionColor = Color.Blue;
                rtxtFishName.AppendText(inputFishName);

                rtxtFishName.SelectionStart = rtxtFishName.TextLength;
                rtxtFishName.SelectionColor = Color.Black;
                rtxtFishName.AppendText(", ");
                this.txtInputFishName.Clear();
            }
            return true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            rtxtFishName.Clear();
            rtxtFishingSpot.Clear();
        }

        private void btnFindFishingSpot_Click(object sender, EventArgs e)
        {
            /*
            물고기 종류가 많아 질수록 추천 낚시터 찾기에 시간이 많이 걸림.
            문제가 되는 구분은 "A, B, C, D, E" 처럼 나열됨.
            A => {"B1": "A, B" }, {"B2": "A, B, C"}, {"B2": "A, B, C, D"}...
            B => {"B3": "A, B, D"}...
            C=> {...}
            위 데이터를 뒤져서 가장 많이 포함 된 a, b, c... 가 가장 유리한 낚시터 임.
            ==> A, B, C, D, E 조합으로 낚시터를 찾는게 아니고
            A, B, C, D 로 나머지 E 물고기를 먹을수 있는 낚시터를 찾는식 
            */

            MissingFish = string.Empty;
            // These fields accumulate across the recursive calls of SearchFishingSpot, so they
            // must be cleared before each new search.
            SearchResult.Clear();
            rtxtFishingSpot.Clear();

            string[] arrInputT = rtxtFishName.Text.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
            List<string> arrInputText = arrInputT.ToList();

            SearchFishingSpot(arrInputText);
            for (int iRstCount = 0; iRstCount < SearchResult.Count; iRstCount++)
            {
                // Each line shows "Spot(count): fish, fish". Rank 1 comes from the first level of
                // recursion, which covers the most fish.
                rtxtFishingSpot.AppendText("-" + (iRstCount + 1).ToString() + "순위: " + SearchResult[iRstCount] + "\r\n");
            }
            if (!String.IsNullOrEmpty(MissingFish)) rtxtFishingSpot.AppendText("DB에 검색되지 않은 물고기: " + MissingFish);
        }

        /// <summary>
        /// Records that Fish can be caught at Spot. It either starts a new entry with COUNT 1 or
        /// appends to the existing entry's fish text and increments its count. The list is scanned
        /// linearly by spot name.
        /// </summary>
        private void AddFish(string Spot, string Fish, ref List<ST_SPOT_RANK> arrRet)
        {
            int idx = -1;
            for (int i = 0; i < arrRet.Count; i++)
            {
                if (Spot.Equals(arrRet[i].SPOT))
                {
                    idx = i;
                    break;
                }
            }

            if (idx < 0)
            {
                ST_SPOT_RANK stSpotRank = new ST_SPOT_RANK();
                stSpotRank.SPOT = Spot;
                stSpotRank.FISH = Fish;
                stSpotRank.COUNT = 1;
                arrRet.Add(stSpotRank);
            }
            else
            {
                // update
                ST_SPOT_RANK stSpotRank = arrRet[idx];
                stSpotRank.FISH += ", " + Fish;
                stSpotRank.COUNT++;
                // ST_SPOT_RANK is a struct, so the edited copy must be written back. Without this
                // line the update would be lost.
                arrRet[idx] = stSpotRank;
            }
        }

        private struct ST_SPOT_RANK
        {
            public string SPOT;
            public string FISH;
            public int COUNT;
        }

        private string MissingFish = string.Empty;
        List<string> SearchResult = new List<string>();

        /// <summary>
        /// Makes a value literal inside a DataTable LIKE pattern. Quotes are doubled, and the
        /// wildcard characters * and %, along with the brackets, are wrapped in [ ].
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\'')
                    sb.Append("''");
                else if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Works as a greedy cover. It counts, for each spot, how many of the requested fish it
        /// holds, reports the best spot, removes the fish that spot covers and recurses on the
        /// rest. Example: with input A,B,C and spots S1={A,B}, S2={B,C}, S3={C}, the counts are
        /// 2,2,1. The first pick is S1 or S2, and C or A is then covered at the next level.
        /// </summary>
        private void SearchFishingSpot(List<string> arrSearchList)
        {
            List<ST_SPOT_RANK> arrSpotRank = new List<ST_SPOT_RANK>();
            // Iterates over a copy because the loop removes fish from arrSearchList.
            foreach (string sSearchT in arrSearchList.ToList())
            {
                DataRow[] drs = dtFishingSpot.Select("Fish LIKE '%;" + EscapeLikeValue(sSearchT) + ";%'");

                int iCountT = drs.Count();
                if (iCountT > 0)
                {
                    for (int j = 0; j < drs.Count(); j++)
                    {
                        AddFish(drs[j]["Spot"].ToString(), sSearchT, ref arrSpotRank);
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(MissingFish)) MissingFish += ", ";
                    MissingFish += sSearchT;
                    // A fish found at no spot is recorded once and dropped, so later levels never
                    // see it again.
                    arrSearchList.Remove(sSearchT);
                }
            }

            if (arrSpotRank.Count > 0)
            {
                // Sorts by descending COUNT. List.Sort is not stable, so the order among spots
                // with equal counts is not fixed.
                arrSpotRank.Sort(delegate (ST_SPOT_RANK A, ST_SPOT_RANK B)
                {
                    if (A.COUNT > B.COUNT)
                        return -1;
                    else if (A.COUNT < B.COUNT)
                        return 1;
                    else
                        return 0;
                });

                SearchResult.Add(string.Format("{0}({1}): {2}", arrSpotRank[0].SPOT, arrSpotRank[0].COUNT.ToString(), arrSpotRank[0].FISH));
                string[] fishList = arrSpotRank[0].FISH.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string s in fishList)
                {
                    arrSearchList.Remove(s);
                }

                // The recursion ends because the chosen spot covers at least one of the remaining
                // fish. Every remaining fish has a spot, since fish without one were dropped
                // above, so the list shrinks with each call.
                if (arrSearchList.Count > 0)
                {
                    SearchFishingSpot(arrSearchList);
                }
            }
        }

        private void btnViewAll_Click(object sender, EventArgs e)
        {
            MissingFish = string.Empty;
            SearchResult.Clear();
            rtxtFishingSpot.Clear();

            string[] arrInputT = rtxtFishName.Text.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
            List<string> arrInputText = arrInputT.ToList();

            SearchFishingSpot(arrInputText);

            rtxtFishingSpot.AppendText("** 전체 데이터 **\r\n");

            // Lists every spot with its stored Fish text, including the ';' delimiters added in
            // Load.
            for (int i = 0; i < dtFishingSpot.Rows.Count; i++)
            {
                rtxtFishingSpot.AppendText("-" + dtFishingSpot.Rows[i]["Spot"].ToString() + ": " + dtFishingSpot.Rows[i]["Fish"].ToString() + "\r\n");
            }
        }

        // 자료입력한글코드(초성배/2)+0xac00|자료입력한글코드(중성배/28)+0xac00|자료입력한글코드(종성)+0xac00
        private static int[] firstGroup =
          {        // 초성
            0x3131 ,0x3132 ,0x3134 ,0x3137 ,0x3138 ,0x3139
            ,0x3141 ,0x3142 ,0x3143 ,0x3145 ,0x3146 ,0x3147
            ,0x3148 ,0x3149 ,0x314a ,0x314b ,0x314c ,0x314d ,0x314e
        };
        private static int[] middleGroup =
          {       // 중성
            0x314f ,0x3150 ,0x3151 ,0x3152 ,0x3153 ,0x3154
            ,0x3155 ,0x3156 ,0x3157 ,0x3158 ,0x3159 ,0x315a
            ,0x315b ,0x315c ,0x315d ,0x315e ,0x315f ,0x3160 ,0x3161 ,0x3162 ,0x3163
        };
        private static int[] lastGroup =
          {      // 종성
            0x0000 ,0x3131 ,0x3132 ,0x3133 ,0x3134 ,0x3135 ,0x3136
            ,0x3137 ,0x3139 ,0x313a ,0x313b ,0x313c ,0x313d ,0x313e
            ,0x313f ,0x3140 ,0x3141 ,0x3142 ,0x3144 ,0x3145 ,0x3146
            ,0x3147 ,0x3148 ,0x314a ,0x314b ,0x314c ,0x314d ,0x314e
        };
    }
}
