/*
 * Settings dialog that fills its two boxes from inis.ini when it is built and, on save, writes
 * both values back trimmed. Setting DialogResult to OK closes the modal dialog.
 */
using System;
using System.Windows.Forms;
using inicls;

namespace dravalio.schoolmaster.setting_enb
{
    /// <summary>
    /// 환경 설정: 학년도(inis.ini [ayear] ayear)와 클라우드 주소(inis.ini [server] gong_gsisup).
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            textBox1.Text = IniControl.getIni(".\\inis.ini", "ayear", "ayear");
            textBox2.Text = IniControl.getIni(".\\inis.ini", "server", "gong_gsisup");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only year stops here, before either value is written.
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("학년도를 입력해 주세요.", "환경 설정");
                return;
            }
            IniControl.setIni(".\\inis.ini", "ayear", "ayear", textBox1.Text.Trim());
            IniControl.setIni(".\\inis.ini", "server", "gong_gsisup", textBox2.Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}
