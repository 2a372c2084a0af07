/*
 * Status window for two chores. It restores the four working databases from the logged-in user's
 * folder and fetches the help file from the cloud address in inis.ini. repair_db can show itself
 * while it copies and hides afterwards; download_manual discards any failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.smhamsu
{
    /// <summary>
    /// 반 자료 점검(repair_db)과 도움말 내려받기(download_manual).
    /// </summary>
    public class Form_smhamsu : Form
    {
        public Form_smhamsu() : this(0)
        {
        }

        public Form_smhamsu(int mode)
        {
            Text = "선생님 반 자료를 점검하고 있습니다...";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(320, 60);
        }

        /// <summary>
        /// 작업 폴더에 없거나 비어 있는 반 자료를 사용자 폴더의 사본으로 되돌리고, 되돌린 개수를 돌려줍니다.
        /// </summary>
        public int repair_db(bool show)
        {
            if (show)
            {
                Show();
                // Refresh paints the window now, because the copying that follows runs on this
                // thread without processing messages.
                Refresh();
            }
            string user = IniControl.getIni(".\\usd.ini", "login", "user");
            int count = 0;
            foreach (string db in new string[] { "sm_md.mdb", "year_table.mdb", "sj1.mdb", "sj2.mdb" })
            {
                string saved = ".\\" + user + "\\" + db;
                bool broken = !File.Exists(db) || new FileInfo(db).Length == 0;
                // A file is replaced only when the working copy is missing or zero-length and the
                // saved copy is non-empty. A 0-byte year_table.mdb beside a good saved one is
                // restored and counted; an empty saved sj1.mdb is skipped.
                if (broken && user != "" && File.Exists(saved) && new FileInfo(saved).Length > 0)
                {
                    File.Copy(saved, db, true);
                    count++;
                }
            }
            if (show)
            {
                Hide();
            }
            return count;
        }

        /// <summary>
        /// 클라우드의 schoolm.chm을 받아옵니다. 실패하면 기존 파일을 그대로 둡니다.
        /// </summary>
        public void download_manual()
        {
            string server = IniControl.getIni(".\\inis.ini", "server", "gong_gsisup");
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // The address is joined by plain concatenation, so it needs its trailing
                    // slash. The file is written only after the whole download has succeeded.
                    File.WriteAllBytes(".\\schoolm.chm", wc.DownloadData(server + "schoolm.chm"));
                }
            }
            catch { }
        }
    }
}
