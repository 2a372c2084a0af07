using System;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.edjindo2_form
{
    /// <summary>
    /// 교과전담 교사의 과목 기록.
    /// </summary>
    public class edjindo : Form
    {
        public edjindo(int mode)
        {
            Text = "교과전담";
        }

        /// <summary>
        /// [login] user의 첫 '_' 앞부분(과목)을 usd.ini [jundam] subj에 적습니다. "과학_샘플" -> "과학".
        /// </summary>
        public void set_ini_jundamsubj()
        {
            string subj = IniControl.getIni(".\\usd.ini", "login", "user").Split('_')[0];
            IniControl.setIni(".\\usd.ini", "jundam", "subj", subj);
        }
    }
}
