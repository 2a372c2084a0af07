/*
 * Shows the curriculum check dialog, whose only control is a Close button that cancels.
 */
using System;
using System.Windows.Forms;

namespace dravalio.schoolmaster.gy_jumgum
{
    /// <summary>
    /// 교육과정 점검
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
