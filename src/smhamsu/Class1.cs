/*
 * Helpers built on the login state in usd.ini. They show a notice to unregistered personal users,
 * check that the logged-in user's folder exists, and turn a 12- or 14-digit timestamp into a date
 * with 오전/오후 and a 12-hour clock.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.smhamsu
{
    public class Class1
    {
        /// <summary>
        /// 등록되지 않은 개인 사용자에게 알림만 보여 줍니다. 아무것도 막거나 바꾸지 않습니다.
        /// </summary>
        public static void reg_user_not()
        {
            string user = IniControl.getIni(".\\usd.ini", "login", "user");
            // Returns unless the user name contains "-개인" and reg is not "11". A missing usd.ini
            // reads as empty, so it also returns here.
            if (!user.Contains("-개인") || IniControl.getIni(".\\usd.ini", "setting", "reg") == "11")
            {
                return;
            }
            var aa = new kjuclass.Form1(1, true, "등록되지 않은 개인 사용자용 프로그램입니다.", "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.중앙);
            aa.kju_image_view = true;
            aa.kju_image = kjuclass.Form1.image_selection.notice2;
            aa.kju_Parent_location = Screen.PrimaryScreen.WorkingArea.Location;
            aa.kju_Parent_size = Screen.PrimaryScreen.WorkingArea.Size;
            aa.ShowDialog();
            aa.Dispose();
        }

        public bool loginuserok()
        {
            string user = IniControl.getIni(".\\usd.ini", "login", "user");
            // The empty check matters: with no user the path is ".\\", the current folder, which
            // exists.
            return user != "" && Directory.Exists(".\\" + user);
        }

        /// <summary>
        /// "201303180231" -> "2013-3-18 오전 2:31" (14자리는 show_sec이면 초까지). 그 밖에는 "".
        /// </summary>
        public string conv_time_from_num3(string num, bool show_sec)
        {
            DateTime d;
            if (!DateTime.TryParseExact(num, new string[] { "yyyyMMddHHmm", "yyyyMMddHHmmss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return "";
            }
            // Hour 0 shows as 12 오전, 12 as 12 오후, and 13 as 1 오후.
            int h12 = d.Hour % 12 == 0 ? 12 : d.Hour % 12;
            string text = d.Year + "-" + d.Month + "-" + d.Day + " " + (d.Hour < 12 ? "오전 " : "오후 ") + h12 + ":" + d.ToString("mm");
            // Seconds need both show_sec and a 14-digit input: "20130318023145" gives "2013-3-18
            // 오전 2:31:45". Any other length or an invalid date has already returned "".
            return show_sec && num.Length == 14 ? text + ":" + d.ToString("ss") : text;
        }
    }
}
