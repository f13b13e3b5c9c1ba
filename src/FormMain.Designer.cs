namespace _solleTiaLauncher
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.wbMain = new System.Windows.Forms.WebBrowser();
            this.tmrRunMabi = new System.Windows.Forms.Timer(this.components);
            this.pnlCaptcha = new System.Windows.Forms.Panel();
            this.btnCaptchaCancel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnInputCaptcha = new System.Windows.Forms.Button();
            this.txtInputCaptcha = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlOtp = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOtpCancel = new System.Windows.Forms.Button();
            this.btnInputOtp = new System.Windows.Forms.Button();
            this.txtInputOtp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.게임실행ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.게임실행ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.마비노기홈페이지ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.네이버채널링홈페이지ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도움ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.창관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.핫키관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.수집일기도우미ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.낚시일기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.평판작업도우미ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.네일평판용악보ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.이보나평판용프잼악보ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.요리도우미ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.이벤트퀴즈족보ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oX퀴즈족보ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.제로말판룰렛도우미ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.메이디의의뢰서도우미ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.환경설정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.실행비밀번호설정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.계정관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.설정백업ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.클라이언트버전변경ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.네이버채널링설치없이이용ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.패키지관리자ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.노기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nogi정보ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.버그리포팅ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.개발자명령어실행ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslServerVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLocalVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslHotkey = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslAdmin = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrMain = new System.Windows.Forms.Timer(this.components);
            this.btnWbMax = new System.Windows.Forms.Button();
            this.btnWbTest = new System.Windows.Forms.Button();
            this.pnlNaverCaptcha = new System.Windows.Forms.Panel();
            this.btnRefreshNaverCaptcha = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancelNaverCaptcha = new System.Windows.Forms.Button();
            this.btnInputNaverCaptcha = new System.Windows.Forms.Button();
            this.txtInputNaverCaptcha = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlNaverCaptchaImg = new System.Windows.Forms.Panel();
            this.gbMain.SuspendLayout();
            this.pnlCaptcha.SuspendLayout();
            this.pnlOtp.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlNaverCaptcha.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.btnClearLog);
            this.gbMain.Controls.Add(this.pnlMain);
            this.gbMain.Controls.Add(this.txtLog);
            this.gbMain.Location = new System.Drawing.Point(5, 28);
            this.gbMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbMain.Name = "gbMain";
            this.gbMain.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbMain.Size = new System.Drawing.Size(411, 290);
            this.gbMain.TabIndex = 8;
            this.gbMain.TabStop = false;
            // 
            // btnClearLog
            // 
            this.btnClearLog.BackColor = System.Drawing.Color.AliceBlue;
            this.btnClearLog.Location = new System.Drawing.Point(323, 260);
            this.btnClearLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(62, 25);
            this.btnClearLog.TabIndex = 23;
            this.btnClearLog.Text = "Clear";
            this.btnClearLog.UseVisualStyleBackColor = false;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Location = new System.Drawing.Point(5, 15);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(400, 210);
            this.pnlMain.TabIndex = 9;
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(5, 227);
            this.txtLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(400, 59);
            this.txtLog.TabIndex = 8;
            // 
            // wbMain
            // 
            this.wbMain.Location = new System.Drawing.Point(10, 48);
            this.wbMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wbMain.Name = "wbMain";
            this.wbMain.ScriptErrorsSuppressed = true;
            this.wbMain.ScrollBarsEnabled = false;
            this.wbMain.Size = new System.Drawing.Size(438, 85);
            this.wbMain.TabIndex = 9;
            this.wbMain.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbMain_DocumentCompleted);
            // 
            // tmrRunMabi
            // 
            this.tmrRunMabi.Interval = 1000;
            this.tmrRunMabi.Tick += new System.EventHandler(this.tmrRunMabi_Tick);
            // 
            // pnlCaptcha
            // 
            this.pnlCaptcha.BackColor = System.Drawing.Color.LightCoral;
            this.pnlCaptcha.Controls.Add(this.btnCaptchaCancel);
            this.pnlCaptcha.Controls.Add(this.label7);
            this.pnlCaptcha.Controls.Add(this.btnInputCaptcha);
            this.pnlCaptcha.Controls.Add(this.txtInputCaptcha);
            this.pnlCaptcha.Controls.Add(this.label6);
            this.pnlCaptcha.Controls.Add(this.wbMain);
            this.pnlCaptcha.Location = new System.Drawing.Point(441, 52);
            this.pnlCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCaptcha.Name = "pnlCaptcha";
            this.pnlCaptcha.Size = new System.Drawing.Size(600, 172);
            this.pnlCaptcha.TabIndex = 10;
            // 
            // btnCaptchaCancel
            // 
            this.btnCaptchaCancel.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCaptchaCancel.Location = new System.Drawing.Point(220, 138);
            this.btnCaptchaCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCaptchaCancel.Name = "btnCaptchaCancel";
            this.btnCaptchaCancel.Size = new System.Drawing.Size(62, 25);
            this.btnCaptchaCancel.TabIndex = 22;
            this.btnCaptchaCancel.Text = "취소";
            this.btnCaptchaCancel.UseVisualStyleBackColor = false;
            this.btnCaptchaCancel.Click += new System.EventHandler(this.btnCaptchaCancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(206, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "엔터키 혹은 입력 버튼을 누르십시오.";
            // 
            // btnInputCaptcha
            // 
            this.btnInputCaptcha.BackColor = System.Drawing.Color.AliceBlue;
            this.btnInputCaptcha.Location = new System.Drawing.Point(152, 138);
            this.btnInputCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInputCaptcha.Name = "btnInputCaptcha";
            this.btnInputCaptcha.Size = new System.Drawing.Size(62, 25);
            this.btnInputCaptcha.TabIndex = 20;
            this.btnInputCaptcha.Text = "입력";
            this.btnInputCaptcha.UseVisualStyleBackColor = false;
            this.btnInputCaptcha.Click += new System.EventHandler(this.btnInputCaptcha_Click);
            // 
            // txtInputCaptcha
            // 
            this.txtInputCaptcha.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtInputCaptcha.Location = new System.Drawing.Point(10, 138);
            this.txtInputCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtInputCaptcha.MaxLength = 50;
            this.txtInputCaptcha.Name = "txtInputCaptcha";
            this.txtInputCaptcha.Size = new System.Drawing.Size(137, 23);
            this.txtInputCaptcha.TabIndex = 19;
            this.txtInputCaptcha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInputCaptcha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInputCaptcha_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(234, 15);
            this.label6.TabIndex = 10;
            this.label6.Text = "로그인을 위해 아래의 보안문자를 입력 후,";
            // 
            // pnlOtp
            // 
            this.pnlOtp.BackColor = System.Drawing.Color.LightCoral;
            this.pnlOtp.Controls.Add(this.label4);
            this.pnlOtp.Controls.Add(this.btnOtpCancel);
            this.pnlOtp.Controls.Add(this.btnInputOtp);
            this.pnlOtp.Controls.Add(this.txtInputOtp);
            this.pnlOtp.Controls.Add(this.label2);
            this.pnlOtp.Location = new System.Drawing.Point(441, 237);
            this.pnlOtp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlOtp.Name = "pnlOtp";
            this.pnlOtp.Size = new System.Drawing.Size(292, 95);
            this.pnlOtp.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(276, 15);
            this.label4.TabIndex = 23;
            this.label4.Text = " U-OTP+ 앱을 실행 후, 인증번호를 입력해 주세요.";
            // 
            // btnOtpCancel
            // 
            this.btnOtpCancel.BackColor = System.Drawing.Color.AliceBlue;
            this.btnOtpCancel.Location = new System.Drawing.Point(217, 65);
            this.btnOtpCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOtpCancel.Name = "btnOtpCancel";
            this.btnOtpCancel.Size = new System.Drawing.Size(62, 25);
            this.btnOtpCancel.TabIndex = 22;
            this.btnOtpCancel.Text = "취소";
            this.btnOtpCancel.UseVisualStyleBackColor = false;
            this.btnOtpCancel.Click += new System.EventHandler(this.btnOtpCancel_Click);
            // 
            // btnInputOtp
            // 
            this.btnInputOtp.BackColor = System.Drawing.Color.AliceBlue;
            this.btnInputOtp.Location = new System.Drawing.Point(149, 65);
            this.btnInputOtp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInputOtp.Name = "btnInputOtp";
            this.btnInputOtp.Size = new System.Drawing.Size(62, 25);
            this.btnInputOtp.TabIndex = 20;
            this.btnInputOtp.Text = "입력";
            this.btnInputOtp.UseVisualStyleBackColor = false;
            this.btnInputOtp.Click += new System.EventHandler(this.btnInputOtp_Click);
            // 
            // txtInputOtp
            // 
            this.txtInputOtp.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtInputOtp.Location = new System.Drawing.Point(7, 65);
            this.txtInputOtp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtInputOtp.MaxLength = 50;
            this.txtInputOtp.Name = "txtInputOtp";
            this.txtInputOtp.Size = new System.Drawing.Size(137, 23);
            this.txtInputOtp.TabIndex = 19;
            this.txtInputOtp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInputOtp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInputOtp_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "OTP인증이 필요 합니다.";
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.게임실행ToolStripMenuItem,
            this.도움ToolStripMenuItem,
            this.환경설정ToolStripMenuItem,
            this.노기ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1145, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 게임실행ToolStripMenuItem
            // 
            this.게임실행ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.게임실행ToolStripMenuItem1,
            this.toolStripSeparator3,
            this.마비노기홈페이지ToolStripMenuItem,
            this.네이버채널링홈페이지ToolStripMenuItem});
            this.게임실행ToolStripMenuItem.Name = "게임실행ToolStripMenuItem";
            this.게임실행ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.게임실행ToolStripMenuItem.Text = "82실행";
            // 
            // 게임실행ToolStripMenuItem1
            // 
            this.게임실행ToolStripMenuItem1.Name = "게임실행ToolStripMenuItem1";
            this.게임실행ToolStripMenuItem1.Size = new System.Drawing.Size(202, 22);
            this.게임실행ToolStripMenuItem1.Text = "게임 실행";
            this.게임실행ToolStripMenuItem1.Click += new System.EventHandler(this.게임실행ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(199, 6);
            // 
            // 마비노기홈페이지ToolStripMenuItem
            // 
            this.마비노기홈페이지ToolStripMenuItem.Name = "마비노기홈페이지ToolStripMenuItem";
            this.마비노기홈페이지ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.마비노기홈페이지ToolStripMenuItem.Text = "마비노기 홈페이지";
            this.마비노기홈페이지ToolStripMenuItem.Click += new System.EventHandler(this.마비노기홈페이지ToolStripMenuItem_Click);
            // 
            // 네이버채널링홈페이지ToolStripMenuItem
            // 
            this.네이버채널링홈페이지ToolStripMenuItem.Name = "네이버채널링홈페이지ToolStripMenuItem";
            this.네이버채널링홈페이지ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.네이버채널링홈페이지ToolStripMenuItem.Text = "네이버 채널링 홈페이지";
            this.네이버채널링홈페이지ToolStripMenuItem.Click += new System.EventHandler(this.네이버채널링홈페이지ToolStripMenuItem_Click);
            // 
            // 도움ToolStripMenuItem
            // 
            this.도움ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.창관리ToolStripMenuItem,
            this.핫키관리ToolStripMenuItem,
            this.수집일기도우미ToolStripMenuItem,
            this.평판작업도우미ToolStripMenuItem,
            this.요리도우미ToolStripMenuItem,
            this.이벤트퀴즈족보ToolStripMenuItem});
            this.도움ToolStripMenuItem.Name = "도움ToolStripMenuItem";
            this.도움ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.도움ToolStripMenuItem.Text = "82도움";
            // 
            // 창관리ToolStripMenuItem
            // 
            this.창관리ToolStripMenuItem.Name = "창관리ToolStripMenuItem";
            this.창관리ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.창관리ToolStripMenuItem.Text = "마비 창 관리";
            this.창관리ToolStripMenuItem.Click += new System.EventHandler(this.창관리ToolStripMenuItem_Click);
            // 
            // 핫키관리ToolStripMenuItem
            // 
            this.핫키관리ToolStripMenuItem.Name = "핫키관리ToolStripMenuItem";
            this.핫키관리ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.핫키관리ToolStripMenuItem.Text = "핫키 관리";
            this.핫키관리ToolStripMenuItem.Click += new System.EventHandler(this.핫키관리ToolStripMenuItem_Click);
            // 
            // 수집일기도우미ToolStripMenuItem
            // 
            this.수집일기도우미ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.낚시일기ToolStripMenuItem});
            this.수집일기도우미ToolStripMenuItem.Name = "수집일기도우미ToolStripMenuItem";
            this.수집일기도우미ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.수집일기도우미ToolStripMenuItem.Text = "수집일기 도우미";
            // 
            // 낚시일기ToolStripMenuItem
            // 
            this.낚시일기ToolStripMenuItem.Name = "낚시일기ToolStripMenuItem";
            this.낚시일기ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.낚시일기ToolStripMenuItem.Text = "낚시일기";
            this.낚시일기ToolStripMenuItem.Click += new System.EventHandler(this.낚시일기ToolStripMenuItem_Click);
            // 
            // 평판작업도우미ToolStripMenuItem
            // 
            this.평판작업도우미ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.네일평판용악보ToolStripMenuItem,
            this.이보나평판용프잼악보ToolStripMenuItem});
            this.평판작업도우미ToolStripMenuItem.Name = "평판작업도우미ToolStripMenuItem";
            this.평판작업도우미ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.평판작업도우미ToolStripMenuItem.Text = "평판작업(악보) 도우미";
            // 
            // 네일평판용악보ToolStripMenuItem
            // 
            this.네일평판용악보ToolStripMenuItem.Name = "네일평판용악보ToolStripMenuItem";
            this.네일평판용악보ToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.네일평판용악보ToolStripMenuItem.Text = "네일 평판용 악보";
            this.네일평판용악보ToolStripMenuItem.Click += new System.EventHandler(this.네일평판용악보ToolStripMenuItem_Click);
            // 
            // 이보나평판용프잼악보ToolStripMenuItem
            // 
            this.이보나평판용프잼악보ToolStripMenuItem.Name = "이보나평판용프잼악보ToolStripMenuItem";
            this.이보나평판용프잼악보ToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.이보나평판용프잼악보ToolStripMenuItem.Text = "이보나 평판용(프잼) 악보";
            this.이보나평판용프잼악보ToolStripMenuItem.Click += new System.EventHandler(this.이보나평판용프잼악보ToolStripMenuItem_Click);
            // 
            // 요리도우미ToolStripMenuItem
            // 
            this.요리도우미ToolStripMenuItem.Name = "요리도우미ToolStripMenuItem";
            this.요리도우미ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.요리도우미ToolStripMenuItem.Text = "요리 도우미";
            this.요리도우미ToolStripMenuItem.Click += new System.EventHandler(this.요리도우미ToolStripMenuItem_Click);
            // 
            // 이벤트퀴즈족보ToolStripMenuItem
            // 
            this.이벤트퀴즈족보ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oX퀴즈족보ToolStripMenuItem,
            this.제로말판룰렛도우미ToolStripMenuItem,
            this.메이디의의뢰서도우미ToolStripMenuItem});
            this.이벤트퀴즈족보ToolStripMenuItem.Name = "이벤트퀴즈족보ToolStripMenuItem";
            this.이벤트퀴즈족보ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.이벤트퀴즈족보ToolStripMenuItem.Text = "이벤트 도우미";
            // 
            // oX퀴즈족보ToolStripMenuItem
            // 
            this.oX퀴즈족보ToolStripMenuItem.Name = "oX퀴즈족보ToolStripMenuItem";
            this.oX퀴즈족보ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.oX퀴즈족보ToolStripMenuItem.Text = "OX 퀴즈 족보";
            this.oX퀴즈족보ToolStripMenuItem.Click += new System.EventHandler(this.oX퀴즈족보ToolStripMenuItem_Click);
            // 
            // 제로말판룰렛도우미ToolStripMenuItem
            // 
            this.제로말판룰렛도우미ToolStripMenuItem.Name = "제로말판룰렛도우미ToolStripMenuItem";
            this.제로말판룰렛도우미ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.제로말판룰렛도우미ToolStripMenuItem.Text = "제로 말판 룰렛 도우미";
            this.제로말판룰렛도우미ToolStripMenuItem.Click += new System.EventHandler(this.제로말판룰렛도우미ToolStripMenuItem_Click);
            // 
            // 메이디의의뢰서도우미ToolStripMenuItem
            // 
            this.메이디의의뢰서도우미ToolStripMenuItem.Name = "메이디의의뢰서도우미ToolStripMenuItem";
            this.메이디의의뢰서도우미ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.메이디의의뢰서도우미ToolStripMenuItem.Text = "메이디의 의뢰서 도우미";
            this.메이디의의뢰서도우미ToolStripMenuItem.Visible = false;
            this.메이디의의뢰서도우미ToolStripMenuItem.Click += new System.EventHandler(this.메이디의의뢰서도우미ToolStripMenuItem_Click);
            // 
            // 환경설정ToolStripMenuItem
            // 
            this.환경설정ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.실행비밀번호설정ToolStripMenuItem,
            this.계정관리ToolStripMenuItem,
            this.toolStripSeparator2,
            this.설정백업ToolStripMenuItem,
            this.toolStripSeparator1,
            this.클라이언트버전변경ToolStripMenuItem,
            this.네이버채널링설치없이이용ToolStripMenuItem,
            this.패키지관리자ToolStripMenuItem});
            this.환경설정ToolStripMenuItem.Name = "환경설정ToolStripMenuItem";
            this.환경설정ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.환경설정ToolStripMenuItem.Text = "82설정";
            // 
            // 실행비밀번호설정ToolStripMenuItem
            // 
            this.실행비밀번호설정ToolStripMenuItem.Name = "실행비밀번호설정ToolStripMenuItem";
            this.실행비밀번호설정ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.실행비밀번호설정ToolStripMenuItem.Text = "실행 비밀번호 설정";
            this.실행비밀번호설정ToolStripMenuItem.Click += new System.EventHandler(this.실행비밀번호설정ToolStripMenuItem_Click);
            // 
            // 계정관리ToolStripMenuItem
            // 
            this.계정관리ToolStripMenuItem.Name = "계정관리ToolStripMenuItem";
            this.계정관리ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.계정관리ToolStripMenuItem.Text = "계정관리";
            this.계정관리ToolStripMenuItem.Click += new System.EventHandler(this.계정관리ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(215, 6);
            // 
            // 설정백업ToolStripMenuItem
            // 
            this.설정백업ToolStripMenuItem.Name = "설정백업ToolStripMenuItem";
            this.설정백업ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.설정백업ToolStripMenuItem.Text = "마비노기 설정백업";
            this.설정백업ToolStripMenuItem.Click += new System.EventHandler(this.설정백업ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(215, 6);
            // 
            // 클라이언트버전변경ToolStripMenuItem
            // 
            this.클라이언트버전변경ToolStripMenuItem.Name = "클라이언트버전변경ToolStripMenuItem";
            this.클라이언트버전변경ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.클라이언트버전변경ToolStripMenuItem.Text = "클라이언트 버전 변경";
            this.클라이언트버전변경ToolStripMenuItem.Click += new System.EventHandler(this.클라이언트버전변경ToolStripMenuItem_Click);
            // 
            // 네이버채널링설치없이이용ToolStripMenuItem
            // 
            this.네이버채널링설치없이이용ToolStripMenuItem.Name = "네이버채널링설치없이이용ToolStripMenuItem";
            this.네이버채널링설치없이이용ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.네이버채널링설치없이이용ToolStripMenuItem.Text = "네이버 채널링 무설치 이용";
            this.네이버채널링설치없이이용ToolStripMenuItem.Click += new System.EventHandler(this.네이버채널링설치없이이용ToolStripMenuItem_Click);
            // 
            // 패키지관리자ToolStripMenuItem
            // 
            this.패키지관리자ToolStripMenuItem.Name = "패키지관리자ToolStripMenuItem";
            this.패키지관리자ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.패키지관리자ToolStripMenuItem.Text = "패키지 관리자";
            this.패키지관리자ToolStripMenuItem.Visible = false;
            this.패키지관리자ToolStripMenuItem.Click += new System.EventHandler(this.패키지관리자ToolStripMenuItem_Click);
            // 
            // 노기ToolStripMenuItem
            // 
            this.노기ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nogi정보ToolStripMenuItem,
            this.toolStripSeparator4,
            this.버그리포팅ToolStripMenuItem,
            this.개발자명령어실행ToolStripMenuItem});
            this.노기ToolStripMenuItem.Name = "노기ToolStripMenuItem";
            this.노기ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.노기ToolStripMenuItem.Text = "82노기";
            // 
            // nogi정보ToolStripMenuItem
            // 
            this.nogi정보ToolStripMenuItem.Name = "nogi정보ToolStripMenuItem";
            this.nogi정보ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.nogi정보ToolStripMenuItem.Text = "solletia 정보";
            this.nogi정보ToolStripMenuItem.Click += new System.EventHandler(this.nogi정보ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(175, 6);
            // 
            // 버그리포팅ToolStripMenuItem
            // 
            this.버그리포팅ToolStripMenuItem.Name = "버그리포팅ToolStripMenuItem";
            this.버그리포팅ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.버그리포팅ToolStripMenuItem.Text = "버그리포팅";
            this.버그리포팅ToolStripMenuItem.Click += new System.EventHandler(this.버그리포팅ToolStripMenuItem_Click);
            // 
            // 개발자명령어실행ToolStripMenuItem
            // 
            this.개발자명령어실행ToolStripMenuItem.Name = "개발자명령어실행ToolStripMenuItem";
            this.개발자명령어실행ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.개발자명령어실행ToolStripMenuItem.Text = "개발자 명령어 실행";
            this.개발자명령어실행ToolStripMenuItem.Visible = false;
            this.개발자명령어실행ToolStripMenuItem.Click += new System.EventHandler(this.개발자명령어실행ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.tsslServerVer,
            this.toolStripStatusLabel4,
            this.tsslLocalVer,
            this.toolStripStatusLabel2,
            this.tsslHotkey,
            this.toolStripStatusLabel5,
            this.tsslAdmin});
            this.statusStrip1.Location = new System.Drawing.Point(0, 447);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1145, 25);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(55, 20);
            this.toolStripStatusLabel3.Text = "서버버전";
            // 
            // tsslServerVer
            // 
            this.tsslServerVer.Name = "tsslServerVer";
            this.tsslServerVer.Size = new System.Drawing.Size(55, 20);
            this.tsslServerVer.Text = "서버버전";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(55, 20);
            this.toolStripStatusLabel4.Text = "로컬버전";
            // 
            // tsslLocalVer
            // 
            this.tsslLocalVer.Name = "tsslLocalVer";
            this.tsslLocalVer.Size = new System.Drawing.Size(55, 20);
            this.tsslLocalVer.Text = "로컬버전";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(11, 20);
            this.toolStripStatusLabel2.Text = " ";
            // 
            // tsslHotkey
            // 
            this.tsslHotkey.Name = "tsslHotkey";
            this.tsslHotkey.Size = new System.Drawing.Size(71, 20);
            this.tsslHotkey.Text = "핫키 해제됨";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(11, 20);
            this.toolStripStatusLabel5.Text = " ";
            // 
            // tsslAdmin
            // 
            this.tsslAdmin.Name = "tsslAdmin";
            this.tsslAdmin.Size = new System.Drawing.Size(67, 20);
            this.tsslAdmin.Text = "관리자권한";
            // 
            // tmrMain
            // 
            this.tmrMain.Interval = 600;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // btnWbMax
            // 
            this.btnWbMax.Location = new System.Drawing.Point(260, 0);
            this.btnWbMax.Name = "btnWbMax";
            this.btnWbMax.Size = new System.Drawing.Size(75, 23);
            this.btnWbMax.TabIndex = 14;
            this.btnWbMax.Text = "wbMax";
            this.btnWbMax.UseVisualStyleBackColor = true;
            this.btnWbMax.Visible = false;
            this.btnWbMax.Click += new System.EventHandler(this.btnWbMax_Click);
            // 
            // btnWbTest
            // 
            this.btnWbTest.Location = new System.Drawing.Point(341, 0);
            this.btnWbTest.Name = "btnWbTest";
            this.btnWbTest.Size = new System.Drawing.Size(75, 23);
            this.btnWbTest.TabIndex = 15;
            this.btnWbTest.Text = "wbTest";
            this.btnWbTest.UseVisualStyleBackColor = true;
            this.btnWbTest.Visible = false;
            this.btnWbTest.Click += new System.EventHandler(this.btnWbTest_Click);
            // 
            // pnlNaverCaptcha
            // 
            this.pnlNaverCaptcha.BackColor = System.Drawing.Color.LightCoral;
            this.pnlNaverCaptcha.Controls.Add(this.pnlNaverCaptchaImg);
            this.pnlNaverCaptcha.Controls.Add(this.btnRefreshNaverCaptcha);
            this.pnlNaverCaptcha.Controls.Add(this.label1);
            this.pnlNaverCaptcha.Controls.Add(this.btnCancelNaverCaptcha);
            this.pnlNaverCaptcha.Controls.Add(this.btnInputNaverCaptcha);
            this.pnlNaverCaptcha.Controls.Add(this.txtInputNaverCaptcha);
            this.pnlNaverCaptcha.Controls.Add(this.label3);
            this.pnlNaverCaptcha.Location = new System.Drawing.Point(749, 228);
            this.pnlNaverCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlNaverCaptcha.Name = "pnlNaverCaptcha";
            this.pnlNaverCaptcha.Size = new System.Drawing.Size(292, 204);
            this.pnlNaverCaptcha.TabIndex = 16;
            // 
            // btnRefreshNaverCaptcha
            // 
            this.btnRefreshNaverCaptcha.BackColor = System.Drawing.Color.AliceBlue;
            this.btnRefreshNaverCaptcha.Location = new System.Drawing.Point(206, 148);
            this.btnRefreshNaverCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRefreshNaverCaptcha.Name = "btnRefreshNaverCaptcha";
            this.btnRefreshNaverCaptcha.Size = new System.Drawing.Size(73, 25);
            this.btnRefreshNaverCaptcha.TabIndex = 25;
            this.btnRefreshNaverCaptcha.Text = "새로고침";
            this.btnRefreshNaverCaptcha.UseVisualStyleBackColor = false;
            this.btnRefreshNaverCaptcha.Click += new System.EventHandler(this.btnRefreshNaverCaptcha_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 15);
            this.label1.TabIndex = 23;
            this.label1.Text = "아래 이미지를 보이는 대로 입력해주세요.";
            // 
            // btnCancelNaverCaptcha
            // 
            this.btnCancelNaverCaptcha.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCancelNaverCaptcha.Location = new System.Drawing.Point(217, 177);
            this.btnCancelNaverCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancelNaverCaptcha.Name = "btnCancelNaverCaptcha";
            this.btnCancelNaverCaptcha.Size = new System.Drawing.Size(62, 25);
            this.btnCancelNaverCaptcha.TabIndex = 22;
            this.btnCancelNaverCaptcha.Text = "취소";
            this.btnCancelNaverCaptcha.UseVisualStyleBackColor = false;
            this.btnCancelNaverCaptcha.Click += new System.EventHandler(this.btnCancelNaverCaptcha_Click);
            // 
            // btnInputNaverCaptcha
            // 
            this.btnInputNaverCaptcha.BackColor = System.Drawing.Color.AliceBlue;
            this.btnInputNaverCaptcha.Location = new System.Drawing.Point(149, 177);
            this.btnInputNaverCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInputNaverCaptcha.Name = "btnInputNaverCaptcha";
            this.btnInputNaverCaptcha.Size = new System.Drawing.Size(62, 25);
            this.btnInputNaverCaptcha.TabIndex = 20;
            this.btnInputNaverCaptcha.Text = "입력";
            this.btnInputNaverCaptcha.UseVisualStyleBackColor = false;
            this.btnInputNaverCaptcha.Click += new System.EventHandler(this.btnInputNaverCaptcha_Click);
            // 
            // txtInputNaverCaptcha
            // 
            this.txtInputNaverCaptcha.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtInputNaverCaptcha.Location = new System.Drawing.Point(7, 177);
            this.txtInputNaverCaptcha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtInputNaverCaptcha.MaxLength = 50;
            this.txtInputNaverCaptcha.Name = "txtInputNaverCaptcha";
            this.txtInputNaverCaptcha.Size = new System.Drawing.Size(136, 23);
            this.txtInputNaverCaptcha.TabIndex = 19;
            this.txtInputNaverCaptcha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInputNaverCaptcha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInputNaverCaptcha_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(242, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "네이버에서 보안문자 입력을 요구 했습니다.";
            // 
            // pnlNaverCaptchaImg
            // 
            this.pnlNaverCaptchaImg.Location = new System.Drawing.Point(11, 60);
            this.pnlNaverCaptchaImg.Name = "pnlNaverCaptchaImg";
            this.pnlNaverCaptchaImg.Size = new System.Drawing.Size(268, 91);
            this.pnlNaverCaptchaImg.TabIndex = 26;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1145, 472);
            this.Controls.Add(this.pnlNaverCaptcha);
            this.Controls.Add(this.btnWbTest);
            this.Controls.Add(this.btnWbMax);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnlOtp);
            this.Controls.Add(this.pnlCaptcha);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "solletia II";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.pnlCaptcha.ResumeLayout(false);
            this.pnlCaptcha.PerformLayout();
            this.pnlOtp.ResumeLayout(false);
            this.pnlOtp.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlNaverCaptcha.ResumeLayout(false);
            this.pnlNaverCaptcha.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.WebBrowser wbMain;
        private System.Windows.Forms.Timer tmrRunMabi;
        private System.Windows.Forms.Panel pnlCaptcha;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnInputCaptcha;
        private System.Windows.Forms.TextBox txtInputCaptcha;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnCaptchaCancel;
        private System.Windows.Forms.Panel pnlOtp;
        private System.Windows.Forms.Button btnOtpCancel;
        private System.Windows.Forms.Button btnInputOtp;
        private System.Windows.Forms.TextBox txtInputOtp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 게임실행ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 환경설정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 계정관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 설정백업ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 게임실행ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 도움ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 창관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 핫키관리ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 클라이언트버전변경ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslHotkey;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tsslServerVer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tsslLocalVer;
        private System.Windows.Forms.ToolStripMenuItem 실행비밀번호설정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 노기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nogi정보ToolStripMenuItem;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 마비노기홈페이지ToolStripMenuItem;
        private System.Windows.Forms.Timer tmrMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tsslAdmin;
        private System.Windows.Forms.ToolStripMenuItem 수집일기도우미ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 낚시일기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 평판작업도우미ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 네일평판용악보ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 이보나평판용프잼악보ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 네이버채널링홈페이지ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 네이버채널링설치없이이용ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 이벤트퀴즈족보ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oX퀴즈족보ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 요리도우미ToolStripMenuItem;
        private System.Windows.Forms.Button btnWbMax;
        private System.Windows.Forms.Button btnWbTest;
        private System.Windows.Forms.ToolStripMenuItem 개발자명령어실행ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 버그리포팅ToolStripMenuItem;
        private System.Windows.Forms.Panel pnlNaverCaptcha;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancelNaverCaptcha;
        private System.Windows.Forms.Button btnInputNaverCaptcha;
        private System.Windows.Forms.TextBox txtInputNaverCaptcha;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem 제로말판룰렛도우미ToolStripMenuItem;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.ToolStripMenuItem 패키지관리자ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 메이디의의뢰서도우미ToolStripMenuItem;
        private System.Windows.Forms.Button btnRefreshNaverCaptcha;
        private System.Windows.Forms.Panel pnlNaverCaptchaImg;
    }
}
