/*
 * Loads a quiz file of "text|answer" lines into memory and lets the user search it as they type,
 * showing matches in a two-column grid. ReadQuizDB runs once from the Load handler and stores each
 * entry twice: the original text, and a copy reduced to Hangul initial consonants by divjaso. Each
 * text change clears the grid. From two characters on, SearchQuiz scans every entry against either
 * the original text or the consonant copy, with optional prefix-only and space-ignoring matching.
 * initGrid must create the columns before the resize handler runs, because that handler reads
 * column widths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace _solleTiaLauncher
{
    public class FormQuizOX : Form
    {
        public enum QUIZ_TYPE { OX, CHOSUNG };
        /// <summary>
        /// QUESTION holds the initial-consonant form of the text, HINT holds the original text as
        /// read, and ANSWER holds the trimmed second field.
        /// </summary>
        public struct ST_QUIZ_FORMAT { public string QUESTION; public string HINT; public string ANSWER; };
        private TextBox txtQuestion;
        private CheckBox chkOnTop;
        private DataGridView grdResult;
        private TableLayoutPanel tlMainLayout;
        private Panel pnlTop;
        private Panel pnlBottom;
        private Label lblQuizCnt;
        private Button btnClear;
        private CheckBox chkAsc;
        private CheckBox chkIgnoreSpace;
        private Label lblResultCnt;
        private RadioButton rdoFullword;
        private RadioButton rdoInitial;
        /// <summary>
        /// Filled once by ReadQuizDB during Load and only read after that; SearchQuiz walks it in
        /// file order.
        /// </summary>
        List<ST_QUIZ_FORMAT> QUIZ = new List<ST_QUIZ_FORMAT>();
        /// <summary>
        /// Used only by ReadQuizDB, where the OX type turns on the O/X answer check.
        /// </summary>
        QUIZ_TYPE _quizType = QUIZ_TYPE.OX;
        /// <summary>
        /// A file name that ReadQuizDB joins to Config.MAIN_PATH with a backslash.
        /// </summary>
        string _strQuizFile = "QuizDB_OX.xml";
        private System.ComponentModel.IContainer components = null;

        public FormQuizOX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before these fields are
        /// set. The fields must be set before Load, which is when the file is read.
        /// </summary>
        public FormQuizOX(QUIZ_TYPE quizType, string strQuizFile) : this()
        {
            _quizType = quizType;
            _strQuizFile = strQuizFile;
        }

        private void txtQuestion_TextChanged(object sender, EventArgs e)
        {
            if (rdoInitial.Checked)
                System.Windows.Forms.SendKeys.Send("{RIGHT}");      // 키보드우측 입력하기

            grdResult.Rows.Clear();

            // With zero or one character the grid stays empty after the clear above, and the
            // result label is not updated.
            if (txtQuestion.Text.Length > 1)
            {
                SearchQuiz(txtQuestion.Text);
            }
        }

        private void SearchQuiz(string strSearch)
        {
            int hitCnt = 0;
            for (int idx = 0; idx < QUIZ.Count; idx++)
            {
                bool matched = false;
                string strMatched = string.Empty;
                // The full-word option compares against the original text. Otherwise the
                // comparison uses the consonant-only copy, so typing "ㄱㄴ" can match "가나다".
                if (rdoFullword.Checked)
                {
                    strMatched = QUIZ[idx].HINT.ToUpper();
                }
                else
                {
                    strMatched = QUIZ[idx].QUESTION.ToUpper();
                }

                // Spaces are removed from both sides only while this option is on, so "ab c" then
                // matches "abc".
                if (chkIgnoreSpace.Checked)
                {
                    strMatched = strMatched.Replace(" ", "");
                    strSearch = strSearch.Replace(" ", "");
                }

                // Both sides are upper-cased. With the prefix option the match must start at 0,
                // otherwise any position counts. Example: stored "ㄱㄴㄷ" and search "ㄴㄷ" give found
                // 1, which is listed only when the prefix option is off.
                int found = strMatched.IndexOf(strSearch.ToUpper(), 0);
                if ((chkAsc.Checked && found == 0) || (!chkAsc.Checked && found >= 0))
                {
                    matched = true;
                }

                if (matched)
                {
                    hitCnt++;

                    // hitCnt keeps counting past 50, so the label reports every match while the
                    // grid shows at most 50 rows.
                    if (hitCnt > 50)  
                    {
                        continue;
                    }

                    grdResult.Rows.Add();
                    // AllowUserToAddRows is false (see initGrid), so there is no placeholder row,
                    // and Count - 1 is the row just added.
                    int rowIdx = grdResult.Rows.Count - 1;
                    grdResult[0, rowIdx].Value = QUIZ[idx].HINT;
                    grdResult[1, rowIdx].Value = QUIZ[idx].ANSWER;
                    // Answer O gives light blue, X gives salmon, and any other answer gives lime.
                    // A row's own style takes precedence over the alternating color set in
                    // initGrid.
                    Color bg = (("O".Equals(QUIZ[idx].ANSWER.Trim())) ? Color.LightBlue : ("X".Equals(QUIZ[idx].ANSWER.Trim())) ? Color.Salmon : Color.Lime);
                    grdResult.Rows[rowIdx].DefaultCellStyle.BackColor = bg;

                    // OX퀴즈용: 정답이 문제 뒷부분에 부정어가 포함되어 있을때 시각적으로 강조하기
                    // The four ending checks are independent and apply the same style, so a text
                    // matching more than one is still styled once.
                    if (QUIZ[idx].HINT.EndsWith("없다", StringComparison.Ordinal))
                    {
                        grdResult.Rows[rowIdx].DefaultCellStyle.Font = new Font("Fixsys", 9F, FontStyle.Bold);
                        grdResult.Rows[rowIdx].DefaultCellStyle.ForeColor = Color.DarkBlue;
                    }

                    if (QUIZ[idx].HINT.EndsWith("않다", StringComparison.Ordinal))
                    {
                        grdResult.Rows[rowIdx].DefaultCellStyle.Font = new Font("Fixsys", 9F, FontStyle.Bold);
                        grdResult.Rows[rowIdx].DefaultCellStyle.ForeColor = Color.DarkBlue;
                    }

                    if (QUIZ[idx].HINT.EndsWith("아니다", StringComparison.Ordinal))
                    {
                        grdResult.Rows[rowIdx].DefaultCellStyle.Font = new Font("Fixsys", 9F, FontStyle.Bold);
                        grdResult.Rows[rowIdx].DefaultCellStyle.ForeColor = Color.DarkBlue;
                    }

                    if (QUIZ[idx].HINT.EndsWith("않는다", StringComparison.Ordinal))
                    {
                        grdResult.Rows[rowIdx].DefaultCellStyle.Font = new Font("Fixsys", 9F, FontStyle.Bold);
                        grdResult.Rows[rowIdx].DefaultCellStyle.ForeColor = Color.DarkBlue;
                    }
                }
            }
            lblResultCnt.Text = String.Format("검색결과: {0}", hitCnt);
            grdResult.ClearSelection();
        }

        private void txtQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            // Clearing the text raises TextChanged, which empties the grid. No search runs because
            // the length is 0.
            if (e.KeyCode == Keys.Escape)
            {
                txtQuestion.Text = string.Empty;
                lblResultCnt.Text = string.Empty;
            }
        }

        private void FormQuizOX_SizeChanged(object sender, EventArgs e)
        {
            lblQuizCnt.Left = grdResult.Right - lblQuizCnt.Width - 20;          // 로딩된 문제수 라벨 위치 조정
            // Column 0 takes the width left over after the answer column and a 60-pixel margin.
            // Example: grid 554, answer column 60 gives 434.
            grdResult.Columns[0].Width = grdResult.Width - grdResult.Columns[1].Width - 60;
        }

        private void chkOnTop_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = chkOnTop.Checked;
        }

        private void FormQuizOX_Load(object sender, EventArgs e)
        {
            // Defaults are always on top, prefix matching, and consonant mode. The search box is
            // still empty, so nothing is searched yet.
            chkOnTop.Checked = true;
            chkAsc.Checked = true;
            rdoInitial.Checked = true;
            rdoFullword.Checked = false;

            lblResultCnt.Text = string.Empty;

            // Ends the process with code -999 if the file cannot be opened or read.
            ReadQuizDB();
            lblQuizCnt.Text = string.Format("{0}문제 로딩됨.", QUIZ.Count);

            initGrid();
            // Called only after initGrid, because the handler indexes Columns[1].
            FormQuizOX_SizeChanged(null, null);

            txtQuestion.Select();
        }

        public void initGrid()
        {
            // Detaching the data source and clearing the columns lets this run more than once
            // without adding duplicate columns.
            grdResult.DataSource = null;
            grdResult.Columns.Clear();
            grdResult.ColumnCount = 2;
            grdResult.Columns[0].HeaderText = "문제";
            grdResult.Columns[1].HeaderText = "정답";
            grdResult.Columns[0].Width = 200;
            grdResult.Columns[1].Width = 60;
            grdResult.AlternatingRowsDefaultCellStyle.BackColor = Color.LightBlue;
            grdResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdResult.AllowUserToAddRows = false;
            grdResult.ClearSelection();
        }

        public void ReadQuizDB()
        {
            try
            {
                StreamReader stream;
                try
                {
                    // Any failure to open the file shows a message and exits at once.
                    stream = new StreamReader(Config.MAIN_PATH + "\\" + _strQuizFile);
                }
                catch
                {
                    MessageBox.Show("[OX퀴즈 족보 DB] 로딩에 실패 했습니다.\r\n프로그램을 종료 합니다.");
                    Environment.Exit(-999);
                    return;
                }

                stream.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                // Reads until Peek returns -1. Each line is split on every '|', but only the first
                // two fields are used.
                while (stream.Peek() > -1)
                {
                    string quiz = stream.ReadLine();
                    string[] spl = quiz.Split('|');
                    try
                    {
                        ST_QUIZ_FORMAT struc;
                        // A line without '|' makes spl[1] throw. The inner catch reports that line
                        // and skips it, and the remaining lines still load.
                        struc.QUESTION = divjaso(spl[0].Trim());
                        struc.HINT = spl[0].Trim();
                        struc.ANSWER = spl[1].Trim();

                        // 잘못된 문제등 체크하기
                        if (_quizType == QUIZ_TYPE.OX && (string.IsNullOrEmpty(struc.ANSWER) || (!"O".Equals(struc.ANSWER) && !"X".Equals(struc.ANSWER)))) // 빈정답은 없어야 한다.
                        {
                            // For the OX type, an answer that is not exactly "O" or "X" is
                            // reported but is still added below. The other type skips this check.
                            MessageBox.Show("문제DB에 오류가 발견 되었습니다:\r\n\r\n발견된 문제: " + quiz);
                        }

                        QUIZ.Add(struc);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("문제DB에 오류가 발견 되었습니다:\r\n\r\n발견된 문제: " + quiz);
                        // 1줄 Exception 무시하자
                    }
                }
                stream.Close();
            }
            catch (System.IO.FileNotFoundException)
            {
                MessageBox.Show("[OX퀴즈 족보 DB] 로딩에 실패 했습니다.\r\n족보파일이 존재 하지 않거나 방화벽이나 백신 프로그램등에서 파일에 접근할 권한을 허가하지 않았습니다.\r\n프로그램을 종료 합니다.");
                Environment.Exit(-999);
            }
            catch (Exception ex)
            {
                MessageBox.Show("[OX퀴즈 족보 DB] 로딩에 실패 했습니다.\r\n원인: " + ex.Message + "\r\n프로그램을 종료 합니다.");
                Environment.Exit(-999);
            }
        }

        private string divjaso(string hanChar)
        {
            // The 19 initial consonants in Unicode order, indexed by the quotient computed below.
            string Charjaso1 = "ㄱㄲㄴㄷㄸㄹㅁㅂㅃㅅㅆㅇㅈㅉㅊㅋㅌㅍㅎ";

            // Bounds of the Unicode precomposed Hangul syllable block. Anything outside it, such
            // as bare jamo, Latin letters, digits or spaces, is copied unchanged.
            ushort HanStart = 0xAC00;    // 분리초기화
            ushort HanEnd = 0xD7A3;     // 분리끝값.

            int HanjasoIndex1 = 0;
            int HanjasoIndex2 = 0;
            int HanjasoIndex3 = 0;

            ushort cCode = 0;
            StringBuilder ChosungBackup = new StringBuilder();
            char[] hanbuf = hanChar.ToCharArray();
            for( int i = 0; i < hanbuf.Length; i++)
            {
                cCode = Convert.ToUInt16(hanbuf[i]);
                if (cCode < HanStart || cCode > HanEnd) // 한글이 아니면
                {
                    ChosungBackup.Append(hanbuf[i]);
                }
                else
                {
                    ushort code = cCode;
                    code -= HanStart;
                    // Each initial consonant spans 21 vowels × 28 finals = 588 code points.
                    // Example: '나' is 0xB098, its offset is 1176, and 1176 / 588 = 2, which gives
                    // 'ㄴ'. The largest offset, 11171, gives index 18, the last entry.
                    HanjasoIndex1 = code / (21 * 28);
                    code %= (21 * 28);
                    HanjasoIndex2 = code / 28;
                    code %= 28;
                    HanjasoIndex3 = code;
                    ChosungBackup.Append(Charjaso1[HanjasoIndex1]);
                }
            }
            return ChosungBackup.ToString();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which clears the grid. Focus then returns to
            // the search box.
            txtQuestion.Text = string.Empty;
            txtQuestion.Select();
            lblResultCnt.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container, if one was created, before the base form disposes
            // its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: a fixed 35-pixel top panel with the mode buttons, search box,
        /// clear button and result count; a grid filling the middle; and a 30-pixel bottom panel
        /// with the options and loaded count. It also wires the text, key, click, load and resize
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuizOX));
            this.txtQuestion = new System.Windows.Forms.TextBox();
            this.chkOnTop = new System.Windows.Forms.CheckBox();
            this.grdResult = new System.Windows.Forms.DataGridView();
            this.tlMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblResultCnt = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblQuizCnt = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.chkIgnoreSpace = new System.Windows.Forms.CheckBox();
            this.chkAsc = new System.Windows.Forms.CheckBox();
            this.rdoInitial = new System.Windows.Forms.RadioButton();
            this.rdoFullword = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).BeginInit();
            this.tlMainLayout.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtQuestion
            // 
            this.txtQuestion.Font = new System.Drawing.Font("굴림", 10F);
            this.txtQuestion.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtQuestion.Location = new System.Drawing.Point(121, 3);
            this.txtQuestion.Name = "txtQuestion";
            this.txtQuestion.Size = new System.Drawing.Size(202, 23);
            this.txtQuestion.TabIndex = 0;
            this.txtQuestion.TextChanged += new System.EventHandler(this.txtQuestion_TextChanged);
            this.txtQuestion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuestion_KeyDown);
            // 
            // chkOnTop
            // 
            this.chkOnTop.AutoSize = true;
            this.chkOnTop.Location = new System.Drawing.Point(20, 3);
            this.chkOnTop.Name = "chkOnTop";
            this.chkOnTop.Size = new System.Drawing.Size(72, 16);
            this.chkOnTop.TabIndex = 1;
            this.chkOnTop.Text = "항상위로";
            this.chkOnTop.UseVisualStyleBackColor = true;
            this.chkOnTop.CheckedChanged += new System.EventHandler(this.chkOnTop_CheckedChanged);
            // 
            // grdResult
            // 
            this.grdResult.AllowUserToAddRows = false;
            this.grdResult.AllowUserToDeleteRows = false;
            this.grdResult.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("돋움", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(178)))), ((int)(((byte)(222)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdResult.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResult.Location = new System.Drawing.Point(3, 38);
            this.grdResult.MultiSelect = false;
            this.grdResult.Name = "grdResult";
            this.grdResult.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdResult.RowTemplate.Height = 20;
            this.grdResult.Size = new System.Drawing.Size(554, 112);
            this.grdResult.TabIndex = 14;
            // 
            // tlMainLayout
            // 
            this.tlMainLayout.ColumnCount = 1;
            this.tlMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlMainLayout.Controls.Add(this.grdResult, 0, 1);
            this.tlMainLayout.Controls.Add(this.pnlTop, 0, 0);
            this.tlMainLayout.Controls.Add(this.pnlBottom, 0, 2);
            this.tlMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMainLayout.Location = new System.Drawing.Point(0, 0);
            this.tlMainLayout.Name = "tlMainLayout";
            this.tlMainLayout.RowCount = 3;
            this.tlMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlMainLayout.Size = new System.Drawing.Size(560, 183);
            this.tlMainLayout.TabIndex = 15;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.rdoFullword);
            this.pnlTop.Controls.Add(this.rdoInitial);
            this.pnlTop.Controls.Add(this.lblResultCnt);
            this.pnlTop.Controls.Add(this.btnClear);
            this.pnlTop.Controls.Add(this.txtQuestion);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(3, 3);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(554, 29);
            this.pnlTop.TabIndex = 15;
            // 
            // lblResultCnt
            // 
            this.lblResultCnt.AutoSize = true;
            this.lblResultCnt.Location = new System.Drawing.Point(409, 9);
            this.lblResultCnt.Name = "lblResultCnt";
            this.lblResultCnt.Size = new System.Drawing.Size(53, 12);
            this.lblResultCnt.TabIndex = 3;
            this.lblResultCnt.Text = "검색완료";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(329, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblQuizCnt
            // 
            this.lblQuizCnt.AutoSize = true;
            this.lblQuizCnt.Location = new System.Drawing.Point(476, 4);
            this.lblQuizCnt.Name = "lblQuizCnt";
            this.lblQuizCnt.Size = new System.Drawing.Size(69, 12);
            this.lblQuizCnt.TabIndex = 1;
            this.lblQuizCnt.Text = "문제 로딩됨";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.chkIgnoreSpace);
            this.pnlBottom.Controls.Add(this.chkAsc);
            this.pnlBottom.Controls.Add(this.chkOnTop);
            this.pnlBottom.Controls.Add(this.lblQuizCnt);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(3, 156);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(554, 24);
            this.pnlBottom.TabIndex = 16;
            // 
            // chkIgnoreSpace
            // 
            this.chkIgnoreSpace.AutoSize = true;
            this.chkIgnoreSpace.Location = new System.Drawing.Point(220, 3);
            this.chkIgnoreSpace.Name = "chkIgnoreSpace";
            this.chkIgnoreSpace.Size = new System.Drawing.Size(100, 16);
            this.chkIgnoreSpace.TabIndex = 6;
            this.chkIgnoreSpace.Text = "띄어쓰기 무시";
            this.chkIgnoreSpace.UseVisualStyleBackColor = true;
            // 
            // chkAsc
            // 
            this.chkAsc.AutoSize = true;
            this.chkAsc.Location = new System.Drawing.Point(98, 3);
            this.chkAsc.Name = "chkAsc";
            this.chkAsc.Size = new System.Drawing.Size(116, 16);
            this.chkAsc.TabIndex = 5;
            this.chkAsc.Text = "첫 글자부터 일치";
            this.chkAsc.UseVisualStyleBackColor = true;
            // 
            // rdoInitial
            // 
            this.rdoInitial.AutoSize = true;
            this.rdoInitial.Location = new System.Drawing.Point(3, 6);
            this.rdoInitial.Name = "rdoInitial";
            this.rdoInitial.Size = new System.Drawing.Size(47, 16);
            this.rdoInitial.TabIndex = 4;
            this.rdoInitial.TabStop = true;
            this.rdoInitial.Text = "초성";
            this.rdoInitial.UseVisualStyleBackColor = true;
            // 
            // rdoFullword
            // 
            this.rdoFullword.AutoSize = true;
            this.rdoFullword.Location = new System.Drawing.Point(56, 7);
            this.rdoFullword.Name = "rdoFullword";
            this.rdoFullword.Size = new System.Drawing.Size(59, 16);
            this.rdoFullword.TabIndex = 5;
            this.rdoFullword.TabStop = true;
            this.rdoFullword.Text = "풀워드";
            this.rdoFullword.UseVisualStyleBackColor = true;
            // 
            // FormQuizOX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 183);
            this.Controls.Add(this.tlMainLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 120);
            this.Name = "FormQuizOX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OX퀴즈 족보 검색";
            this.Load += new System.EventHandler(this.FormQuizOX_Load);
            this.SizeChanged += new System.EventHandler(this.FormQuizOX_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).EndInit();
            this.tlMainLayout.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
