/*
 * Shows the A/S request dialog, whose only control is a Close button that cancels.
 */
using System;
using System.Windows.Forms;

namespace dravalio.schoolmaster.as_main
{
    /// <summary>
    /// A/S 요청
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
