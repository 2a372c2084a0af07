/*
 * Unpacks gongtong.zip from the current directory into a user's subfolder or into the current
 * directory itself, overwriting files of the same name. Both public methods go through unzip_to,
 * which creates the target folder before extracting.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace yeti.schoolmaster.login_com
{
    /// <summary>
    /// 자료 초기화: 프로그램 폴더의 gongtong.zip(처음 공통 자료)을 풀어 덮어씁니다.
    /// </summary>
    public class popup2 : Form
    {
        public popup2(int mode)
        {
            Text = "자료 초기화";
        }

        public void unzip_gongtong_file(string user)
        {
            unzip_to(".\\" + user);
        }

        public void ini_jundamdb()
        {
            unzip_to(".");
        }

        private void unzip_to(string dir)
        {
            Directory.CreateDirectory(dir);
            using (ZipArchive zip = ZipFile.OpenRead("gongtong.zip"))
            {
                foreach (ZipArchiveEntry en in zip.Entries)
                {
                    // Directory entries have an empty Name. Folder paths inside the archive are
                    // dropped, so every file lands directly in dir.
                    if (en.Name != "")
                    {
                        en.ExtractToFile(Path.Combine(dir, en.Name), true);
                    }
                }
            }
        }
    }
}
