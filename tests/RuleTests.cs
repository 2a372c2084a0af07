/*
 * Tests of rules the other code rests on: IniControl's reading and writing, apply_alldata in mode
 * 99, the count from repair_db, and the copy that arrange_ending makes into a user folder. Each
 * test runs in a fresh ProgramFolder that is also the current directory, so the ".\\" paths
 * resolve there.
 */
using System.IO;
using System.Windows.Forms;
using inicls;
using Xunit;
using static smain.tests.ProgramFolder;

namespace smain.tests
{
    /// <summary>The rules that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void Ini_reads_what_is_missing_as_empty()
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                Assert.Equal("", IniControl.getIni(".\\none.ini", "login", "user"));
                Assert.Equal("", IniControl.getIni(".\\usd.ini", "nosection", "user"));
                Assert.Equal("", IniControl.getIni(".\\usd.ini", "login", "nokey"));
                // A key is looked up only in its own section: user exists, but under login, not
                // under main.
                Assert.Equal("", IniControl.getIni(".\\usd.ini", "main", "user"));
                Assert.Equal("3_2_샘플_1", IniControl.getIni(".\\usd.ini", "login", "user"));
            }
        }

        [Fact]
        public void Ini_write_keeps_every_other_line()
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                pf.Write("a.ini", "; note\n[login]\nuser=kim\n\n[main]\ndbini=0\n");
                IniControl.setIni(".\\a.ini", "main", "dbini", "1");
                IniControl.setIni(".\\a.ini", "login", "ayear", "3");
                IniControl.setIni(".\\a.ini", "doo", "jj", "0");
                IniControl.setIni(".\\new.ini", "doo", "jj", "0");
                // setIni changes dbini in place and adds ayear at the end of login, before the
                // blank line. It also appends the missing doo section at the end and keeps the
                // note line.
                Assert.Equal(new[] { "; note", "[login]", "user=kim", "ayear=3", "", "[main]", "dbini=1", "[doo]", "jj=0" },
                             File.ReadAllLines(pf.At("a.ini")));
                // A missing file is created by the write.
                Assert.Equal("0", pf.Ini("new.ini", "doo", "jj"));
            }
        }

        [Fact]
        public void Apply_mode_99_takes_only_what_the_program_folder_lacks()
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                pf.Data("3_2_샘플_1/sm_md.mdb");
                byte[] sj1 = pf.Data("3_2_샘플_1/sj1.mdb");
                byte[] mine = pf.Data("sm_md.mdb");
                DialogResult result = DialogResult.None;
                Ui.Run(() =>
                {
                    using (var apply = new dravalio.schoolmaster.apply_alldata.Form1(99, new System.Drawing.Size(705, 533), new System.Drawing.Point(10, 10)))
                    {
                        result = apply.ShowDialog();
                    }
                });
                // Mode 99 copies from the user folder only what the program folder lacks. The
                // existing sm_md.mdb stays as it was, the missing sj1.mdb arrives, and
                // year_table.mdb, saved nowhere, stays absent.
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(mine, pf.Bytes("sm_md.mdb"));
                Assert.Equal(sj1, pf.Bytes("sj1.mdb"));
                Assert.Null(pf.Bytes("year_table.mdb"));
            }
        }

        [Fact]
        public void Repair_counts_only_files_it_brought_back()
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                pf.Data("3_2_샘플_1/sm_md.mdb");
                pf.Data("3_2_샘플_1/sj1.mdb", 0);
                pf.Data("3_2_샘플_1/sj2.mdb");
                pf.Data("sj2.mdb");
                pf.Data("3_2_샘플_1/year_table.mdb");
                pf.Data("year_table.mdb", 0);
                int count = 0;
                // The window is built on the helper's STA thread, and false keeps it hidden.
                Ui.Run(() => count = new dravalio.schoolmaster.smhamsu.Form_smhamsu().repair_db(false));
                // Traced: sm_md.mdb is missing and restored, sj1.mdb is skipped for its empty
                // saved copy, sj2.mdb is present and kept, and year_table.mdb is empty and
                // restored, which gives 2.
                Assert.Equal(2, count);
                Assert.Null(pf.Bytes("sj1.mdb"));
            }
        }

        [Fact]
        public void Arrange_creates_the_user_folder_and_saves_what_is_there()
        {
            using (var pf = new ProgramFolder(Usd("3_2_샘플_1")))
            {
                byte[] sm = pf.Data("sm_md.mdb");
                new dravalio.schoolmaster.arrange_ending.Form1(1, "새_사용자").copy_userdir();
                Assert.Equal(sm, pf.Bytes("새_사용자/sm_md.mdb"));
                Assert.Equal(pf.Bytes("usd.ini"), pf.Bytes("새_사용자/usd.ini"));
                // Only files present in the program folder are copied, so no sj1.mdb appears.
                Assert.Null(pf.Bytes("새_사용자/sj1.mdb"));
            }
        }
    }
}
