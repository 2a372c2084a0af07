/*
 * Copies the working database files and usd.ini into a folder named after the user. Callers can
 * call copy_userdir directly, or show the form, which copies on first display and then closes
 * itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace dravalio.schoolmaster.arrange_ending
{
    /// <summary>
    /// 자료 정리: 작업 폴더의 자료와 usd.ini를 사용자 폴더에 저장합니다. 창으로 띄우면 저장한 뒤 스스로 닫힙니다.
    /// </summary>
    public class Form1 : Form
    {
        string user;

        public Form1(string user) : this(0, user)
        {
        }

        public Form1(int mode, string user)
        {
            this.user = user;
            Text = "자료 정리";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(300, 60);
            Shown += delegate { copy_userdir(); Close(); };
        }

        public void copy_userdir()
        {
            // Creates the user folder if needed so File.Copy has a target; files missing from the
            // working folder are skipped and existing copies are overwritten.
            Directory.CreateDirectory(".\\" + user);
            foreach (string file in new string[] { "gsisup.mdb", "sm_md.mdb", "year_table.mdb", "sj1.mdb", "sj2.mdb", "usd.ini" })
            {
                if (File.Exists(file))
                {
                    File.Copy(file, ".\\" + user + "\\" + file, true);
                }
            }
        }
    }
}
