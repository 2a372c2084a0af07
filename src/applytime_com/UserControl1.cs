using System;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.applytime_com
{
    /// <summary>
    /// 행사 동기화.
    /// </summary>
    public class UserControl1 : UserControl
    {
        public UserControl1(int mode)
        {
            Name = "applytime_com";
        }

        /// <summary>
        /// 내 행사를 적용했음을 usd.ini [webupdown] smmd_dong = "1"로 알립니다.
        /// </summary>
        public void apply_myhangsa_to_hangsasubj()
        {
            IniControl.setIni(".\\usd.ini", "webupdown", "smmd_dong", "1");
        }
    }
}
