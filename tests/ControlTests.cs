/*
 * UI tests that drive the main window through the Ui helper, each in a fresh ProgramFolder. They
 * check the files the program leaves behind and what the programs started from stubs/ wrote to
 * launched.log. They cover logout and closing, the settings dialog (load, save, refusal, cancel),
 * the module buttons that start another program and dispose the main window, and the home-page
 * label.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static smain.tests.ProgramFolder;

namespace smain.tests
{
    /// <summary>The jobs of the controls that Form1.Designer.cs registers.</summary>
    public class ControlTests
    {
        const string user = "3_2_샘플_1";

        /// <summary>
        /// Checks the session saved at shutdown: usd.ini copied to the user folder, to backup_db
        /// and to usd3.ini; sm_md.mdb copied to the user folder; tempset.ini [doo] jj set to "0";
        /// and usd2.ini removed.
        /// </summary>
        static void Assert_session_saved(ProgramFolder pf, byte[] sm)
        {
            Assert.Equal(pf.Bytes("usd.ini"), pf.Bytes(user + "/usd.ini"));
            Assert.Equal(pf.Bytes("usd.ini"), pf.Bytes("backup_db/" + user + "/usd.ini"));
            Assert.Equal(pf.Bytes("usd.ini"), pf.Bytes("usd3.ini"));
            Assert.Equal(sm, pf.Bytes(user + "/sm_md.mdb"));
            Assert.Equal("0", pf.Ini("tempset.ini", "doo", "jj"));
            Assert.False(System.IO.File.Exists(pf.At("usd2.ini")));
        }

        [Fact]
        public void Logout_saves_the_session_and_starts_login()
        {
            using (var pf = new ProgramFolder(Usd(user)))
            {
                byte[] sm = pf.Data("sm_md.mdb");
                // usd2.ini exists beforehand, so its absence afterwards shows that it was removed.
                pf.Write("usd2.ini", "[login]\n");
                Ui.Main(main => Ui.Get<Button>(main, "button1").PerformClick());
                Assert_session_saved(pf, sm);
                Assert.Equal("login_com.dll", pf.Launched());
            }
        }

        [Fact]
        public void Closing_the_window_saves_the_session_without_login()
        {
            using (var pf = new ProgramFolder(Usd(user)))
            {
                byte[] sm = pf.Data("sm_md.mdb");
                pf.Write("usd2.ini", "[login]\n");
                Ui.Main(main => main.Close());
                Assert_session_saved(pf, sm);
                // Launched(false) does not wait for a log to appear, so an empty result means
                // nothing was started.
                Assert.Equal("", pf.Launched(false));
            }
        }

        [Fact]
        public void Settings_save_the_year_and_address_for_the_next_start()
        {
            using (var pf = new ProgramFolder(Usd("admin", aban: "교육과정담당자")))
            {
                string shown = null;
                // The answer handles only the settings dialog and returns false for any other
                // window, which Ui.Main then closes with OK if it is a message box or notice.
                Ui.Main(main => Ui.Get<Button>(main, "button3").PerformClick(), f =>
                {
                    if (!(f is dravalio.schoolmaster.setting_enb.Form1)) return false;
                    shown = f.Controls["textBox1"].Text + " " + f.Controls["textBox2"].Text;
                    f.Controls["textBox1"].Text = "2027";
                    f.Controls["textBox2"].Text = "http://localhost/new/";
                    ((Button)f.Controls["button1"]).PerformClick();
                    return true;
                });
                // The boxes start with the year and address from the Inis constant.
                Assert.Equal("2026 http://localhost/cloud/", shown);
                Assert.Equal("http://localhost/new/", pf.Ini("inis.ini", "server", "gong_gsisup"));
                // A second main window opened in the same folder shows the saved year in its
                // title.
                Ui.Main(main => Assert.Equal("스쿨마스터 2027", main.Text));
            }
        }

        [Theory]
        [InlineData("", "button1", true)]
        [InlineData("2027", "button2", false)]
        public void Settings_refuse_an_empty_year_and_cancel_writes_nothing(string year, string button, bool refused)
        {
            using (var pf = new ProgramFolder(Usd("admin", aban: "교육과정담당자")))
            {
                // seen lists each window that appeared, and the refused case must include a
                // message box.
                var seen = Ui.Main(main => Ui.Get<Button>(main, "button3").PerformClick(), f =>
                {
                    if (!(f is dravalio.schoolmaster.setting_enb.Form1)) return false;
                    f.Controls["textBox1"].Text = year;
                    ((Button)f.Controls[button]).PerformClick();
                    // A refused save leaves the dialog open with no result; Cancel closes it so
                    // the main window can go on.
                    if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                    return true;
                });
                Assert.Equal(refused, seen.Any(s => s.Contains("MessageBox")));
                // inis.ini must be unchanged: the empty year is rejected before any write, and
                // button2 only sets DialogResult to Cancel.
                Assert.Equal(Inis, System.IO.File.ReadAllText(pf.At("inis.ini")));
            }
        }

        [Fact]
        public void Work_buttons_start_the_schedule_module_and_close_the_window()
        {
            foreach (string name in new[] { "button34", "button39", "button40", "button41", "button54" })
            {
                // A fresh folder for each button, so one launch's log cannot answer for the next.
                using (var pf = new ProgramFolder(Usd(user)))
                {
                    string tag = null;
                    Ui.Main(main =>
                    {
                        Button button = Ui.Get<Button>(main, name);
                        // The Tag is the argument the started module receives after its name.
                        tag = (string)button.Tag;
                        button.PerformClick();
                        Assert.True(main.IsDisposed);
                    });
                    Assert.Equal("schoolmaster_schedule.dll " + tag, pf.Launched());
                    // Unlike logout, these buttons save neither usd3.ini nor tempset.ini.
                    Assert.Null(pf.Bytes("usd3.ini"));
                    Assert.Null(pf.Bytes("tempset.ini"));
                }
            }
        }

        [Fact]
        public void Note_collection_starts_its_module_and_closes_the_window()
        {
            using (var pf = new ProgramFolder(Usd(user)))
            {
                Ui.Main(main =>
                {
                    Ui.Get<Button>(main, "button59").PerformClick();
                    Assert.True(main.IsDisposed);
                });
                Assert.Equal("sm_jjsuhap.dll", pf.Launched());
                Assert.Null(pf.Bytes("usd3.ini"));
            }
        }

        [Fact]
        public void Home_page_line_opens_the_browser_and_lights_up_under_the_pointer()
        {
            using (var pf = new ProgramFolder(Usd(user)))
            {
                Ui.Main(main =>
                {
                    Label label7 = Ui.Get<Label>(main, "label7");
                    // Raise calls the protected handlers as the pointer would: red while the
                    // pointer is over the label, dark green after it leaves.
                    Ui.Raise(label7, "OnMouseEnter");
                    Assert.Equal(Color.Red, label7.ForeColor);
                    Ui.Raise(label7, "OnMouseLeave");
                    Assert.Equal(Color.DarkGreen, label7.ForeColor);
                    Ui.Raise(label7, "OnClick");
                });
                Assert.Equal("IExplore http://www.vendor-home.example", pf.Launched());
            }
        }
    }
}
