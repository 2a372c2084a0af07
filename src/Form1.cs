/*
 * Runs the main launcher window of a school-scheduling desktop program. The constructor reads the
 * logged-in user folder, grade code and server path from INI files in the working directory, then
 * sets the title, labels and buttons for one of four branches: class teacher, curriculum manager,
 * staff (grade code "7") or subject teacher. The launcher handlers clear move_file, start another
 * executable and close this window, so Form1_FormClosed copies usd.ini into the user folders only
 * when the window closes in some other way. A background thread fetches server file lists and
 * times and hands them back through Invoke to do_working_threadwork, which compares them with
 * times kept in usd.ini and turns status-bar labels red when the server copy is newer. Downloads
 * copy a database from the webdown folder into the working directory and then into the user
 * folder; a pair of routines writes and reads a user string to a small UTF-16 file.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Diagnostics;

using  dravalio.schoolmaster.smhamsu;
using inicls;

using dravalio.schoolmaster.smain.Properties;
using kjuclass;
using yeti.schoolmaster.login_com;
using dravalio.schoolmaster.db_out_in;
using dravalio.schoolmaster.arrange_ending;
using System.Runtime.InteropServices;
using apmdb;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using dravalio.web_hamsu;
using dravalio.schoolmaster.gy_jumgum;
using dravalio.schoolmaster.load_backupdb;
using dravalio.schoolmaster.setting_enb;
using dravalio.schoolmaster.as_main;
using dravalio.schoolmaster.apply_alldata;
using dravalio.schoolmaster.smain;


namespace dravalio.schoolmaster.smain
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set to true only in the curriculum-manager branch of set_name_hakgyo. Later it selects
        /// apply_alldata mode 103 instead of 100 or 99, and the wording and reset path of
        /// button28_Click.
        /// </summary>
        bool isadmin = false;  // 교육과정 담당자
        /// <summary>
        /// P/Invoke into the Windows wininet library; IsConnectedToInternet is the only caller and
        /// discards the Description flags.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        /// <summary>
        /// Matches the signature of do_working_threadwork, so the worker thread can pass its file
        /// list and info text to the UI thread through Control.Invoke.
        /// </summary>
        public delegate void event_webthred(List<string> msg, string info);
        /// <summary>
        /// Text of the st2 column filled by load_st2; it stays "0" until that method runs.
        /// </summary>
        string twost_year_table = "0";
        /// <summary>
        /// Folder name from usd.ini login/user. The copy helpers use it as a folder relative to the
        /// working directory, and set_name_hakgyo splits it on '_' to choose the role branch.
        /// </summary>
        string userdir = "";
        /// <summary>
        /// Every handler that starts another executable sets this to false before Close, so
        /// Form1_FormClosed skips its copying and the arrange_ending dialog.
        /// </summary>
        bool move_file = true;   // 정상 종료하면 로컬 파일 user에 카피
        /// <summary>
        /// Grade code from usd.ini login/ayear. "0" selects the subject-teacher program variants
        /// and cloud checks, and "7" selects the staff form and skips database repair and the haksa
        /// apply step.
        /// </summary>
        string ayear = "";
        /// <summary>
        /// Registry path under HKEY_CURRENT_USER; RegSetting adds a \smain subkey where save_regi
        /// and load_regi keep the window position.
        /// </summary>
        const string RegRoot = @"Software\BelbeVel\SchoolMaster\2012";
        string RegSetting = RegRoot + @"\smain";

        /// <summary>
        /// Server base path read by set_statusbuttonimage; each remote file name is appended
        /// directly to it, as in g_server + "info".
        /// </summary>
        string g_server = "";
        /// <summary>
        /// Read by the download question methods, which return at once when it is false.
        /// </summary>
        bool reg_hak = true;
        string banname = "";   // 등록된 반
        /// <summary>
        /// Built in Form1_Load as a relative path; with ayear "3" and ban "x" it becomes
        /// "ban/3/b_x_a".
        /// </summary>
        string banautofile = "";

        bool sss = false;  // 초등 클라우드 레이블 색깔 검정이면 true
        bool hhh = false;  // 중등 클라우드 레이블 색깔 검정이면 true

        // 초등 클라우드  정보
        string db_name_s = "gsisup.mdb";
        /// <summary>
        /// Remote name handed to the web helper for the elementary-cloud upload and download, while
        /// db_name_s is the local file that is copied.
        /// </summary>
        string upfilename_s = "gsisup-all";
        /// <summary>
        /// Server text file whose time stamp is read after an upload or download and stored under
        /// the uptimeini_s key in usd.ini.
        /// </summary>
        string db_info_s = "gsisup.txt";
        /// <summary>
        /// Key in the webupdown section of usd.ini where the last elementary-cloud time is kept.
        /// </summary>
        string uptimeini_s = "sisup";
        /// <summary>
        /// Message prefixes: worknae_s begins success and failure popups, and worknae2_s is used
        /// only in the "not on the server" message.
        /// </summary>
        string worknae_s = "교육과정 시수편제표를";
        string worknae2_s = "교육과정 시수편제표가";

        // 중등 클라우드 정보
        string db_name_h = "sm_md.mdb";
        /// <summary>
        /// Grade-cloud counterparts of the fields above. There is no info-file or INI-key field for
        /// this pair; download_sisupdb_h reads sm_md.txt and the "sm_md" key directly.
        /// </summary>
        string upfilename_h = "sm_md";
        string worknae_h = "학사-행사일정을";
        string worknae2_h = "학사-행사일정이";

        /// <summary>
        /// Holds only the newest worker made by start_web_load_thread; FormClosing aborts it if it
        /// is still running.
        /// </summary>
        Thread webthread;
        /// <summary>
        /// The calls run in this order because set_name_hakgyo fills userdir, ayear and isadmin,
        /// which Form1_Load and the copy helpers read, and set_statusbuttonimage fills g_server
        /// before any web thread can start.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            set_name_hakgyo();
            set_statusbuttonimage();
            set_dbupdate();
            // The icon file name is relative, so it is resolved against the current working
            // directory when the form is built.
            Icon = new Icon(@"smico6.i");
            set_label_bg();
        }
        /// <summary>
        /// Hides both groups of three cloud status labels, the elementary (_s) and grade (_h) ones;
        /// the set_toolstatuslabel methods show them again later.
        /// </summary>
        private void set_dbupdate()
        {
            // 클라우드 메뉴 모두 보통상태로 낮추기
            toolStripStatusLabel_s1.Visible = false;
            toolStripStatusLabel_s2.Visible = false;
            toolStripStatusLabel_s3.Visible = false;

            toolStripStatusLabel_h1.Visible = false;
            toolStripStatusLabel_h2.Visible = false;
            toolStripStatusLabel_h3.Visible = false;
        }

        /// <summary>
        /// Reads the user folder and grade code, plus version and year from inis.ini, and chooses
        /// the role branch. Each branch sets label2, the window title and the label8 caption in its
        /// own way; the check at the end can then show the settings button for any branch.
        /// </summary>
        private void set_name_hakgyo()
        {

            userdir = IniControl.getIni(".\\usd.ini", "login", "user");
            ayear = IniControl.getIni(".\\usd.ini", "login", "ayear");
            // The number of '_'-separated parts chooses the branch below; "a_b_c_d" gives four
            // parts.
            string[] aa = userdir.Split('_');    // 학년_초중고_초등학교명
            // 버전 넘버
            string ver = IniControl.getIni(".\\inis.ini", "schoolm", "update");
            // 연도
            string yearr = IniControl.getIni(".\\inis.ini", "ayear", "ayear");
            // For four parts the label reads part 2, part 0, part 1, so "a_b_c_d" shows "c a b".
            if (aa.Length == 4)  // 학교장이 아닌 학년 교사반
            {
                label2.Text = aa[2] + " " + aa[0] + " " + aa[1];
                // A version value of "0" leaves the version suffix out of the title; any other
                // value is appended after "Ver".
                if (ver == "0")
                {
                    Text = "스쿨마스터 " + yearr;
                }
                else
                {
                    Text = "스쿨마스터 " + yearr + "   Ver " + ver;
                }
            }
            else if (IniControl.getIni(".\\usd.ini", "login", "aban") == "교육과정담당자")
            {
                // 학교장
                isadmin = true;

                // School name from usd.ini login/ahak, followed by the fixed school-type and role
                // text.
                string hakkyoname = IniControl.getIni(".\\usd.ini", "login", "ahak") + "초등학교" + " 교육과정담당자";
                label2.Text = hakkyoname;
                // Shows label8, hidden in the designer, in red with the curriculum-manager
                // caption.
                set_g_master_diable();

                if (ver == "0")
                {
                    Text = "스쿨마스터 " + yearr;
                }
                else
                {
                    Text = "스쿨마스터 " + yearr + "   Ver " + ver;
                }

                // The settings button is hidden in the designer; it appears only here or through
                // the "-개인" check at the end of the method.
                button3.Visible = true;
            }
            else if (ayear == "7")
            {
                // Staff users get only the title and label from set_jikwonform; neither label8 nor
                // the settings button is changed.
                set_jikwonform(ver, yearr);
            }
            else
            {
                try
                {
                    // With fewer than two parts the index throws, the empty catch swallows it, and
                    // label2 keeps its designer text.
                    label2.Text = aa[1] + " 교과전담 " + aa[0];
                }
                catch { }
                set_jundam_button_diable();

                if (ver == "0")
                {
                    Text = "스쿨마스터 " + yearr + " (교과전담용)";
                }
                else
                {
                    Text = "스쿨마스터 " + yearr + " (교과전담용)" + "   Ver " + ver;
                }

                try
                {
                    // An edjindo form is created only to call set_ini_jundamsubj and is disposed
                    // right after; any failure in it is ignored.
                    var fd = new dravalio.schoolmaster.edjindo2_form.edjindo(1);
                    fd.set_ini_jundamsubj();

                    fd.Dispose();
                }
                catch { }
            }

            // Applies after every branch: a user folder containing "-개인" shows the settings button
            // unless usd.ini setting/reg is "11".
            if (userdir.Contains("-개인") && IniControl.getIni(".\\usd.ini", "setting", "reg") != "11")
            {
                button3.Visible = true;
            }
        }
        /// <summary>
        /// Used for grade code "7": sets a fixed label and the staff title, adding the version only
        /// when it is not "0".
        /// </summary>
        private void set_jikwonform(string verr, string yearr)
        {
            // 버전 넘버
            string ver = verr;
            // 연도
            string yyear = yearr;


            label2.Text = "업무 담당자용";


            if (ver == "0")
            {
                Text = "스쿨마스터 " + yyear + " (업무담당자용)";
            }
            else
            {
                Text = "스쿨마스터 " + yyear + " (업무담당자용)" + "   Ver " + ver;
            }

        }

        /// <summary>
        /// Only reveals label8 with its designer caption; no button is disabled here.
        /// </summary>
        private void set_jundam_button_diable()
        {
            label8.Visible = true;
        }

        /// <summary>
        /// Reuses label8 with the curriculum-manager caption in red.
        /// </summary>
        private void set_g_master_diable()
        {
            label8.Visible = true;
            label8.Text = "(교육과정담당자용)";
            label8.ForeColor = Color.Red;
        }

        /// <summary>
        /// Reads the first row with u1 = '2'. With no such row, reading [0] throws
        /// InvalidOperationException, and the connection is closed all the same.
        /// </summary>
        private void load_st2()
        {
            // The Jet provider opens year_table.mdb relative to the current directory; the using
            // block closes the connection even when reading the row throws.
            using (OleDbConnection myConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=year_table.mdb"))
            {
                myConnection.Open();

                string sela = "Select st2 From time_table " + "Where u1 = '2' ";
                OleDbCommand myOleDbCommand = new OleDbCommand(sela, myConnection);
                OleDbDataReader myOleDbDataReader = myOleDbCommand.ExecuteReader();

                myOleDbDataReader.Read();
                twost_year_table = myOleDbDataReader[0].ToString();
                myOleDbDataReader.Close();
                myConnection.Close();
            }
        }
        #region 메세지 상자 인터넷 그림 설정

        private void pictureBox4_MouseEnter(object sender, EventArgs e)
        {
            if (sss)
            {

            }
            else
            {

            }
        }

        private void pictureBox4_MouseLeave(object sender, EventArgs e)
        {
            if (sss)
            {

            }
            else
            {

            }
        }
        private void pictureBox5_MouseEnter(object sender, EventArgs e)
        {
            if (hhh)
            {

            }
            else
            {

            }
        }

        private void pictureBox5_MouseLeave(object sender, EventArgs e)
        {
            if (hhh)
            {

            }
            else
            {

            }
        }
        #endregion
        /// <summary>
        /// Closes the window when the registered-class file does not match the current user. A
        /// missing or unreadable file throws, and the catch closes the window too.
        /// </summary>
        private void ban_id_check()
        {
            try
            {
                // 반별 등록 파일에 적힌 사용자 정보와 현재의 정보가 다르면 종료
                string userdir = IniControl.getIni(".\\usd.ini", "login", "user");
                // The year here comes from inis.ini ayear/ayear, and these locals hide the userdir
                // and ayear fields, so the field values are not used in this check.
                string ayear = IniControl.getIni(".\\inis.ini", "ayear", "ayear");

                // The decoded file must equal user, '*', year; with user "x" and year "3" it must
                // read "x*3".
                if (get_amfromfile("busd.ams") != userdir + "*" + ayear)
                {
                    Close();
                }
            }
            catch { Close(); }
        }

        /// <summary>
        /// Logout: Close runs first and raises FormClosing and FormClosed before it returns.
        /// Because move_file stays true here, the full closing path, including the modal
        /// arrange_ending dialog and the usd.ini copies, finishes before the login program is
        /// started.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
            Cursor = Cursors.WaitCursor;
            Process aps = new Process();

            // UseShellExecute false starts the named file directly as a process, not through a
            // shell file association.
            aps.StartInfo.FileName = "login_com.dll";
            aps.StartInfo.UseShellExecute = false;
            aps.Start();
        }

        /// <summary>
        /// Left empty without calling base.OnPaint, so handlers attached to the form's Paint event
        /// are not raised; the background image is drawn by OnPaintBackground, which is not
        /// overridden.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        private void set_label_bg()
        {
            // Overrides the designer's Control colour of the "업무 도우미" heading label with a fixed
            // RGB green.
            label6.BackColor = Color.FromArgb(138, 185, 2);
        }

        /// <summary>
        /// Modal notice shown when the second-term start date is missing; the dialog result is not
        /// read.
        /// </summary>
        private void wiew_st2no_message()
        {
            string vl = " 2학기 시작일이 설정되지 않았습니다." + Environment.NewLine +
                     " '학사-휴업일설정' 메뉴로 가셔서 먼저 학사일정을 등록하시거나'" + Environment.NewLine +
                      " 웹서버에 올려진 학사일정 자료가 있으면 다운 받으신 후에 이용하시기 바랍니다.";
            kjuclass.Form1 aa = new kjuclass.Form1(1, true, vl, "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.중앙);
            aa.kju_margin_x = 20;
            aa.kju_image_view = true;
            aa.kju_image_size = new Size(40, 40);
            aa.kju_image = kjuclass.Form1.image_selection.backupcloud;   // 참고
            aa.kju_Parent_location = this.Location;
            aa.kju_Parent_size = this.Size;
            aa.kju_X_move = -10;
            aa.ShowDialog();
            aa.Dispose();
        }
        #region 프로세스 호출
        /// <summary>
        /// Grade code "0" swaps some program names for their "_jd" variants, so "input_sub.dll"
        /// becomes "input_sub_jd.dll". The chosen program is then started and this window closes
        /// without the move_file copy.
        /// </summary>
        private void process_go(string process_name)
        {
            if (ayear == "0" && process_name != null)
            {
                switch (process_name)
                {
                    case "input_sub.dll":
                    case "gtime_main.dll":
                    case "print_goyukgajung.dll":
                    case "year_main.dll":
                    case "banname.dll":
                    case "suhang_a.dll":
                        process_name = process_name.Replace(".dll", "_jd.dll");
                        break;
                    case "weekmain_form.dll":
                        // This program has no "_jd" variant of its own and is replaced by the
                        // year_main one.
                        process_name = "year_main_jd.dll";
                        break;
                    default:
                        break;
                }
            }

            // Cleared before Close so Form1_FormClosed skips the usd.ini copies and the
            // arrange_ending dialog.
            move_file = false;
            Cursor = Cursors.WaitCursor;
            Process aps = new Process();

            aps.StartInfo.FileName = process_name;
            aps.StartInfo.UseShellExecute = false;
            aps.Start();
            // Close comes after Start, so the closing handlers run while the new process is
            // already starting.
            Close();
        }


        #endregion

        private void button18_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the backup-restore dialog; only an OK result triggers a new background cloud
        /// check, and that check needs a live connection.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            load_backupdb.Form1 aa = new load_backupdb.Form1();
            if (aa.ShowDialog() == DialogResult.OK)
            {
                if (IsConnectedToInternet())
                {
                    try
                    {
                        start_web_load_thread();
                    }
                    catch
                    { }
                }
            }
            aa.Dispose();
        }

        /// <summary>
        /// The working directory is saved because the import may change it, and the finally block
        /// restores it even when the import throws, since later code opens databases and INI files
        /// by relative path.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // db 열어 놓고 내보내기 하면 문제가 발생할 수 있음.
            string savedir = Environment.CurrentDirectory;

            try
            {
                db_out_in.Form1 aap = new db_out_in.Form1(Location, Size);
                aap.load_user_db_progressbar();
                aap.Dispose();
            }
            finally
            {
                Environment.CurrentDirectory = savedir;
            }
            // Refreshes the cloud status after import; errors from starting the thread are
            // swallowed.
            if (IsConnectedToInternet())
            {
                try
                {
                    start_web_load_thread();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Export counterpart of button13_Click, with the same save and restore of the working
        /// directory; no cloud refresh follows.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            string savedir = Environment.CurrentDirectory;
            try
            {

                db_out_in.Form1 aap = new db_out_in.Form1(Location, Size);
                aap.out_user_db_progressbar();

                aap.Dispose();
            }
            finally
            {
                Environment.CurrentDirectory = savedir;
            }
        }

        #region 레지스트리

        /// <summary>
        /// Writes the window position as two DWORD values. Any registry failure is swallowed, so
        /// closing is not blocked by it.
        /// </summary>
        private void save_regi()
        {
            // A minimized window reports an off-screen location, which would otherwise be saved.
            if (WindowState == FormWindowState.Minimized) return;

            try
            {

                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegSetting, true);
                if (rk == null)
                {
                    rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegSetting);
                }
                // Fallback values kept if reading Location throws.
                int aaa = 10;
                int bbb = 10;
                try
                {
                    aaa = Location.X;
                    bbb = Location.Y;
                }
                catch { aaa = 10; bbb = 10; }

                // Values past 1000 horizontally or 600 vertically are reset to 10; an X of 1200 is
                // saved as 10.
                if (aaa > 1000) aaa = 10;
                if (bbb > 600) bbb = 10;


                rk.SetValue("positionX", aaa, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("positionY", bbb, Microsoft.Win32.RegistryValueKind.DWord);
                rk.Close();
            }
            catch
            { }
        }
        /// <summary>
        /// Restores the saved position only when both stored values fit on the primary screen;
        /// otherwise the designer's start position is kept. A missing key skips everything.
        /// </summary>
        private void load_regi()
        {


            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegSetting);
            if (rk != null)
            {

                int w = Screen.PrimaryScreen.Bounds.Width;
                int h = Screen.PrimaryScreen.Bounds.Height;

                try
                {
                    int xx = 10;
                    int yy = 10;

                    // A missing value makes GetValue return null, so ToString throws and the catch
                    // keeps the default position.
                    string qq = rk.GetValue("positionX").ToString();
                    string ww = rk.GetValue("positionY").ToString();

                    // Strings of five or more characters are not parsed, so "-32000" leaves the
                    // position at 10, 10.
                    if (qq.Length < 5 && ww.Length < 5)
                    {
                        xx = int.Parse(qq);
                        yy = int.Parse(ww);
                    }

                    if (xx > 1000) xx = 10;
                    if (yy > 600) yy = 10;

                    // Zero or negative coordinates are rejected as well as those beyond the
                    // primary screen bounds.
                    if (xx < w && yy < h && xx > 0 && yy > 0)
                    {
                        // Location is honoured at first show only when the start position is
                        // Manual, so this must be set together with it.
                        StartPosition = FormStartPosition.Manual;
                        Location = new Point(xx, yy);
                    }
                }
                catch { }
                rk.Close();

            }

        }
        #endregion
        #region 압호화 함수들
        /// <summary>
        /// Writes the string after a fixed five-character prefix, replacing any existing file.
        /// get_amfromfile recognises the same prefix and returns the rest.
        /// </summary>
        private void make_armh_withhangle(string juso, string filename)
        {

            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            string aa = "ロヲレ98" + juso;
            // UTF-16 output; get_amfromfile reads with Encoding.Unicode, so the two must agree.
            using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.Unicode))
            {
                sw.Write(aa);
            }
        }
        /// <summary>
        /// Writes the string scattered inside random characters. The layout is four header
        /// characters, 60 filler characters, then random pairs, with each input character inserted
        /// at a computed position after adding a random shift. get_amfromstring reverses this.
        /// </summary>
        private void make_armh_withhangle_old(string juso, string filename)
        {
            // The sum of both lengths picks a case; names summing to 8 characters give 18066, the
            // first case. Sums with no case leave b at 0.
            int x = juso.Length + filename.Length + 18058;
            int c = 0;
            int b = 0;

            StringBuilder sb;
            Random rn;
            int f, g, h;
            rn = new Random();
            switch (x)
            {
                case 18066:
                    c = b - 2; h = 704 + b; int ee = 505 - b; g = 201 + b; int hh = ee - c;
                    int i = ee - b; f = g + b; int j = h - c; int k = ee + c + g; int l = g + h;
                    b = hh + i;
                    b += f - k;
                    b += j + i;
                    b += hh - f;
                    b += l + c;
                    b += k + f + i;
                    b += j + hh + l;

                    b += hh + f + 1400;
                    b += k + f + i;
                    b += j + hh;
                    b += hh + f;

                    b += k + f + i;
                    b += j + hh - 200;
                    b += hh + f;
                    b += k + f;
                    b += l + k + 670;
                    break;
                case 18067:
                    c = b - 2; h = 704 + b; int y = 505 - b; g = 201 + b; int z = y - c;
                    int aa = y - b; f = g + b; int ba = h - c; int o = y + c + g; int p = g + h;
                    b = z + aa;
                    b += f - o;
                    b += ba + z;
                    b += ba + z - 100;
                    b += ba + aa;
                    b += z - f;
                    b += p + c;
                    b += o + f + aa;
                    b += z + f;
                    b += z + f;
                    b += o + f + aa;
                    b += ba + z + p;
                    b += z + f + 1200;
                    b += o + f + aa;
                    b += o + f;
                    b += p + o + 630;
                    break;
                case 18068:
                    c = b - 2; h = 704 + b; int q = 505 - b; g = 201 + b; int r = q - c;
                    int s = q - b; f = g + b; int t = h - c; int u = q + c + g; int v = g + h;
                    b = r + s;
                    b += f - u;
                    b += t + r;
                    b += r + f + 1600;
                    b += u + f + s;
                    b += t + r - 300;
                    b += t + s;
                    b += r - f;
                    b += v + c;
                    b += u + f + s;
                    b += r + f;
                    b += u + f;
                    b += r + f;
                    b += u + f + s;
                    b += t + r + v;
                    b += v + u + 680;
                    break;
                case 18069:
                    c = b - 2; h = 704 + b; int w = 505 - b; g = 201 + b; int x3 = w - c;
                    int y3 = w - b; f = g + b; int j3 = h - c; int k3 = w + c + g; int l3 = g + h;
                    b = x3 + y3;
                    b += f - k3;
                    b += j3 + x3;
                    b += x3 + f;
                    b += x3 - f;
                    b += l3 + c;
                    b += k3 + f + y3;
                    b += x3 + f;
                    b += k3 + f;
                    b += k3 + f + y3;
                    b += j3 + x3 + l3;
                    b += x3 + f + 1410;
                    b += k3 + f + y3;
                    b += j3 + x3 - 300;
                    b += j3 + y3;
                    b += l3 + k3 + 690;
                    break;
            }
            // The first 60 appended characters take codes 9033 to 9040, because the upper bound of
            // Random.Next is exclusive. Later steps read these codes back as offsets.
            sb = new StringBuilder(700);
            rn = new Random();
            for (int i = 0; i < 60; i++)
            {
                b++;
                sb.Append(Convert.ToChar(rn.Next(9033, 9041)));
            }

            // The loop runs f + 1 times, adding two characters each time; a 3-character string
            // gives f = 75, that is 76 passes and 152 characters after the first 60.
            f = juso.Length * 5 + 60;
            for (int i = 0; i <= f; i++)
            {
                b--;
                x++;
                sb.Append(Convert.ToChar(rn.Next(9033, 9123)));
                sb.Append(Convert.ToChar(rn.Next(21593, 64204)));
            }

            // 반대로
            if (b < 9033)
            {
                // The running value of b picks one of four fixed pairs for the first two header
                // characters.
                b = 9033; x = 9040;
            }
            else if (b < 9038)
            {
                b = 9035; x = 9036;
            }
            else if (b < 9040)
            {
                b = 9037; x = 9042;
            }
            else
            {
                b = 9041; x = 9034;
            }

            // Shift between 33 and 42 that is added to every hidden character; it is stored at
            // index 2 so the reader can subtract it.
            g = rn.Next(33, 43);
            sb.Insert(0, Convert.ToChar(b));
            sb.Insert(1, Convert.ToChar(x));
            sb.Insert(2, Convert.ToChar(g));
            // Index 3 holds the hidden string's length plus 9030, which get_amfromstring uses as
            // its loop count.
            sb.Insert(3, Convert.ToChar(juso.Length + 9030));  // 맨 처음 60은 랜덤수, 4는 3개 정보의 길이
            // After the four header inserts, index 4 is the first filler character (code 9033 to
            // 9040), so the first insertion point falls between 63 and 70.
            h = (int)sb[4] - 9030 + 60;

            // juso 작업
            int jj = 4;
            // From the second character on, each insertion point moves forward by the code at
            // index 5, 6 and so on, minus 9030. Later inserts always land after earlier ones, so
            // those stay in place; this holds while the indices read stay in front of the first
            // insertion point.
            for (int i = 0; i < juso.Length; i++)
            {
                if (jj != 4)
                {
                    h = h + (int)sb[jj] - 9030;
                }
                f = ((int)juso[i]) + g;
                sb.Insert(h, Convert.ToChar(f));
                b = x + f;
                jj++;
            }
            //
            if (File.Exists(filename))
            {
                // A failed delete is ignored; the writer below opens the file with append set to
                // false and overwrites it anyway.
                try { File.Delete(filename); }
                catch { }
            }

            using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.Unicode))
            {
                sw.Write(sb.ToString());
            }

            x = juso.Length + filename.Length + 18059;
            switch (x)
            {
                case 18066:
                    int cc = b - 2; int hh = 704 + b; int jj2 = 505 - b; int gg = 201 + b; int ii = jj2 - cc;
                    int d2 = jj2 - b; int ff = gg + b; int ee = hh - cc; int dd = jj2 + cc + gg; int aa = gg + hh;
                    b = ii + d2;
                    b += ff - dd;
                    b += ee + d2;
                    b += ii + ff;
                    b += ii - ff;
                    b += aa + cc;
                    b += dd + ff + d2;
                    b += ii + ff;
                    b += dd + ff;
                    b += dd + ff + d2;
                    b += ee + ii + aa;
                    b += ii + ff + 1400;
                    b += dd + ff + d2;
                    b += ee + ii - 200;
                    b += ee + d2;
                    b += aa + dd + 670;

                    break;
                case 18067:
                    int cc2 = b - 2; int hh2 = 704 + b; int jj3 = 505 - b; int gg2 = 201 + b; int ii2 = jj3 - cc2;
                    int d3 = jj3 - b; int ff2 = gg2 + b; int ee2 = hh2 - cc2; int dd2 = jj3 + cc2 + gg2; int aa2 = gg2 + hh2;
                    b = ii2 + d3;
                    b += ff2 - dd2;
                    b += ee2 + ii2;
                    b += ee2 + ii2 - 100;
                    b += ee2 + d3;
                    b += ii2 - ff2;
                    b += aa2 + cc2;
                    b += dd2 + ff2 + d3;
                    b += ii2 + ff2;
                    b += ii2 + ff2;
                    b += dd2 + ff2 + d3;

                    b += ee2 + ii2 + aa2;
                    b += ii2 + ff2 + 1200;
                    b += dd2 + ff2 + d3;
                    b += dd2 + ff2;
                    b += aa2 + dd2 + 630;
                    break;
                case 18068:
                    int cc3 = b - 2; int hh3 = 704 + b; int jj4 = 505 - b; int gg3 = 201 + b; int ii3 = jj4 - cc3;
                    int d4 = jj4 - b; int ff3 = gg3 + b; int ee3 = hh3 - cc3; int dd3 = jj4 + cc3 + gg3; int aa3 = gg3 + hh3;
                    b = ii3 + d4;
                    b += ff3 - dd3;
                    b += ee3 + ii3;
                    b += ii3 + ff3 + 1600;
                    b += dd3 + ff3 + d4;
                    b += ee3 + ii3 - 300;
                    b += ee3 + d4;
                    b += ii3 - ff3;
                    b += aa3 + cc3;
                    b += dd3 + ff3 + d4;
                    b += ii3 + ff3;
                    b += dd3 + ff3;
                    b += ii3 + ff3;
                    b += dd3 + ff3 + d4;
                    b += ee3 + ii3 + aa3;
                    b += aa3 + dd3 + 680;
                    break;
                case 18069:
                    int cc4 = b - 2; int hh4 = 704 + b; int jj5 = 505 - b; int gg4 = 201 + b; int ii4 = jj5 - cc4;
                    int d5 = jj5 - b; int ff4 = gg4 + b; int ee4 = hh4 - cc4; int dd4 = jj5 + cc4 + gg4; int aa4 = gg4 + hh4;
                    b = ii4 + d5;
                    b += ff4 - dd4;
                    b += ee4 + ii4;
                    b += ii4 + ff4;
                    b += ii4 - ff4;
                    b += aa4 + cc4;
                    b += dd4 + ff4 + d5;
                    b += ii4 + ff4;
                    b += dd4 + ff4;
                    b += dd4 + ff4 + d5;
                    b += ee4 + ii4 + aa4;
                    b += ii4 + ff4 + 1410;
                    b += dd4 + ff4 + d5;
                    b += ee4 + ii4 - 300;
                    b += ee4 + d5;
                    b += aa4 + dd4 + 690;

                    break;
            }
        }
        /// <summary>
        /// Reads the whole file as UTF-16. Text that starts with the five-character prefix returns
        /// the remainder, so prefix plus "abc" gives "abc"; anything else goes to get_amfromstring.
        /// A missing file throws to the caller.
        /// </summary>
        private string get_amfromfile(string filename)
        {
            string aa = "";
            using (StreamReader sr = new StreamReader(filename, System.Text.Encoding.Unicode))
            {
                aa = sr.ReadToEnd();
            }
            if (aa.Length >= 5)
            {
                if (aa.Substring(0, 5) == "ロヲレ98")
                {
                    return aa.Substring(5);
                }
                else
                {
                    return get_amfromstring(aa);
                }
            }
            else
            {
                // Text shorter than five characters also reaches get_amfromstring, which reads
                // indices 0 to 4 and so throws; ban_id_check catches that.
                return get_amfromstring(aa);
            }
        }
        /// <summary>
        /// Reverses make_armh_withhangle_old. It takes the shift from index 2 and the length from
        /// index 3, starts at the index-4 code minus 9030 plus 60, and steps forward by the codes
        /// at index 5 onward, subtracting the shift from each character it collects.
        /// </summary>
        private string get_amfromstring(string armho)
        {
            string Armho = armho;
            int x = Armho.Length - 158;
            int b = 0;
            switch (x)
            {
                case 18066:
                    int cc = b - 2; int hh = 704 + b; int jj2 = 505 - b; int gg = 201 + b; int ii = jj2 - cc;
                    int d2 = jj2 - b; int ff = gg + b; int ee = hh - cc; int dd = jj2 + cc + gg; int aa = gg + hh;
                    b = ii + d2;
                    b += ff - dd;
                    b += ee + d2;
                    b += ii + ff;
                    b += ii - ff;
                    b += aa + cc;
                    b += dd + ff + d2;
                    b += ii + ff;
                    b += dd + ff;
                    b += dd + ff + d2;
                    b += ee + ii + aa;
                    b += ii + ff + 1400;
                    b += dd + ff + d2;
                    b += ee + ii - 200;
                    b += ee + d2;
                    b += aa + dd + 670;

                    break;
                case 18067:
                    int cc2 = b - 2; int hh2 = 704 + b; int jj3 = 505 - b; int gg2 = 201 + b; int ii2 = jj3 - cc2;
                    int d3 = jj3 - b; int ff2 = gg2 + b; int ee2 = hh2 - cc2; int dd2 = jj3 + cc2 + gg2; int aa2 = gg2 + hh2;
                    b = ii2 + d3;
                    b += ff2 - dd2;
                    b += ee2 + ii2;
                    b += ee2 + ii2 - 100;
                    b += ee2 + d3;
                    b += ii2 - ff2;
                    b += aa2 + cc2;
                    b += dd2 + ff2 + d3;
                    b += ii2 + ff2;
                    b += ii2 + ff2;
                    b += dd2 + ff2 + d3;

                    b += ee2 + ii2 + aa2;
                    b += ii2 + ff2 + 1200;
                    b += dd2 + ff2 + d3;
                    b += dd2 + ff2;
                    b += aa2 + dd2 + 630;
                    break;
                case 18068:
                    int cc3 = b - 2; int hh3 = 704 + b; int jj4 = 505 - b; int gg3 = 201 + b; int ii3 = jj4 - cc3;
                    int d4 = jj4 - b; int ff3 = gg3 + b; int ee3 = hh3 - cc3; int dd3 = jj4 + cc3 + gg3; int aa3 = gg3 + hh3;
                    b = ii3 + d4;
                    b += ff3 - dd3;
                    b += ee3 + ii3;
                    b += ii3 + ff3 + 1600;
                    b += dd3 + ff3 + d4;
                    b += ee3 + ii3 - 300;
                    b += ee3 + d4;
                    b += ii3 - ff3;
                    b += aa3 + cc3;
                    b += dd3 + ff3 + d4;
                    b += ii3 + ff3;
                    b += dd3 + ff3;
                    b += ii3 + ff3;
                    b += dd3 + ff3 + d4;
                    b += ee3 + ii3 + aa3;
                    b += aa3 + dd3 + 680;
                    break;
                case 18069:
                    int cc4 = b - 2; int hh4 = 704 + b; int jj5 = 505 - b; int gg4 = 201 + b; int ii4 = jj5 - cc4;
                    int d5 = jj5 - b; int ff4 = gg4 + b; int ee4 = hh4 - cc4; int dd4 = jj5 + cc4 + gg4; int aa4 = gg4 + hh4;
                    b = ii4 + d5;
                    b += ff4 - dd4;
                    b += ee4 + ii4;
                    b += ii4 + ff4;
                    b += ii4 - ff4;
                    b += aa4 + cc4;
                    b += dd4 + ff4 + d5;
                    b += ii4 + ff4;
                    b += dd4 + ff4;
                    b += dd4 + ff4 + d5;
                    b += ee4 + ii4 + aa4;
                    b += ii4 + ff4 + 1410;
                    b += dd4 + ff4 + d5;
                    b += ee4 + ii4 - 300;
                    b += ee4 + d5;
                    b += aa4 + dd4 + 690;

                    break;
            }
            b = (int)Armho[0];
            x = (int)Armho[1];
            // Shift value written at index 2 by the writer.
            int cc8 = (int)Armho[2];
            // For a 3-character string, index 3 holds code 9033, so the loop runs three times.
            int cc5 = (int)Armho[3] - 9030;
            string pr = "";
            // juso 작업

            int hh8 = (int)Armho[4] - 9030 + 60;
            // Offsets are read from index 5 onward; the first pass uses the starting point
            // unchanged, as the writer did.
            int jj8 = 4;
            for (int i = 0; i < cc5; i++)
            {
                if (jj8 != 4)
                {
                    hh8 = hh8 + (int)Armho[jj8] - 9030;
                }
                b++;
                x--;
                // Removes the random shift the writer added to each hidden character.
                int dd8 = (int)Armho[hh8] - cc8;

                pr = pr + ((char)dd8).ToString();
                jj8++;
            }
            x = b - 259 - pr.Length;
            switch (x)
            {
                case 18066:
                    int hh7 = b - 2; int jj7 = 704 + b; int cc7 = 505 - b; int gg7 = 201 + b; int ii7 = cc7 - hh7;
                    int d7 = cc7 - b; int ff7 = gg7 + b; int ee7 = jj7 - hh7; int dd7 = cc7 + hh7 + gg7; int aa7 = gg7 + jj7;
                    b = ii7 + d7;
                    b += ff7 - dd7;
                    b += ee7 + d7;
                    b += ii7 + pr.Length;
                    b += aa7 + hh7;
                    b += dd7 + ff7 + d7;
                    b += ee7 + ii7 + aa7;
                    b += ii7 + ff7 + 1400;
                    b += dd7 + ff7 + d7;
                    b += ee7 + ii7;
                    b += ii7 + ff7;

                    b += dd7 + pr.Length;
                    b += ee7 + ii7 - 200;
                    b += ii7 + ff7;
                    b += dd7 + ff7;
                    b += aa7 + dd7 + 670;

                    break;
                case 18067:
                    int hh9 = b - 2; int jj9 = 704 + b; int cc9 = 505 - b; int gg9 = 201 + b; int ii9 = cc9 - hh9;
                    int d9 = cc9 - b; int ff9 = gg9 + b; int ee9 = jj9 - hh9; int dd9 = cc9 + hh9 + gg9; int aa9 = gg9 + jj9;
                    b = ii9 + d9;
                    b += ff9 - dd9;
                    b += ee9 + ii9;
                    b += ee9 + ii9 - 100;
                    b += ee9 + pr.Length;
                    b += ii9 - ff9;
                    b += aa9 + hh9;
                    b += dd9 + ff9 + d9;
                    b += ii9 + ff9;
                    b += ii9 + ff9;
                    b += dd9 + ff9 + d9;

                    b += ee9 + ii9 + aa9;
                    b += ii9 + pr.Length;
                    b += dd9 + ff9 + d9;
                    b += dd9 + ff9;
                    b += aa9 + dd9 + 630;
                    break;
                case 18068:
                    int hh6 = b - 2; int jj6 = 704 + b; int cc6 = 505 - b; int gg6 = 201 + b; int ii6 = cc6 - hh6;
                    int d6 = cc6 - b; int ff6 = gg6 + b; int ee6 = jj6 - hh6; int dd6 = cc6 + hh6 + gg6; int aa6 = gg6 + jj6;
                    b = ii6 + d6;
                    b += ff6 - dd6;
                    b += ee6 + ii6;
                    b += ii6 + ff6 + 1600;
                    b += dd6 + ff6 + d6;
                    b += ee6 + ii6 - 300;
                    b += ee6 + d6;
                    b += ii6 - ff6;
                    b += aa6 + hh6;
                    b += dd6 + ff6 + d6;
                    b += ii6 + ff6;
                    b += dd6 + ff6 + pr.Length;
                    b += ii6 + ff6;
                    b += dd6 + ff6 + d6;
                    b += ee6 + ii6 + aa6;
                    b += aa6 + dd6 + 680;
                    break;
                case 18069:
                    int hh10 = b - 2; int jj10 = 704 + b; int cc10 = 505 - b; int gg10 = 201 + b; int ii10 = cc10 - hh10;
                    int d10 = cc10 - b; int ff10 = gg10 + b; int ee10 = jj10 - hh10; int dd10 = cc10 + hh10 + gg10; int aa10 = gg10 + jj10;
                    b = ii10 + d10;
                    b += ff10 - dd10;
                    b += ee10 + ii10;
                    b += ii10 + ff10;
                    b += ii10 - ff10;
                    b += aa10 + hh10;
                    b += dd10 + ff10 + d10;
                    b += ii10 + ff10;
                    b += dd10 + ff10;
                    b += dd10 + ff10 + d10;
                    b += ee10 + ii10 + aa10;
                    b += ii10 + ff10 + 1410;
                    b += dd10 + ff10 + d10;
                    b += ee10 + ii10 - 300;
                    b += ee10 + d10;
                    b += aa10 + dd10 + 690;
                    break;
            }
            // Only pr is returned; none of the other values computed here leave the method.
            return pr;
        }
        #endregion
        /// <summary>
        /// Sets size and colours, restores the saved position, then runs the one-time data apply
        /// when usd.ini main/dbini is "0". After that it repairs the database for every grade code
        /// except "7".
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Overrides the designer's client size with this fixed outer size.
            Size = new Size(705, 533);

            BackColor = Color.FromArgb(226, 239, 188);
            toolStripStatusLabel_s2.BackColor = toolStripStatusLabel_s1.BackColor = toolStripStatusLabel_s3.BackColor = SystemColors.Control;
            toolStripStatusLabel_h2.BackColor = toolStripStatusLabel_h1.BackColor = toolStripStatusLabel_h3.BackColor = SystemColors.Control;
            // Runs after the size is set; it only changes the position.
            load_regi();

            banname = IniControl.getIni(".\\usd.ini", "login", "aban");
            banautofile = "ban/" + ayear + "/b_" + banname + "_a";

            // 자료 적용
            if (IniControl.getIni(".\\usd.ini", "main", "dbini") == "0")
            {
                if (isadmin)
                {
                    var apapa = new apply_alldata.Form1(103, Size, Location);
                    apapa.ShowDialog();
                    apapa.Dispose();
                }
                else
                {
                    var apapa = new apply_alldata.Form1(100, Size, Location);
                    apapa.ShowDialog();
                    apapa.Dispose();
                }
                // The copies come after the apply dialog, so the user folder receives the updated
                // databases; copy failures are swallowed.
                copy_db_to_user("sm_md.mdb");
                copy_db_to_user("year_table.mdb");
                copy_db_to_user("sj1.mdb");
                copy_db_to_user("sj2.mdb");
                IniControl.setIni(".\\usd.ini", "main", "dbini", "1");
            }
            if (ayear != "7")
            {
                try
                {
                    if (ayear != "0")
                    {
                        var frmsmhamsu = new dravalio.schoolmaster.smhamsu.Form_smhamsu();
                        // Both grade branches make the same repair call with false; any failure is
                        // ignored so the window still loads.
                        frmsmhamsu.repair_db(false);
                        frmsmhamsu.Dispose();
                    }
                    else
                    {
                        var frmsmhamsu = new dravalio.schoolmaster.smhamsu.Form_smhamsu();
                        frmsmhamsu.repair_db(false);
                        frmsmhamsu.Dispose();
                    }
                }
                catch { }
            }

            // Called for every role, after the optional repair.
            smhamsu.Class1.reg_user_not();
        }

        /// <summary>
        /// Runs before FormClosed on every close, including launcher closes, so usd.ini reaches the
        /// user folder even when move_file is false.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            copy_db_to_user("usd.ini");
            save_regi();
            if (webthread != null)
            {
                try
                {
                    if (webthread.IsAlive)
                    {
                        // Stops the cloud worker so it cannot Invoke onto a form that is closing;
                        // errors from Abort are swallowed.
                        webthread.Abort();
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Runs only on closes that do not launch another program. It shows the arrange_ending
        /// dialog except for staff, then copies usd.ini into the backup and user folders and
        /// deletes usd2.ini.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (move_file == true)
            {
                // 학사 일정 작업 요청 코드
                if (ayear != "7")
                {
                    // Modal, so the window stays open on screen until this dialog finishes.
                    arrange_ending.Form1 aa2k = new arrange_ending.Form1(userdir);
                    aa2k.ShowDialog();
                }

                try
                {
                    // Backs up usd.ini only while the user recorded in it is still the one this
                    // form loaded with.
                    if (IniControl.getIni(".\\usd.ini", "login", "user") == userdir)
                    {
                        string savedir2 = ".\\backup_db\\" + userdir + "\\usd.ini";
                        if (!Directory.Exists(".\\backup_db\\" + userdir))
                        {
                            Directory.CreateDirectory(".\\backup_db\\" + userdir);
                        }
                        // Copies overwrite, so the backup always holds the latest usd.ini.
                        File.Copy(".\\usd.ini", savedir2, true);
                    }

                    // Any failure in these copies skips the remaining lines of this try, including
                    // the tempset.ini reset.
                    File.Copy(@"usd.ini", userdir + @"\usd.ini", true);
                    File.Copy(@"usd.ini", @"usd3.ini", true);
                    IniControl.setIni(@".\tempset.ini", "doo", "jj", "0");
                }
                catch { }
                try
                {
                    // Both paths name the same file relative to the working directory.
                    if (File.Exists(@"usd2.ini"))
                    {
                        File.Delete(@".\usd2.ini");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// When move_file is true, moves listed files into the user folder, recreates four scratch
        /// folders empty, and compacts the user's .mdb files. The folder deletes are outside any
        /// try, so a missing folder throws and stops the method before compaction.
        /// </summary>
        private void move_userfile()
        {
            if (move_file)
            {
                // 폴더가 있으면 폴더째 사용자 디렉토리로 이동
                try
                {
                    move_userdir();

                }
                catch
                {

                }

                // 폴더 모두 비우기
                Directory.Delete("webdown", true);
                Directory.CreateDirectory("webdown");

                Directory.Delete("webup", true);
                Directory.CreateDirectory("webup");

                Directory.Delete("bin", true);
                Directory.CreateDirectory("bin");

                Directory.Delete("hwp", true);
                Directory.CreateDirectory("hwp");

                
                // 폴더 mdb 파일 정리하기
                apmdb.apmdb apm1 = new apmdb.apmdb();
                // Each .mdb in the user folder is compacted in turn; a failure skips to the next
                // file.
                foreach (string mdbb in Directory.GetFiles(@".\" + userdir, "*.mdb"))
                {
                    try
                    {
                        apm1.compress_mdb(mdbb);
                    }
                    catch
                    {
                        continue;
                    }
                }

            }
        }
        /// <summary>
        /// File names come from mfile.t separated by '*', such as "a.mdb*b.mdb". Each name is moved
        /// from the working directory into the user folder, replacing any old copy. A missing
        /// mfile.t or user folder shows the re-registration message instead.
        /// </summary>
        private void move_userdir()
        {
            try
            {
                string[] file_list = Directory.GetFiles(".\\" + userdir);
                using (StreamReader sr1 = new StreamReader("mfile.t"))
                {
                    file_list = sr1.ReadToEnd().Split('*');
                }
                foreach (string filee in file_list)
                {
                    string fn;
                    fn = Path.GetFileName(filee);
                    try
                    {
                        string filenamee = @".\" + userdir + @"\" + fn;
                        // The old copy is deleted first because File.Move throws when the
                        // destination exists; per-file errors are ignored.
                        File.Delete(filenamee);
                        File.Move(fn, filenamee);

                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
                MessageBox.Show("반 등록이 정상적으로 되어있지 않아서 변경된 내용을 저장하지 못했습니다. 반 등록을 다시 해 주세요.");
            }
        }

        private void start_web_load_thread()
        {
            // Only the newest worker is kept in webthread, and FormClosing aborts that one, so an
            // older one still running is aborted here before it is replaced.
            if (webthread != null && webthread.IsAlive) webthread.Abort();
            webthread = new Thread(new ThreadStart(loadweb_setlabel));
            // A background thread does not keep the process alive once the window and its closing
            // handlers are done.
            webthread.IsBackground = true;
            webthread.Start();

        }

        /// <summary>
        /// Runs on the worker thread: it asks the web helper for the server file list and the info
        /// text, then passes both to the UI thread. It touches no controls directly.
        /// </summary>
        private void loadweb_setlabel()
        {
            string infoo = "";
            web_hamsu.Form1 aaee = new web_hamsu.Form1(1);
            List<string> aaas = aaee.load_filename_time_from_web3_withoutform(g_server);
            // The web helper signals a failed connection by returning exactly one element, "ロ".
            // The labels keep their previous state in that case; only the message is invoked.
            if (aaas.Count == 1 && aaas[0] == "ロ")
            {
                // 웹에 접속 실패하면,,,,,,,초기화면에 '접속 실패' 메시지 출력
                this.Invoke((MethodInvoker)delegate { show_popup_message("클라우드 접속에 실패했습니다. 인터넷 연결을 확이하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.notice2); });
                aaee.Dispose();
                return;
            }

            // Info text from the server's "info" file; "#0" and "ロ" are both turned into an empty
            // string, so do_working_threadwork skips parsing.
            infoo = aaee.read_web_textfile_nae_noloadingform(g_server + "info");
            if (infoo == "#0" || infoo == "ロ")
            {
                infoo = "";
            }
            aaee.Dispose();
            event_webthred etts = new event_webthred(do_working_threadwork);
            // Invoke is synchronous, so the worker waits until do_working_threadwork finishes on
            // the UI thread.
            this.Invoke(etts, new object[] { aaas, infoo });

        }

        /// <summary>
        /// Runs on the UI thread. It clears both time labels, builds a key-to-value map from the
        /// info text, then goes through the file list. It sets label text and colours, and stores
        /// the newest server times in usd.ini. Visibility is left to the set_toolstatuslabel
        /// methods.
        /// </summary>
        private void do_working_threadwork(List<string> aaaa, string info)
        {
            toolStripStatusLabel_s3.Text = "";
            toolStripStatusLabel_h3.Text = "";
            toolStripStatusLabel_s3.ForeColor = toolStripStatusLabel_h3.ForeColor = Color.DarkGray;

            Dictionary<string, string> sdic = new Dictionary<string, string>();
            if (info != "")
            {
                // Entries are separated by 'レ', and each splits on 'ヲ' into key and value;
                // "smmdヲpコ42" maps key "smmd" to "pコ42".
                string[] aap = info.Split('レ');
                foreach (string aapr in aap)
                {
                    string[] aaport = aapr.Split('ヲ');
                    if (aaport.Length >= 2)
                    {
                        // A duplicate key makes Add throw, and this loop is outside any try, so
                        // the exception leaves the method and reaches the Invoke caller.
                        sdic.Add(aaport[0], aaport[1]);
                    }
                }
            }



            // 반별 파일이 우리반게 아니고, 다른 학년 반이면 한번만 확인

            bool myginon = false;
            smhamsu.Class1 sug = new smhamsu.Class1();
            // Last elementary time recorded locally, compared with the server time below.
            string ddyear = IniControl.getIni(".\\usd.ini", "webupdown", "smmd");
            foreach (string aa in aaaa)
            {
                try
                {
                    // List entries also split on 'ヲ'; only the key in part 0 is used.
                    string[] tynt = aa.Split('ヲ');


                    // 초등
                    if (tynt[0] == "smmd")
                    {
                        // 초등 sisupdb
                        string cloudinfo = "";
                        string cloudinfo2011 = "";
                        if (sdic.TryGetValue(tynt[0], out cloudinfo))
                        {
                            string[] wer = cloudinfo.Split('コ');
                            if (wer.Length >= 2)
                            {
                                // The part after 'コ' is the time; with "pコ42" it is "42". A
                                // missing key or missing part leaves it empty.
                                cloudinfo2011 = wer[1];
                            }
                        }

                        // The text comes from the smhamsu conversion, not from conv_time_from_num
                        // in this class.
                        toolStripStatusLabel_s3.Text = sug.conv_time_from_num3(cloudinfo2011, false);
                        // The server time is stored before comparing, whether or not it is newer.
                        IniControl.setIni(".\\usd.ini", "webupdown", "smmdup", cloudinfo2011);
                        // Subject teachers compare only with the "smmd" time; other grades need
                        // the server time to be newer than both that time and their own grade's
                        // time.
                        if (ayear == "0")
                        {
                            if (first_is_big_num(cloudinfo2011, ddyear))
                            {
                                toolStripStatusLabel_s3.ForeColor = Color.Red;
                            }
                            else
                            {
                                toolStripStatusLabel_s3.ForeColor = Color.Gray;
                            }
                        }
                        else
                        {
                            string LastUp = IniControl.getIni(".\\usd.ini", "webupdown", "smmd" + ayear);
                            if (first_is_big_num(cloudinfo2011, ddyear) && first_is_big_num(cloudinfo2011, LastUp))
                            {
                                toolStripStatusLabel_s3.ForeColor = Color.Red;
                            }
                            else
                            {
                                toolStripStatusLabel_s3.ForeColor = Color.Gray;
                            }
                        }
                    }
                    // 중등
                    else if (tynt[0] == "smmd" + ayear && ayear != "0" && ayear != "7")
                    {
                        // 학교행사 파일
                        string cloudinfo = "";
                        string cloudinfo2011 = "";
                        if (sdic.TryGetValue(tynt[0], out cloudinfo))
                        {
                            string[] wer = cloudinfo.Split('コ');
                            if (wer.Length >= 2)
                            {
                                cloudinfo2011 = wer[1];
                            }
                        }

                        toolStripStatusLabel_h3.Text = sug.conv_time_from_num3(cloudinfo2011, false);
                        // Grade-specific key, such as "smmdup3" for grade code "3".
                        IniControl.setIni(@".\usd.ini", "webupdown", "smmdup" + ayear, cloudinfo2011);
                        string LastUp = IniControl.getIni(@".\usd.ini", "webupdown", "smmd" + ayear);
                        // Red when the server time is newer than the grade's last downloaded time.
                        if (first_is_big_num(cloudinfo2011, LastUp))
                        {
                            toolStripStatusLabel_h3.ForeColor = Color.Red;
                        }
                        else
                        {
                            toolStripStatusLabel_h3.ForeColor = Color.Gray;
                        }
                    }
                    else
                    {
                        //학사 관련이 아니면, 다른 학년의 학사일정에 대한 클라우드에 올려진  
                        string avb = tynt[0];
                        // Only subject teachers check other grades: a five-character key such as
                        // "smmd3" qualifies, and checking stops after the first newer one is
                        // flagged.
                        if (avb.Length == 5 && avb.Substring(0, 4) == "smmd" && !myginon && ayear == "0")
                        {
                            string cloudinfo = "";
                            string cloudinfo2011 = "";
                            if (sdic.TryGetValue(tynt[0], out cloudinfo))
                            {
                                string[] wer = cloudinfo.Split('コ');
                                if (wer.Length >= 2)
                                {
                                    cloudinfo2011 = wer[1];
                                }
                            }

                            // The fifth character is the grade digit, so "smmd3" reads usd.ini key
                            // "smmd3".
                            string bban = tynt[0][4].ToString();

                            string cban = IniControl.getIni(@".\usd.ini", "webupdown", "smmd" + bban);
                            if (first_is_big_num(cloudinfo2011, ddyear) && first_is_big_num(cloudinfo2011, cban))
                            {
                                toolStripStatusLabel_h3.ForeColor = Color.Red;
                                toolStripStatusLabel_h3.Text = "새로 올라온 학년 교육과정이 있습니다.";
                                // Keeps later grades from overwriting the red notice with grey.
                                myginon = true;
                            }
                            else
                            {
                                toolStripStatusLabel_h3.ForeColor = Color.Gray;
                            }
                        }
                    }
                }
                catch { }



            }
            // Cleared after every pass, whatever the comparisons found.
            IniControl.setIni(@".\usd.ini", "main", "mainload", "0");
        }
        /// <summary>
        /// True when a should count as newer than b. Either value "error" counts as newer, equal
        /// values do not, and otherwise the values are sorted as text. For "002" and "001", the
        /// sort gives "001" first, which equals b, so the result is true.
        /// </summary>
        private bool first_is_big_num(string a, string b)
        {
            if (a == "error" || b == "error")
            {
                return true;
            }
            if (a == b)
            {
                return false;
            }

            List<string> lens = new List<string>();
            lens.Add(a);
            lens.Add(b);
            // Text order matches numeric order only when both values have the same number of
            // digits. An empty b sorts first, so any server time beats a time that was never
            // stored.
            lens.Sort();
            if (lens[0] == b)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only reads the server path into g_server; no images are set here.
        /// </summary>
        private void set_statusbuttonimage()
        {
            g_server = IniControl.getIni(".\\inis.ini", "server", "gong_gsisup");

        }

        private void 학교공부방에자료올리기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            question_upload_sisup();
        }

        /// <summary>
        /// Asks a yes/no question; only Yes uploads.
        /// </summary>
        private void question_upload_sisup()
        {
            string vl = worknae_s + " 학교공유방에 올리시겠습니까?  ";
            kjuclass.Form1 aa = new kjuclass.Form1(2, true, vl, "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.왼쪽);
            aa.kju_margin_x = 20;
            aa.kju_image_view = true;
            aa.kju_image_size = new Size(40, 40);
            aa.kju_image = kjuclass.Form1.image_selection.cloudicon;   // 참고
            aa.kju_Parent_location = this.Location;
            aa.kju_Parent_size = this.Size;
            aa.kju_X_move = -10;
            DialogResult dr = aa.ShowDialog();
            if (dr == DialogResult.Yes)
            {
                upload_sisup();
            }
            else
            {
            }
            aa.Dispose();
        }
        /// <summary>
        /// Uploads the elementary database, then stores the new server time with the user's name.
        /// It updates the status label and reports success or failure in a popup, with the wait
        /// cursor on meanwhile.
        /// </summary>
        private void upload_sisup()
        {
            Cursor = Cursors.WaitCursor;
            var upweb = new dravalio.web_hamsu.Form1(1);
            save_cloud();
            // Local file, folder argument "0", remote name and the two progress texts handed to
            // the web helper; its bool result chooses the branch.
            if (upweb.up_one_file_zip(g_server, db_name_s, "0", upfilename_s, worknae_s + " 클라우드에 올리는 중입니다.", worknae_s + " 클라우드에 성공적으로 올렸습니다."))
            {


                //자료시간
                string ymight = IniControl.getIni(".\\usd.ini", "login", "aname");

                // The returned time is trimmed; "ロ" is not stored in usd.ini, but the label below
                // still shows it.
                string upug = upweb.edit_web_textfile_get_anotherfiletime(g_server + db_info_s, ymight, g_server + db_info_s).Trim();
                if (upug != "ロ")
                {
                    IniControl.setIni(".\\usd.ini", "webupdown", uptimeini_s, upug);
                }
                set_toolstatuslabel_after_updown(upug + " (" + ymight + ")");
                show_popup_message(worknae_s + " 클라우드에 성공적으로 올렸습니다.   ", kjuclass.Form1.image_selection.info);
            }
            else
            {
                show_popup_message(worknae_s + " 클라우드에 올리는데 실패했습니다.   ", kjuclass.Form1.image_selection.notice2);
            }
            Cursor = Cursors.Default;

        }
        private void 공유자료내려받기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            open_cloudform("0");
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            open_cloudform("0");
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Records the tab to open ("0" elementary, "1" grade) for every grade code except "0",
        /// then launches the cloud program and closes this window.
        /// </summary>
        private void open_cloudform(string jj)
        {
            try
            {
                if (ayear != "0")
                {
                    // Write failures are ignored, and the launch happens either way.
                    IniControl.setIni(".\\usd.ini", "webupdown", "tab", jj);
                }
            }
            catch
            { }
            open_cloudformclick();
        }
        /// <summary>
        /// Returns early when registration is off or the smhamsu login check fails. On Yes it
        /// downloads and then resets the two sync flags in usd.ini, whatever the download result.
        /// </summary>
        private void question_download_sisup()
        {


            if (!reg_hak) return;
            var cl1 = new dravalio.schoolmaster.smhamsu.Class1();
            if (!cl1.loginuserok()) return;

            string vl = " 클라우드에 있는 시수편제 자료를 다운받으시겠습니까?  ";
            kjuclass.Form1 aa = new kjuclass.Form1(2, true, vl, "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.왼쪽);
            aa.kju_margin_x = 20;
            aa.kju_image_view = true;
            aa.kju_image_size = new Size(40, 40);
            aa.kju_image = kjuclass.Form1.image_selection.cloudicon;   // 참고
            aa.kju_Parent_location = this.Location;
            aa.kju_Parent_size = this.Size;
            aa.kju_X_move = -10;
            DialogResult dr = aa.ShowDialog();
            if (dr == DialogResult.Yes)
            {
                download_sisupdb();
                IniControl.setIni(".\\usd.ini", "schoolm", "sisu", "0");
                IniControl.setIni(".\\usd.ini", "webupdown", "sisu_dong", "0");
            }
            else
            {
            }
            aa.Dispose();
        }
        /// <summary>
        /// Downloads the elementary archive into webdown and applies it. On success it stores and
        /// shows the server time. When the download fails, the message depends on whether the
        /// remote file exists.
        /// </summary>
        private void download_sisupdb()
        {
            Cursor = Cursors.WaitCursor;
            var zonzy = new dravalio.web_hamsu.Form1(1);

            if (zonzy.down_one_file_fromweb(g_server, @".\webdown\", upfilename_s, db_name_s, true, "0"))
            {
                if (File.Exists(@".\webdown\" + db_name_s))
                {
                    if (!apply_downdata())
                    {

                    }
                    else
                    {
                        //시수편제표 정보
                        string ymight = IniControl.getIni(".\\usd.ini", "login", "aname");
                        // "ロ" is not stored; conv_time_from_num then turns it into "0" for the
                        // label, because its length is neither 12 nor 14.
                        string upug = zonzy.read_file_time_only_num(g_server + db_info_s);
                        if (upug != "ロ")
                        {
                            IniControl.setIni(".\\usd.ini", "webupdown", uptimeini_s, upug);
                            copy_db_to_user("usd.ini");

                        }
                        set_toolstatuslabel_after_updown(conv_time_from_num(upug, false));
                        // Clears the elementary "label is black" flag after a successful apply.
                        sss = false;

                        show_popup_message(worknae_s + " 다운받는데 성공했습니다.", kjuclass.Form1.image_selection.info);
                    }

                }
                else
                {
                    show_popup_message(worknae_s + " 다운받는데 실패했습니다.", kjuclass.Form1.image_selection.notice2);
                }
            }
            else
            {
                // Tells apart a failed transfer from a file that is not on the server at all.
                if (zonzy.file_exist(g_server + upfilename_s))
                {
                    show_popup_message(worknae_s + " 다운받는데 실패했습니다.", kjuclass.Form1.image_selection.notice2);
                }
                else
                {
                    show_popup_message("클라우드에 올라온 " + worknae2_s + " 존재하지 않습니다.", kjuclass.Form1.image_selection.notice2);
                }
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Copies the downloaded database over the working copy, retrying once after a modal
        /// notice, then copies it into the user folder. It returns false only when both attempts
        /// fail.
        /// </summary>
        private bool apply_downdata()
        {

            bool issucceed = true;
            try
            {
                File.Copy(@".\webdown\" + db_name_s, @db_name_s, true);
            }
            catch
            {
                // The retry happens only after the user closes this popup, which gives time for a
                // lock on the file to clear.
                show_popup_message(worknae_s + " 다운받아적용하는데 시간이 조금 지연되고 있습니다 확인을 클릭하시면 계속 진행합니다.", kjuclass.Form1.image_selection.clock1);
                try
                {
                    File.Copy(@".\webdown\" + db_name_s, @db_name_s, true);
                }

                catch
                {
                    show_popup_message(worknae_s + " 다운받아적용하는데 실패했습니다. 창을 닫은 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.notice2);
                    Cursor = Cursors.Default;
                    issucceed = false;
                }
            }

            if (issucceed)
            {
                copy_db_to_user("gsisup.mdb");
            }
            return issucceed;
        }

        /// <summary>
        /// Same as the elementary handler but opens the grade tab, and it does nothing when
        /// registration is off.
        /// </summary>
        private void 공유자료내려받기ToolStripMenuItem_Click_h(object sender, EventArgs e)
        {
            if (!reg_hak)
            {
                return;
            }
            open_cloudform("1");
        }
        private void toolStripStatusLabel2_Click_h(object sender, EventArgs e)
        {
            open_cloudform("1");
        }

        /// <summary>
        /// Opens the grade tab only when the sender's background is the red circle resource,
        /// compared by reference.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            // 만약 보드 색깔이 빨강색이면 그것을 클릭하면 넘긴다.
            PictureBox aa = (PictureBox)sender;
            if (aa.BackgroundImage == Resources.circle15_red)
            {
                open_cloudform("1");
            }
        }
        /// <summary>
        /// Grade-cloud counterpart of question_download_sisup. It has no login check here;
        /// download_sisupdb_h does that itself.
        /// </summary>
        private void question_download_sisup_h()
        {

            if (!reg_hak)
            {
                return;
            }
            string vl = " 클라우드에 있는 학사-행사 자료를 다운받으시겠습니까?  ";
            kjuclass.Form1 aa = new kjuclass.Form1(2, true, vl, "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.왼쪽);
            aa.kju_margin_x = 20;
            aa.kju_image_view = true;
            aa.kju_image_size = new Size(40, 40);
            aa.kju_image = kjuclass.Form1.image_selection.cloudicon;   // 참고
            aa.kju_Parent_location = this.Location;
            aa.kju_Parent_size = this.Size;
            aa.kju_X_move = -10;
            DialogResult dr = aa.ShowDialog();
            if (dr == DialogResult.Yes)
            {
                download_sisupdb_h();
                IniControl.setIni(".\\usd.ini", "schoolm", "haksa", "0");
                IniControl.setIni(".\\usd.ini", "webupdown", "smmd_dong", "0");

            }
            else
            {
            }
            aa.Dispose();
        }
        /// <summary>
        /// Downloads the grade archive into webdown. Staff users (code "7") get neither apply nor
        /// message after a successful transfer. Others apply it, store the server time from
        /// sm_md.txt and show it.
        /// </summary>
        private void download_sisupdb_h()
        {
            var cl1 = new dravalio.schoolmaster.smhamsu.Class1();
            if (!cl1.loginuserok()) return;
            Cursor = Cursors.WaitCursor;
            var zonzy = new dravalio.web_hamsu.Form1(1);

            if (zonzy.down_one_file_fromweb(g_server, @".\webdown\", upfilename_h, db_name_h, true, "0"))
            {
                if (File.Exists(@".\webdown\" + db_name_h))
                {
                    if (ayear != "7")
                    {
                        if (!apply_downdata_h())
                        {

                        }
                        else
                        {
                            //시수편제표 정보
                            string ymight = IniControl.getIni(".\\usd.ini", "login", "aname");
                            // 시수편제표 파일정보 읽기
                            string upug = zonzy.read_web_textfile_nae(g_server + "sm_md.txt");
                            string ppapa = "";
                            if (upug != "ロ" && upug != "#0")
                            {
                                // The first 'ヲ' segment is split on 'レ' and its third field is the
                                // time. With fewer than three fields up[2] throws, and nothing in
                                // this method catches it.
                                string[] up = upug.Split('ヲ')[0].Split('レ');
                                // 학사-행사 파일정보
                                IniControl.setIni(".\\usd.ini", "webupdown", @"sm_md", up[2]);
                                ppapa = up[2];
                                // Passes the whole info text to the haksa form for its own
                                // bookkeeping.
                                new sm_main.Form_haksa(1, Location, Size).save_sisuhaksa_webdowninfo(upug);
                                copy_db_to_user(@"usd.ini");
                            }
                            // When the info file could not be read, ppapa stays empty and the
                            // label shows "0".
                            set_toolstatuslabel_after_updown_h(conv_time_from_num(ppapa, false));
                            hhh = false;
                            show_popup_message(worknae_h + " 다운받는데 성공했습니다.", kjuclass.Form1.image_selection.info);
                        }
                    }
                }
                else
                {
                    show_popup_message(worknae_h + " 다운받는데 실패했습니다.", kjuclass.Form1.image_selection.notice2);
                }
            }
            else
            {
                if (zonzy.file_exist(g_server + upfilename_h))
                {

                    show_popup_message(worknae_h + " 다운받는데 실패했습니다.", kjuclass.Form1.image_selection.notice2);
                }
                else
                {

                    show_popup_message("클라우드에 올라온 " + worknae2_h + " 존재하지 않습니다.", kjuclass.Form1.image_selection.notice2);
                }
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Copies the downloaded grade database with one retry. For grades other than "0" and "7",
        /// it then deletes other years' events and resyncs event subjects whatever the copy result.
        /// The apply dialog and user-folder copies run only after a successful copy.
        /// </summary>
        private bool apply_downdata_h()
        {
            if (ayear == "7")
            {
                return true;
            }

            bool issucceed = true;
            try
            {
                File.Copy(@".\webdown\" + db_name_h, @db_name_h, true);
            }
            catch
            {
                show_popup_message(worknae_h + " 다운받아적용하는데 시간이 조금 지연되고 있습니다 확인을 클릭하시면 계속 진행합니다.", kjuclass.Form1.image_selection.clock1);
                try
                {
                    File.Copy(@".\webdown\" + db_name_h, @db_name_h, true);
                }

                catch
                {
                    show_popup_message(worknae_h + " 다운받아적용하는데 실패했습니다. 메인창을 닫은 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.notice2);
                    Cursor = Cursors.Default;
                    issucceed = false;
                }
            }
            // Runs even when both copy attempts failed.
            if (ayear != "0" && ayear != "7")
            {
                var ggggg = new sm_main.Form_haksa(1);
                ggggg.delete_otherYear_hangsa(ayear);
            }

            // 일치하지 않는 행사는 동기화에 보내는 값 처리
            try
            {
                // Errors in the resync are ignored.
                var aa = new applytime_com.UserControl1(1);
                aa.apply_myhangsa_to_hangsasubj();
                aa.Dispose();
            }
            catch { }
            if (issucceed)
            {
                // Mode 103 for curriculum managers and 99 for everyone else; the first-run path in
                // Form1_Load uses 100 instead.
                if (isadmin)
                {
                    var apapa = new apply_alldata.Form1(103, Size, Location);
                    apapa.ShowDialog();
                    apapa.Dispose();
                }
                else
                {
                    var apapa = new apply_alldata.Form1(99, Size, Location);
                    apapa.ShowDialog();
                    apapa.Dispose();
                }
                copy_db_to_user("sm_md.mdb");
                copy_db_to_user("year_table.mdb");
                copy_db_to_user("sj1.mdb");
                copy_db_to_user("sj2.mdb");
            }

            return issucceed;
        }
        /// <summary>
        /// Turns a 14- or 12-digit stamp into Korean date units. "12345678901234" without seconds
        /// gives "1234년 56월 78일 90시 12분". Any other length returns "0".
        /// </summary>
        private string conv_time_from_num(string date_num, bool show_sec)
        {
            if (date_num.Length == 14)
            {
                string year = date_num.Substring(0, 4) + "년 ";
                string month = date_num.Substring(4, 2) + "월 ";
                string day = date_num.Substring(6, 2) + "일 ";
                string hour = date_num.Substring(8, 2) + "시 ";
                string min = date_num.Substring(10, 2) + "분 ";
                string sec = date_num.Substring(12, 2) + "초";

                if (show_sec)
                {
                    return year + month + day + hour + min + sec;
                }
                else
                {
                    // TrimEnd drops the trailing space that was added after the minutes unit.
                    return year + month + day + hour + min.TrimEnd();
                }
            }
            else if (date_num.Length == 12)
            {
                string year = date_num.Substring(0, 4) + "년 ";
                string month = date_num.Substring(4, 2) + "월 ";
                string day = date_num.Substring(6, 2) + "일 ";
                string hour = date_num.Substring(8, 2) + "시 ";
                string min = date_num.Substring(10, 2) + "분";
                return year + month + day + hour + min;
            }
            else
            {
                return "0";
            }
        }
        private void set_toolstatuslabel_unvisual()
        {
            toolStripStatusLabel_s2.Visible = false;
            toolStripStatusLabel_s1.Visible = false;
            toolStripStatusLabel_s3.Visible = false;
        }


        /// <summary>
        /// Shows the three elementary labels with the time in red; status-bar label s2 is set to
        /// show only its image.
        /// </summary>
        private void set_toolstatuslabel_visual()
        {
            toolStripStatusLabel_s1.Visible = true;
            toolStripStatusLabel_s3.Visible = true;
            toolStripStatusLabel_s2.Visible = true;
            toolStripStatusLabel_s3.ForeColor = Color.Red;
        }


        /// <summary>
        /// After an up or download, hides the image label and shows the given text in grey.
        /// </summary>
        private void set_toolstatuslabel_after_updown(string aa)

        {
            toolStripStatusLabel_s2.Visible = false;

            toolStripStatusLabel_s1.Visible = true;
            toolStripStatusLabel_s3.Visible = true;
            toolStripStatusLabel_s3.Text = aa;
            toolStripStatusLabel_s3.ForeColor = Color.DarkGray;
        }

        private void set_toolstatuslabel_unvisual_h()
        {
            toolStripStatusLabel_h2.Visible = false;
            toolStripStatusLabel_h1.Visible = false;
            toolStripStatusLabel_h3.Visible = false;
        }
        /// <summary>
        /// Grade counterpart of set_toolstatuslabel_visual.
        /// </summary>
        private void set_toolstatuslabel_visual_h()
        {

            toolStripStatusLabel_h1.Visible = true;
            toolStripStatusLabel_h3.Visible = true;
            toolStripStatusLabel_h2.Visible = true;
            toolStripStatusLabel_h3.ForeColor = Color.Red;
        }
        private void set_toolstatuslabel_after_updown_h(string aa)

        {
            toolStripStatusLabel_h2.Visible = false;

            toolStripStatusLabel_h1.Visible = true;
            toolStripStatusLabel_h3.Visible = true;
            toolStripStatusLabel_h3.Text = aa;
            toolStripStatusLabel_h3.ForeColor = Color.DarkGray;
        }
        /// <summary>
        /// Like set_toolstatuslabel_visual_h but violet.
        /// </summary>
        private void set_toolstatuslabel_visual_h_other_year()
        {
            toolStripStatusLabel_h1.Visible = true;
            toolStripStatusLabel_h3.Visible = true;
            toolStripStatusLabel_h2.Visible = true;
            toolStripStatusLabel_h3.ForeColor = Color.DarkViolet;
        }
        private void save_cloud()
        {
        }
        /// <summary>
        /// One-button notice with the info icon; the result is not used, and the overload below
        /// differs only in taking the icon as a parameter.
        /// </summary>
        private void show_popup_message(string aa)
        {
            kjuclass.Form1 aaa = new kjuclass.Form1(1, true, aa, "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.왼쪽);
            aaa.kju_margin_x = 20;
            aaa.kju_image_view = true;
            aaa.kju_image_size = new Size(40, 40);
            aaa.kju_image = kjuclass.Form1.image_selection.info;   // 참고
            aaa.kju_Parent_location = this.Location;
            aaa.kju_Parent_size = this.Size;
            aaa.kju_X_move = -10;
            DialogResult rsas = aaa.ShowDialog();
            if (rsas == DialogResult.Yes)
            {
            }
            else
            {

            }
            aaa.Dispose();
        }
        private void show_popup_message(string aa, kjuclass.Form1.image_selection icon)
        {
            kjuclass.Form1 aaa = new kjuclass.Form1(1, true, aa, "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.왼쪽);
            aaa.kju_margin_x = 20;
            aaa.kju_image_view = true;
            aaa.kju_image_size = new Size(40, 40);
            aaa.kju_image = icon;   // 참고
            aaa.kju_Parent_location = this.Location;
            aaa.kju_Parent_size = this.Size;
            aaa.kju_X_move = -10;
            DialogResult rsas = aaa.ShowDialog();
            if (rsas == DialogResult.Yes)
            {
            }
            else
            {

            }
            aaa.Dispose();
        }



        /// <summary>
        /// Opens the settings dialog modally and releases it afterwards.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            setting_enb.Form1 aa = new setting_enb.Form1();

            aa.ShowDialog();
            aa.Dispose();
        }

        /// <summary>
        /// Resets all data after a Yes. The reset depends on role, then every role applies mode 99,
        /// sets both INI flags, copies the user folder and refreshes the cloud status.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            // The user name is saved before the reset and written back at 2410, because the reset
            // steps may replace usd.ini.
            string waa = IniControl.getIni(".\\usd.ini", "login", "aname");
            string vl = label2.Text + "의 모든 자료를 초기화 하시겠습니까?";
            if (isadmin)
            {
                vl = "모든 자료를 초기화 하시겠습니까?";
            }
            kjuclass.Form1 aa = new kjuclass.Form1(2, true, vl, "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.왼쪽);
            aa.kju_margin_x = 20;
            aa.kju_image_view = true;
            aa.kju_image_size = new Size(40, 40);
            aa.kju_image = kjuclass.Form1.image_selection.info;   // 참고
            aa.kju_Parent_location = this.Location;
            aa.kju_Parent_size = this.Size;
            aa.kju_X_move = -10;
            DialogResult dr = aa.ShowDialog();
            if (dr == DialogResult.Yes)
            {
                if (isadmin)
                {
                    string userdirr0;
                    userdirr0 = IniControl.getIni(@".\usd.ini", "login", "user");
                    new popup2(1).unzip_gongtong_file(userdirr0);
                    // copy_db_form_user does not catch, so a missing file in the user folder
                    // throws out of this handler.
                    copy_db_form_user("gsisup.mdb");
                    copy_db_form_user("sm_md.mdb");
                }
                else if (ayear == "0")
                {
                    popup2 popup1 = new popup2(1);
                    popup1.ini_jundamdb();
                    popup1.Dispose();
                    show_popup_message("데이터를 초기화 했으며, 초기화된 데이터를 적용시키겠습니다.", kjuclass.Form1.image_selection.info);
                }
                else
                {
                    db_out_in.Form1 inpd = new db_out_in.Form1(1, Location, Size);
                    inpd.load_user_inidb_progressbar();
                    inpd.Dispose();
                }

                var apapa = new apply_alldata.Form1(99, Size, Location);
                apapa.ShowDialog();
                apapa.Dispose();

                // Marks the data as applied, so Form1_Load does not run the first-run apply again.
                IniControl.setIni(".\\usd.ini", "main", "dbini", "1");
                IniControl.setIni(".\\usd.ini", "main", "mainload", "1");
                IniControl.setIni(@".\usd.ini", "login", "aname", waa);
                string userdirr;
                userdirr = IniControl.getIni(@".\usd.ini", "login", "user");
                new arrange_ending.Form1(1, userdirr).copy_userdir();
                if (IsConnectedToInternet())
                {
                    try
                    {
                        start_web_load_thread();
                    }
                    catch
                    { }
                }
            }
            else
            {

            }
            aa.Dispose();
        }

        /// <summary>
        /// Needs a live connection and a Yes. It then backs up the current data, copies the
        /// cloud-backup database into the working directory and starts a cloud check.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            if (!IsConnectedToInternet())
            {
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷에 연결되어야지 최근자료를 내려받을 수 있습니다.", kjuclass.Form1.image_selection.notice2);
                return;
            }
            string vl = "자동으로 저장된 가장 최근에 작업했던 교육과정자료를 불러오시겠습니까?";
            kjuclass.Form1 aa = new kjuclass.Form1(2, true, vl, "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.왼쪽);
            aa.kju_margin_x = 20;
            aa.kju_image_view = true;
            aa.kju_image_size = new Size(40, 40);
            aa.kju_image = kjuclass.Form1.image_selection.backupcloud;   // 참고
            aa.kju_Parent_location = this.Location;
            aa.kju_Parent_size = this.Size;
            aa.kju_X_move = -10;
            DialogResult dr = aa.ShowDialog();
            if (dr != DialogResult.Yes)
            {
                aa.Dispose();
                return;
            }


            aa.Dispose();

            var backup = new load_backupdb.Form1(1);
            backup.backup_db(false);  // true 면 반디렉터리로 있는거 db 저장은 하지 않는 옵션
            backup.Dispose();
            // 반디렉터리에 있는거 카피해 옴
            db_out_in.Form1 db = new db_out_in.Form1(1, Location, Size);
            db.auto_load_cloudbackdb_copy_ornot(false);   // 버튼으로 실행하면 다운로드 있으면 카피함    
            db.copydb_fromuser_toworkdir();  // 불러온 데이터를 usd.ini 디렉터리로 카피하기
            db.Dispose();

            // 클라우드 가져오기
            if (IsConnectedToInternet())
            {
                // Unlike the other callers, this start is not wrapped in a try.
                start_web_load_thread();
            }
        }

        /// <summary>
        /// Shows an "update coming" notice chosen by the clicked button's text; nothing else runs.
        /// </summary>
        private void button_temp_Click(object sender, EventArgs e)
        {
            string waa = ((Button)sender).Text;
            if (waa.Contains("월간 행사"))
            {
                show_popup_message("3월 중으로 업데이트될 예정입니다.");
                return;
            }
            if (waa.Contains("특별보충"))
            {
                show_popup_message("3월 중으로 업데이트될 예정입니다.");
                return;
            }
            else
            {
                show_popup_message("2월 중으로 업데이트될 예정입니다.");
                return;
            }
        }

        /// <summary>
        /// Static wrapper that returns the wininet result and ignores the connection-type flags.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            int non_so_important_value;
            return InternetGetConnectedState(out non_so_important_value, 0);
        }
        /// <summary>
        /// Copies a file from the working directory into the user folder, overwriting it. If
        /// userdir is still empty it is read from usd.ini first, and copy errors are swallowed.
        /// </summary>
        private void copy_db_to_user(string dbname)
        {

            if (userdir == "")
            {
                userdir = IniControl.getIni(".\\usd.ini", "login", "user");
            }
            try
            {
                string ff = dbname;
                string dd = userdir + @"\" + dbname;
                File.Copy(ff, dd, true);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Reverse direction of copy_db_to_user, overwriting the working copy; exceptions reach the
        /// caller.
        /// </summary>
        private void copy_db_form_user(string dbname)
        {
            if (userdir == "")
            {
                userdir = IniControl.getIni(".\\usd.ini", "login", "user");
            }
            string dd = userdir + @"\" + dbname;
            string ff = dbname;

            File.Copy(dd, ff, true);

        }

        /// <summary>
        /// Starts the IExplore executable with the address hard-coded here.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            Process.Start("IExplore", "http://www.vendor-home.example");
        }

        private void label7_MouseEnter(object sender, EventArgs e)
        {
            label7.ForeColor = Color.Red;
        }

        /// <summary>
        /// Restores the designer's DarkGreen after the hover colour.
        /// </summary>
        private void label7_MouseLeave(object sender, EventArgs e)
        {
            label7.ForeColor = Color.DarkGreen;
        }


        /// <summary>
        /// Fetches the help file first, then opens it through the shell by its relative name.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            new smhamsu.Form_smhamsu(1).download_manual();
            Process.Start("schoolm.chm");
        }
        private void button32_Click(object sender, EventArgs e)
        {
            if (!IsConnectedToInternet())
            {
                show_popup_message("컴퓨터가 인터넷에 연결되어 있지 않습니다. 먼저 인터넷 연결을 확인해 보세요,", kjuclass.Form1.image_selection.notice2);
                return;
            }
            // The page address comes from inis2.ini homep/qna; button33 uses homep/que.
            string qna = IniControl.getIni(".\\inis2.ini", "homep", "qna");
            Process.Start("IExplore", qna);

        }

        private void button33_Click(object sender, EventArgs e)
        {
            if (!IsConnectedToInternet())
            {
                show_popup_message("컴퓨터가 인터넷에 연결되어 있지 않습니다. 먼저 인터넷 연결을 확인해 보세요,", kjuclass.Form1.image_selection.notice2);
                return;
            }
            string qna = IniControl.getIni(".\\inis2.ini", "homep", "que");
            Process.Start("IExplore", qna);
        }

        /// <summary>
        /// A Tag of "반편성" only shows a notice. Any other tag launches gipillogin.dll with argument
        /// "0" and closes this window.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            string mm = "0";
            string vvvv = ((Button)sender).Tag.ToString();
            switch (vvvv)
            {
                case "반편성":
                    mm = "1"; show_popup_message("2학기에 기능이 추가되어 업데이트될 예정입니다.");
                    return;
                default:
                    break;
            }
            move_file = false;
            var aps = new Process();

            aps.StartInfo.FileName = "gipillogin.dll";
            aps.StartInfo.Arguments = mm;
            aps.StartInfo.UseShellExecute = false;
            aps.Start();
            Close();
        }

        /// <summary>
        /// Opens the as_main dialog; an OK result starts a cloud check when online.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            as_main.Form1 aa = new as_main.Form1();
            if (aa.ShowDialog() == DialogResult.OK)
            {
                if (IsConnectedToInternet())
                {
                    try
                    {
                        start_web_load_thread();
                    }
                    catch
                    { }
                }
            }
            aa.Dispose();
        }

        /// <summary>
        /// Each hover creates a new underlined Font of the same name and size; MouseLeave disposes
        /// it.
        /// </summary>
        private void toolStripStatusLabel_s3_MouseHover(object sender, EventArgs e)
        {
            ToolStripStatusLabel asg1 = (ToolStripStatusLabel)sender;
            asg1.Font = new Font(asg1.Font.Name, asg1.Font.Size, FontStyle.Underline);
        }

        private void toolStripStatusLabel_s3_MouseLeave(object sender, EventArgs e)
        {
            ToolStripStatusLabel asg1 = (ToolStripStatusLabel)sender;
            // The label goes back to the status strip's regular font, and the underlined one that
            // hover made for it is released.
            Font underline = asg1.Font;
            // Setting null makes the item fall back to the font it inherits.
            asg1.Font = null;
            // If there was no hover, the label already used the inherited font, both references
            // match, and nothing is disposed.
            if (underline != asg1.Font) underline.Dispose();
        }

        /// <summary>
        /// The clicked button's Tag holds the program file name for process_go; both branches make
        /// the same call.
        /// </summary>
        private void button36_Click(object sender, EventArgs e)
        {
            if (isadmin)
            {
                Cursor.Current = Cursors.WaitCursor; 
                var aa = (Button)sender;
                process_go(aa.Tag.ToString());
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                

                var aa = (Button)sender;
                process_go(aa.Tag.ToString());
            }
        }

        private void button_jumgum_Click(object sender, EventArgs e)
        {
            var aa = new gy_jumgum.Form1();
            aa.ShowDialog();
            aa.Dispose();
        }

        /// <summary>
        /// repair_db(true) returns the number of fixes it made, and 0 selects the "no errors"
        /// message.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            smhamsu.Form_smhamsu aa = new smhamsu.Form_smhamsu();
            int bb = aa.repair_db(true);
            aa.Dispose();
            if (bb == 0)
            {
                show_popup_message("선생님 반 자료에는 오류가 없습니다. ^^");
            }
            else
            {
                show_popup_message("선생님 반 자료에 생긴 오류 " + bb + "개를 수정했습니다.");
            }

        }

        /// <summary>
        /// Passes the button's Tag as the schedule program's argument. The designer gives the five
        /// schedule buttons tags "1" to "5" and routes them all here.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            string vvvv = ((Button)sender).Tag.ToString();
            move_file = false;
            var aps = new Process();

            aps.StartInfo.FileName = "schoolmaster_schedule.dll";
            aps.StartInfo.Arguments = vvvv;
            aps.StartInfo.UseShellExecute = false;
            aps.Start();
            Close();
        }

        private void button26_Click(object sender, EventArgs e)
        {
            open_cloudformclick();
        }
        /// <summary>
        /// Launches the cloud program and closes this window without the move_file copy. Grade code
        /// "0" gets no argument; other codes pass ayear.
        /// </summary>
        private void open_cloudformclick()
        {
            move_file = false;
            this.Cursor = Cursors.WaitCursor;
            var aps = new Process();

            aps.StartInfo.FileName = "cloud_sisuhak_form.dll";

            if (ayear != "0")
            {
                aps.StartInfo.Arguments = ayear;
            }

            aps.StartInfo.UseShellExecute = false;
            aps.Start();
            Close();
        }
        /// <summary>
        /// Starts the program named here in code; the designer's Tag on button59 holds the same
        /// name but is not read.
        /// </summary>
        private void button59_Click(object sender, EventArgs e)
        {
            move_file = false;
            Process aps = new Process();
            aps.StartInfo.FileName = "sm_jjsuhap.dll";
            aps.StartInfo.UseShellExecute = false;
            aps.Start();
            Close();
        }
    }
}
