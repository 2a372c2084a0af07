/*
 * Small status window around WebClient calls to cloud URLs, each built as server plus file name.
 * Reads return text, digits only, or a list split on 'レ'; uploads send a zipped local file or a
 * timestamp line with PUT. Every public call catches all errors and reports failure as "ロ", false
 * or the one-item list ["ロ"], so callers must test for those markers. Calls that show the window
 * hide it again in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace dravalio.web_hamsu
{
    /// <summary>
    /// 클라우드(서버 주소 + 파일 이름) 읽기와 올리기. 실패하면 "ロ"(또는 false, "ロ" 하나짜리 목록)를 돌려줍니다.
    /// </summary>
    public class Form1 : Form
    {
        public Form1(int mode)
        {
            Text = "클라우드";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(360, 60);
        }

        /// <summary>
        /// Decodes as UTF-8. Any network error propagates to the public caller's catch.
        /// </summary>
        private string read_text(string url)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                return wc.DownloadString(url);
            }
        }

        /// <summary>
        /// Keeps ASCII digits only, so "2013-03-18 02:31" becomes "201303180231". Text without
        /// digits gives an empty string.
        /// </summary>
        private static string only_num(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
            }
            return sb.ToString();
        }

        public string read_web_textfile_nae(string url)
        {
            Text = "클라우드에서 불러오는 중입니다...";
            Show();
            Refresh();
            try
            {
                return read_web_textfile_nae_noloadingform(url);
            }
            finally
            {
                Hide();
            }
        }

        public string read_web_textfile_nae_noloadingform(string url)
        {
            try
            {
                string text = read_text(url);
                // An empty file is reported as "#0", so callers can tell it apart from a failed
                // read, "ロ".
                return text == "" ? "#0" : text;
            }
            catch
            {
                return "ロ";
            }
        }

        public List<string> load_filename_time_from_web3_withoutform(string server)
        {
            try
            {
                // Reads server plus "info" and splits it on 'レ', keeping empty pieces.
                return new List<string>(read_text(server + "info").Split('レ'));
            }
            catch
            {
                return new List<string> { "ロ" };
            }
        }

        public string read_file_time_only_num(string url)
        {
            try
            {
                return only_num(read_text(url));
            }
            catch
            {
                return "ロ";
            }
        }

        public bool file_exist(string url)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Existence is judged by downloading the whole file. Any error, a missing file
                    // included, counts as absent.
                    wc.DownloadData(url);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool down_one_file_fromweb(string server, string dir, string upname, string dbname, bool unzip, string mode)
        {
            try
            {
                Directory.CreateDirectory(dir);
                using (WebClient wc = new WebClient())
                {
                    // dir is used as a plain prefix, so it needs a trailing separator.
                    wc.DownloadFile(server + upname, dir + upname);
                }
                if (unzip)
                {
                    using (ZipArchive zip = ZipFile.OpenRead(dir + upname))
                    {
                        // GetEntry gives null for a name not in the archive. That throws here, and
                        // the method returns false.
                        zip.GetEntry(dbname).ExtractToFile(dir + dbname, true);
                    }
                }
                // Success means dir plus dbname exists afterwards. Without unzip, that holds only
                // if upname equals dbname or the file was already there.
                return File.Exists(dir + dbname);
            }
            catch
            {
                return false;
            }
        }

        public bool up_one_file_zip(string server, string dbname, string mode, string upname, string msg_working, string msg_done)
        {
            Text = msg_working;
            Show();
            Refresh();
            try
            {
                Directory.CreateDirectory(".\\webup");
                string zipname = ".\\webup\\" + upname;
                // The old zip is removed first because Create mode refuses an existing file.
                File.Delete(zipname);
                using (ZipArchive zip = ZipFile.Open(zipname, ZipArchiveMode.Create))
                {
                    zip.CreateEntryFromFile(dbname, dbname);
                }
                using (WebClient wc = new WebClient())
                {
                    wc.UploadData(server + upname, "PUT", File.ReadAllBytes(zipname));
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                Hide();
            }
        }

        /// <summary>
        /// url에 "yyyyMMddHHmmレ이름"을 적고, url2에서 다시 읽은 숫자를 돌려줍니다.
        /// </summary>
        public string edit_web_textfile_get_anotherfiletime(string url, string name, string url2)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    // Uses local time to the minute: at 2:31 on 18 March 2013 the body is
                    // "201303180231レ" followed by name.
                    wc.UploadString(url, "PUT", DateTime.Now.ToString("yyyyMMddHHmm") + "レ" + name);
                }
                // A failed read of url2 returns "ロ" even though the write to url has already
                // happened.
                return only_num(read_text(url2));
            }
            catch
            {
                return "ロ";
            }
        }
    }
}
