/*
 * Tests how the main window starts up. Each test builds a ProgramFolder from a usd.ini made by
 * Usd, and sometimes seeds data files or registry values first. It then opens the window through
 * Ui.Main and checks labels, the title, button visibility, files on disk, ini values and the
 * window position. Ui.Main returns the strings it recorded during the run, and two tests look
 * through them for the unregistered notice. Each ProgramFolder is disposed when its using block
 * ends, after the window has been checked.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static smain.tests.ProgramFolder;

namespace smain.tests
{
    /// <summary>What the main window does when it starts (Form1(), Form1_Load).</summary>
    public class StartupTests
    {
        [Theory]
        [InlineData("3_2_샘플_1", "3", "2반", "0", "샘플 3 2", "스쿨마스터 2026")]
        [InlineData("admin", "3", "교육과정담당자", "0", "샘플초등학교 교육과정담당자", "스쿨마스터 2026")]
        [InlineData("업무_샘플", "7", "", "0", "업무 담당자용", "스쿨마스터 2026 (업무담당자용)")]
        [InlineData("과학_샘플", "0", "", "12", "샘플 교과전담 과학", "스쿨마스터 2026 (교과전담용)   Ver 12")]
        public void Each_role_shows_its_line_and_title(string user, string ayear, string aban, string update, string line, string title)
        {
            // Only the update value in the shared ini text changes. With "12" the expected title
            // ends in "   Ver 12", and with "0" the title has no version part.
            using (var pf = new ProgramFolder(Usd(user, ayear, aban), Inis.Replace("update=0", "update=" + update)))
            {
                Ui.Main(main =>
                {
                    Assert.Equal(line, Ui.Get<Label>(main, "label2").Text);
                    Assert.Equal(title, main.Text);
                });
            }
        }

        [Fact]
        public void Curriculum_admin_gets_the_red_line_and_the_settings_button()
        {
            using (var pf = new ProgramFolder(Usd("admin", "3", "교육과정담당자")))
            {
                Ui.Main(main =>
                {
                    Label label8 = Ui.Get<Label>(main, "label8");
                    Assert.True(label8.Visible);
                    Assert.Equal("(교육과정담당자용)", label8.Text);
                    Assert.Equal(Color.Red, label8.ForeColor);
                    Assert.True(Ui.Get<Button>(main, "button3").Visible);
                });
            }
        }

        [Fact]
        public void Subject_teacher_records_the_subject()
        {
            using (var pf = new ProgramFolder(Usd("과학_샘플", "0", "")))
            {
                Ui.Main(main => { });
                // The settings file is read after the window has run, so the subject must have
                // been written at startup. The expected "과학" is the text before the underscore in
                // the user name.
                Assert.Equal("과학", pf.Ini("usd.ini", "jundam", "subj"));
            }
        }

        [Theory]
        [InlineData("", true)]
        [InlineData("11", false)]
        public void Unregistered_personal_user_gets_the_notice_and_the_settings_button(string reg, bool unregistered)
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플-개인_1", reg: reg)))
            {
                // reg "" is the unregistered case, where button3 must be visible. With reg "11"
                // the button stays hidden.
                var seen = Ui.Main(main => Assert.Equal(unregistered, Ui.Get<Button>(main, "button3").Visible));
                // A match needs both the "kjuclass.Form1" prefix and the unregistered wording, so
                // other recorded strings do not count.
                Assert.Equal(unregistered, seen.Any(s => s.StartsWith("kjuclass.Form1") && s.Contains("등록되지 않은")));
            }
        }

        [Fact]
        public void A_registered_grade_teacher_gets_no_notice()
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                // An empty collection means Ui.Main recorded nothing at all for this user, not
                // just no unregistered notice.
                Assert.Empty(Ui.Main(main => Assert.False(Ui.Get<Button>(main, "button3").Visible)));
            }
        }

        /// <summary>
        /// These are the per-class files that are checked in both the first-load and the repair
        /// tests. gsisup.mdb is left out because only some roles expect it.
        /// </summary>
        static readonly string[] classdbs = { "sm_md.mdb", "year_table.mdb", "sj1.mdb", "sj2.mdb" };

        [Theory]
        [InlineData("3_2_샘플_1", "2반", false)]
        [InlineData("admin", "교육과정담당자", true)]
        public void First_load_applies_the_saved_data(string user, string aban, bool admin)
        {
            using (var pf = new ProgramFolder(Usd(user, aban: aban, dbini: "0")))
            {
                // Saved copies go under the user's own subfolder, and the bytes Data returns are
                // kept for comparison afterwards.
                var saved = classdbs.Concat(new[] { "gsisup.mdb" }).ToDictionary(db => db, db => pf.Data(user + "/" + db));
                pf.Data("sm_md.mdb");   // an older copy, replaced by the saved one
                Ui.Main(main => { });
                foreach (string db in classdbs)
                {
                    // Each file must match the saved bytes both at the top level and in the user
                    // folder, so the copy must not change the saved file.
                    Assert.Equal(saved[db], pf.Bytes(db));
                    Assert.Equal(saved[db], pf.Bytes(user + "/" + db));
                }
                // Bytes returns null for a missing file, so only the curriculum admin should get
                // gsisup.mdb at the top level.
                Assert.Equal(admin, pf.Bytes("gsisup.mdb") != null);
                // dbini goes from "0" to "1", which is the state the next test starts from.
                Assert.Equal("1", pf.Ini("usd.ini", "main", "dbini"));
            }
        }

        [Fact]
        public void After_the_first_load_the_saved_data_is_not_applied_again()
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1", dbini: "1")))
            {
                pf.Data("3_2_샘플_1/sm_md.mdb");
                byte[] mine = pf.Data("sm_md.mdb");
                Ui.Main(main => { });
                // The existing top-level file must be kept as it is, even though a saved copy
                // exists.
                Assert.Equal(mine, pf.Bytes("sm_md.mdb"));
            }
        }

        [Theory]
        [InlineData("3", true)]
        [InlineData("7", false)]
        public void Start_repairs_missing_or_empty_class_data_but_not_for_staff(string ayear, bool repaired)
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1", ayear)))
            {
                byte[] sm = pf.Data("3_2_샘플_1/sm_md.mdb");
                byte[] sj1 = pf.Data("3_2_샘플_1/sj1.mdb");
                pf.Data("3_2_샘플_1/year_table.mdb");
                // A zero-length sm_md.mdb counts as empty data. sj1.mdb is simply absent.
                pf.Data("sm_md.mdb", 0);
                byte[] year = pf.Data("year_table.mdb");
                Ui.Main(main => { });
                // For year "3" the empty file is replaced by the saved copy. For staff year "7" it
                // stays zero bytes long, and sj1.mdb stays missing.
                Assert.Equal(repaired ? sm : new byte[0], pf.Bytes("sm_md.mdb"));
                Assert.Equal(repaired ? sj1 : null, pf.Bytes("sj1.mdb"));
                // year_table.mdb already has content, so it is kept even though a saved copy
                // exists.
                Assert.Equal(year, pf.Bytes("year_table.mdb"));
            }
        }

        const string key = @"Software\BelbeVel\SchoolMaster\2012\smain";

        [Fact]
        public void The_window_opens_where_it_was_closed()
        {
            // The stored position is removed so that the first run starts without one. The second
            // run must then open where the first run left the window.
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                Ui.Main(main => main.Location = new Point(300, 200));
                Ui.Main(main => Assert.Equal(new Point(300, 200), main.Location));
            }
        }

        /// <summary>
        /// A stored x of 1500 falls back to 10 while y stays 200. A stored (-32000, -32000) falls
        /// back to (10, 10) on both axes.
        /// </summary>
        [Theory]
        [InlineData(1500, 200, 10, 200)]
        [InlineData(-32000, -32000, 10, 10)]
        public void A_stored_position_out_of_bounds_falls_back(int x, int y, int wantx, int wanty)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(key))
            {
                rk.SetValue("positionX", x, RegistryValueKind.DWord);
                rk.SetValue("positionY", y, RegistryValueKind.DWord);
            }
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                Ui.Main(main => Assert.Equal(new Point(wantx, wanty), main.Location));
            }
        }
    }
}
