using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.sm_main
{
    /// <summary>
    /// 학사-행사 일정.
    /// </summary>
    public class Form_haksa : Form
    {
        public Form_haksa(int mode)
        {
            Text = "학사-행사 일정";
        }

        public Form_haksa(int mode, Point location, Size size) : this(mode)
        {
            StartPosition = FormStartPosition.Manual;
            Location = location;
            Size = size;
        }

        /// <summary>
        /// 내려받은 정보(첫 'ヲ' 부분을 'レ'로 나눈 세 번째 값)를 usd.ini [webupdown] smmd에, 학년이면 smmd&lt;학년&gt;에도 적습니다.
        /// </summary>
        public void save_sisuhaksa_webdowninfo(string text)
        {
            string stamp = text.Split('ヲ')[0].Split('レ')[2];
            IniControl.setIni(".\\usd.ini", "webupdown", "smmd", stamp);
            string ayear = IniControl.getIni(".\\usd.ini", "login", "ayear");
            if (ayear != "0" && ayear != "7")
            {
                IniControl.setIni(".\\usd.ini", "webupdown", "smmd" + ayear, stamp);
            }
        }

        /// <summary>
        /// sm_md.mdb의 hangsa에서 다른 학년의 행사를 지웁니다 (Jet, Windows 전용).
        /// </summary>
        public void delete_otherYear_hangsa(string ayear)
        {
            using (OleDbConnection con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=sm_md.mdb"))
            {
                con.Open();
                OleDbCommand cmd = new OleDbCommand("Delete From hangsa Where ayear <> ?", con);
                cmd.Parameters.AddWithValue("ayear", ayear);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
