/*
 * Saves and restores snapshots of the database files under a per-user backup folder, with one
 * timestamped subfolder per snapshot. The constructor reads the user from usd.ini and lists the
 * snapshot folders that exist. Selecting one and clicking the load button copies its files into
 * the working folder and closes the dialog with OK. backup_db writes a new snapshot and, unless
 * told to skip, also copies the user folder's copies into a ban subfolder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.load_backupdb
{
    /// <summary>
    /// 백업 자료: backup_db\&lt;사용자&gt;\&lt;시각&gt;\ 에 저장하고, 고른 백업을 작업 폴더로 불러옵니다.
    /// </summary>
    public partial class Form1 : Form
    {
        static readonly string[] dbs = { "gsisup.mdb", "sm_md.mdb", "year_table.mdb", "sj1.mdb", "sj2.mdb" };
        string user;
        string root;

        public Form1() : this(0)
        {
        }

        public Form1(int mode)
        {
            InitializeComponent();
            user = IniControl.getIni(".\\usd.ini", "login", "user");
            root = Path.Combine("backup_db", user);
            if (Directory.Exists(root))
            {
                foreach (string dir in Directory.GetDirectories(root))
                {
                    listBox1.Items.Add(Path.GetFileName(dir));
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null) return;
            // GetFiles is not recursive, so every top-level file in the snapshot is restored,
            // including ones outside the list, but the ban subfolder is not.
            foreach (string file in Directory.GetFiles(Path.Combine(root, listBox1.SelectedItem.ToString())))
            {
                File.Copy(file, Path.GetFileName(file), true);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 작업 폴더의 자료를 백업하고, false면 사용자 폴더의 사본도 그 아래 ban에 백업합니다.
        /// </summary>
        public void backup_db(bool skip_ban)
        {
            // The timestamp has one-second resolution, so two backups in the same second write
            // into the same folder and the second overwrites the first.
            string dir = Path.Combine(root, DateTime.Now.ToString("yyyyMMddHHmmss"));
            copy_dbs(".", dir);
            if (!skip_ban)
            {
                copy_dbs(user, Path.Combine(dir, "ban"));
            }
        }

        private void copy_dbs(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string db in dbs)
            {
                if (File.Exists(Path.Combine(from, db)))
                {
                    File.Copy(Path.Combine(from, db), Path.Combine(to, db), true);
                }
            }
        }
    }
}
