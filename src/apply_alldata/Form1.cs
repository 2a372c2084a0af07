/*
 * Copies the saved database files from the logged-in user's folder into the working folder while a
 * progress bar advances. The constructor stores the mode and centers the window over the parent
 * rectangle. The copying runs once, when the form is first shown, and ends by setting DialogResult
 * to OK, which closes the form when it is shown modally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.apply_alldata
{
    /// <summary>
    /// 자료 적용: 사용자 폴더에 저장된 자료를 작업 폴더로 가져옵니다.
    /// 100: 반 자료 4개, 103: 시수편제 자료(gsisup)까지, 99: 작업 폴더에 없는 것만.
    /// </summary>
    public partial class Form1 : Form
    {
        int mode;

        public Form1(int mode, Size parent_size, Point parent_location)
        {
            InitializeComponent();
            this.mode = mode;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(parent_location.X + (parent_size.Width - Width) / 2, parent_location.Y + (parent_size.Height - Height) / 2);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            string user = IniControl.getIni(".\\usd.ini", "login", "user");
            List<string> dbs = new List<string> { "sm_md.mdb", "year_table.mdb", "sj1.mdb", "sj2.mdb" };
            if (mode == 103)
            {
                dbs.Add("gsisup.mdb");
            }
            progressBar1.Maximum = dbs.Count;
            foreach (string db in dbs)
            {
                string saved = ".\\" + user + "\\" + db;
                // A file is copied only if the saved copy exists; in mode 99 an existing working
                // copy is kept, and in every other mode it is overwritten.
                if (File.Exists(saved) && !(mode == 99 && File.Exists(db)))
                {
                    File.Copy(saved, db, true);
                }
                // The bar advances for each listed file, copied or not, so it reaches Maximum
                // exactly at the end; Refresh repaints because the loop blocks the UI thread.
                progressBar1.Value++;
                Refresh();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
