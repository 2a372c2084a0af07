/*
 * Copies a fixed set of database files and usd.ini between the working folder, the user folder, a
 * folder the user picks, or the webdown folder, and shows progress in this form while it works.
 * Each public method picks a source and a destination and passes them to copy_files, which shows
 * the form, copies each file that exists, and hides the form again. load_user_inidb_progressbar
 * instead extracts matching entries from gongtong.zip. The user folder name is read from usd.ini
 * once, in the constructor, so a later login change is not seen by this instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.db_out_in
{
    /// <summary>
    /// 자료 내보내기/가져오기 (진행 막대와 함께).
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only these names are copied or extracted; any other file or zip entry is ignored.
        /// </summary>
        static readonly string[] files = { "gsisup.mdb", "sm_md.mdb", "year_table.mdb", "sj1.mdb", "sj2.mdb", "usd.ini" };
        string user;

        public Form1(Point parent_location, Size parent_size) : this(0, parent_location, parent_size)
        {
        }

        public Form1(int mode, Point parent_location, Size parent_size)
        {
            InitializeComponent();
            user = IniControl.getIni(".\\usd.ini", "login", "user");
            StartPosition = FormStartPosition.Manual;
            Location = new Point(parent_location.X + (parent_size.Width - Width) / 2, parent_location.Y + (parent_size.Height - Height) / 2);
        }

        public void out_user_db_progressbar()
        {
            string dir = ask_folder();
            // If the folder dialog is cancelled, ask_folder returns null and nothing is copied.
            if (dir != null) copy_files(".", dir);
        }

        public void load_user_db_progressbar()
        {
            string dir = ask_folder();
            if (dir != null) copy_files(dir, ".");
        }

        public void load_user_inidb_progressbar()
        {
            Show();
            using (ZipArchive zip = ZipFile.OpenRead("gongtong.zip"))
            {
                progressBar1.Maximum = zip.Entries.Count;
                foreach (ZipArchiveEntry en in zip.Entries)
                {
                    // Matching on en.Name, the file name without its folder, extracts a listed
                    // file from any folder in the zip into the working folder; the bar counts
                    // every entry, matched or not.
                    if (Array.IndexOf(files, en.Name) >= 0)
                    {
                        en.ExtractToFile(en.Name, true);
                    }
                    progressBar1.Value++;
                    Refresh();
                }
            }
            Hide();
        }

        public void auto_load_cloudbackdb_copy_ornot(bool ask)
        {
            copy_files("webdown", user);
        }

        public void copydb_fromuser_toworkdir()
        {
            copy_files(user, ".");
        }

        private string ask_folder()
        {
            using (FolderBrowserDialog fb = new FolderBrowserDialog())
            {
                // The dialog is disposed by the using block, but SelectedPath is read before that
                // happens.
                return fb.ShowDialog() == DialogResult.OK ? fb.SelectedPath : null;
            }
        }

        private void copy_files(string from, string to)
        {
            Show();
            Directory.CreateDirectory(to);
            progressBar1.Maximum = files.Length;
            progressBar1.Value = 0;
            foreach (string file in files)
            {
                if (File.Exists(Path.Combine(from, file)))
                {
                    File.Copy(Path.Combine(from, file), Path.Combine(to, file), true);
                }
                progressBar1.Value++;
                Refresh();
            }
            Hide();
        }
    }
}
