namespace dravalio.schoolmaster.smain
{
    partial class Form1
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_s2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_s1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_s3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_h2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_h1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_h3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button34 = new System.Windows.Forms.Button();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.button39 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.button59 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button1.ForeColor = System.Drawing.Color.DarkGreen;
            this.button1.Location = new System.Drawing.Point(566, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(126, 20);
            this.button1.TabIndex = 0;
            this.button1.Tag = "login_com";
            this.button1.Text = "로그아웃 (사용자전환)";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Khaki;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button3.ForeColor = System.Drawing.Color.DarkGreen;
            this.button3.Location = new System.Drawing.Point(490, 44);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 20);
            this.button3.TabIndex = 2;
            this.button3.Text = "환경 설정";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(263, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "샘플초등학교";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.ForeColor = System.Drawing.Color.DarkGreen;
            this.label7.Location = new System.Drawing.Point(556, 26);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 12);
            this.label7.TabIndex = 34;
            this.label7.Text = "www.vendor-home.example";
            this.label7.MouseLeave += new System.EventHandler(this.label7_MouseLeave);
            this.label7.Click += new System.EventHandler(this.label7_Click);
            this.label7.MouseEnter += new System.EventHandler(this.label7_MouseEnter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(508, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "(업무 담당용)";
            this.label8.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_s2,
            this.toolStripStatusLabel_s1,
            this.toolStripStatusLabel_s3,
            this.toolStripStatusLabel_h2,
            this.toolStripStatusLabel_h1,
            this.toolStripStatusLabel_h3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 479);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1219, 22);
            this.statusStrip1.TabIndex = 126;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_s2
            // 
            this.toolStripStatusLabel_s2.AutoSize = false;
            this.toolStripStatusLabel_s2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_s2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel_s2.Name = "toolStripStatusLabel_s2";
            this.toolStripStatusLabel_s2.Size = new System.Drawing.Size(30, 17);
            this.toolStripStatusLabel_s2.Text = "뉴";
            this.toolStripStatusLabel_s2.Visible = false;
            this.toolStripStatusLabel_s2.Click += new System.EventHandler(this.공유자료내려받기ToolStripMenuItem_Click);
            // 
            // toolStripStatusLabel_s1
            // 
            this.toolStripStatusLabel_s1.ForeColor = System.Drawing.Color.DarkCyan;
            this.toolStripStatusLabel_s1.Name = "toolStripStatusLabel_s1";
            this.toolStripStatusLabel_s1.Size = new System.Drawing.Size(97, 17);
            this.toolStripStatusLabel_s1.Text = " ▶학교교육과정:";
            this.toolStripStatusLabel_s1.Visible = false;
            this.toolStripStatusLabel_s1.Click += new System.EventHandler(this.공유자료내려받기ToolStripMenuItem_Click);
            this.toolStripStatusLabel_s1.MouseHover += new System.EventHandler(this.toolStripStatusLabel_s3_MouseHover);
            this.toolStripStatusLabel_s1.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_s3_MouseLeave);
            // 
            // toolStripStatusLabel_s3
            // 
            this.toolStripStatusLabel_s3.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel_s3.Name = "toolStripStatusLabel_s3";
            this.toolStripStatusLabel_s3.Size = new System.Drawing.Size(113, 17);
            this.toolStripStatusLabel_s3.Text = "2013-3-18 오전 2:31";
            this.toolStripStatusLabel_s3.Visible = false;
            this.toolStripStatusLabel_s3.Click += new System.EventHandler(this.공유자료내려받기ToolStripMenuItem_Click);
            this.toolStripStatusLabel_s3.MouseHover += new System.EventHandler(this.toolStripStatusLabel_s3_MouseHover);
            this.toolStripStatusLabel_s3.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_s3_MouseLeave);
            // 
            // toolStripStatusLabel_h2
            // 
            this.toolStripStatusLabel_h2.AutoSize = false;
            this.toolStripStatusLabel_h2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_h2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel_h2.Name = "toolStripStatusLabel_h2";
            this.toolStripStatusLabel_h2.Size = new System.Drawing.Size(30, 17);
            this.toolStripStatusLabel_h2.Text = "뉴";
            this.toolStripStatusLabel_h2.Visible = false;
            this.toolStripStatusLabel_h2.Click += new System.EventHandler(this.공유자료내려받기ToolStripMenuItem_Click_h);
            // 
            // toolStripStatusLabel_h1
            // 
            this.toolStripStatusLabel_h1.ForeColor = System.Drawing.Color.DarkCyan;
            this.toolStripStatusLabel_h1.Name = "toolStripStatusLabel_h1";
            this.toolStripStatusLabel_h1.Size = new System.Drawing.Size(97, 17);
            this.toolStripStatusLabel_h1.Text = " ▶학년교육과정:";
            this.toolStripStatusLabel_h1.Visible = false;
            this.toolStripStatusLabel_h1.Click += new System.EventHandler(this.공유자료내려받기ToolStripMenuItem_Click_h);
            this.toolStripStatusLabel_h1.MouseHover += new System.EventHandler(this.toolStripStatusLabel_s3_MouseHover);
            this.toolStripStatusLabel_h1.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_s3_MouseLeave);
            // 
            // toolStripStatusLabel_h3
            // 
            this.toolStripStatusLabel_h3.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel_h3.Name = "toolStripStatusLabel_h3";
            this.toolStripStatusLabel_h3.Size = new System.Drawing.Size(113, 17);
            this.toolStripStatusLabel_h3.Text = "2013-3-18 오전 2:31";
            this.toolStripStatusLabel_h3.Visible = false;
            this.toolStripStatusLabel_h3.Click += new System.EventHandler(this.공유자료내려받기ToolStripMenuItem_Click_h);
            this.toolStripStatusLabel_h3.MouseHover += new System.EventHandler(this.toolStripStatusLabel_s3_MouseHover);
            this.toolStripStatusLabel_h3.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_s3_MouseLeave);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "업데이트 알림!";
            // 
            // button34
            // 
            this.button34.BackColor = System.Drawing.Color.Khaki;
            this.button34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button34.Image = global::dravalio.schoolmaster.smain.Properties.Resources.compareversionsHS;
            this.button34.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button34.Location = new System.Drawing.Point(30, 122);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(122, 22);
            this.button34.TabIndex = 138;
            this.button34.Tag = "4";
            this.button34.Text = "월간 행사";
            this.button34.UseVisualStyleBackColor = false;
            this.button34.Click += new System.EventHandler(this.button39_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.BackgroundImage = global::dravalio.schoolmaster.smain.Properties.Resources.본문배경1;
            this.pictureBox10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox10.Location = new System.Drawing.Point(12, 84);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(158, 220);
            this.pictureBox10.TabIndex = 136;
            this.pictureBox10.TabStop = false;
            // 
            // button39
            // 
            this.button39.BackColor = System.Drawing.Color.Khaki;
            this.button39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button39.Image = global::dravalio.schoolmaster.smain.Properties.Resources.TextboxHS;
            this.button39.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button39.Location = new System.Drawing.Point(30, 150);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(122, 22);
            this.button39.TabIndex = 145;
            this.button39.Tag = "1";
            this.button39.Text = "    공문 보고 일정";
            this.button39.UseVisualStyleBackColor = false;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // 
            // button40
            // 
            this.button40.BackColor = System.Drawing.Color.Khaki;
            this.button40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button40.Image = global::dravalio.schoolmaster.smain.Properties.Resources.Users2;
            this.button40.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button40.Location = new System.Drawing.Point(30, 178);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(122, 22);
            this.button40.TabIndex = 146;
            this.button40.Tag = "2";
            this.button40.Text = "복무 현황";
            this.button40.UseVisualStyleBackColor = false;
            this.button40.Click += new System.EventHandler(this.button39_Click);
            // 
            // button41
            // 
            this.button41.BackColor = System.Drawing.Color.LightGreen;
            this.button41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button41.Image = global::dravalio.schoolmaster.smain.Properties.Resources.RoutingSlipHS;
            this.button41.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button41.Location = new System.Drawing.Point(30, 268);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(122, 22);
            this.button41.TabIndex = 147;
            this.button41.Tag = "3";
            this.button41.Text = "  내 일정 관리";
            this.button41.UseVisualStyleBackColor = false;
            this.button41.Click += new System.EventHandler(this.button39_Click);
            // 
            // button54
            // 
            this.button54.BackColor = System.Drawing.Color.Gold;
            this.button54.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button54.Image = global::dravalio.schoolmaster.smain.Properties.Resources.ShowRulelinesHS;
            this.button54.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button54.Location = new System.Drawing.Point(30, 207);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(122, 22);
            this.button54.TabIndex = 172;
            this.button54.Tag = "5";
            this.button54.Text = "   전체일정 조회";
            this.button54.UseVisualStyleBackColor = false;
            this.button54.Click += new System.EventHandler(this.button39_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.Beige;
            this.label6.Location = new System.Drawing.Point(20, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 18);
            this.label6.TabIndex = 173;
            this.label6.Text = "업무 도우미";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Gray;
            this.label44.Location = new System.Drawing.Point(176, 214);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(469, 12);
            this.label44.TabIndex = 178;
            this.label44.Text = "☞ 《 월간행사, 공문보고, 복무현황 》을 모두 한꺼번에 조회하고 인쇄할 수 있습니다.";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Gray;
            this.label31.Location = new System.Drawing.Point(176, 277);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(305, 12);
            this.label31.TabIndex = 177;
            this.label31.Text = "☞ 본인과 관련된 여러 가지 일정을 관리할 수 있습니다.";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(176, 184);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(313, 12);
            this.label30.TabIndex = 176;
            this.label30.Text = "☞ 복무 현황을 올려놓고 선생님들과 공유할 수 있습니다.";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Gray;
            this.label29.Location = new System.Drawing.Point(176, 156);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(381, 12);
            this.label29.TabIndex = 175;
            this.label29.Text = "☞ 공문의 보고 일정을 올려놓고 선생님들 전체와 공유할 수 있습니다.";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Gray;
            this.label28.Location = new System.Drawing.Point(176, 128);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(519, 12);
            this.label28.TabIndex = 174;
            this.label28.Text = "☞ 월중 행사 (수업시수와 무관한 행사)를 올려놓고 학교 전체와 공유 및 출력을 할 수 있습니다.";
            // 
            // button59
            // 
            this.button59.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button59.Image = global::dravalio.schoolmaster.smain.Properties.Resources.CascadeWindowsHS;
            this.button59.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button59.Location = new System.Drawing.Point(30, 235);
            this.button59.Name = "button59";
            this.button59.Size = new System.Drawing.Size(122, 22);
            this.button59.TabIndex = 179;
            this.button59.Tag = "sm_jjsuhap.dll";
            this.button59.Text = " 쪽지 수합";
            this.button59.UseVisualStyleBackColor = false;
            this.button59.Click += new System.EventHandler(this.button59_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.Gray;
            this.label50.Location = new System.Drawing.Point(176, 240);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(365, 12);
            this.label50.TabIndex = 180;
            this.label50.Text = "☞ 간단한 내용을 공지하여 자동으로 수합하여 출력할 수 있습니다.";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::dravalio.schoolmaster.smain.Properties.Resources.mainhd;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1219, 501);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.button59);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button54);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.button41);
            this.Controls.Add(this.button40);
            this.Controls.Add(this.button39);
            this.Controls.Add(this.button34);
            this.Controls.Add(this.pictureBox10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "스쿨마스터";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_s1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_s2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_s3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_h2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_h1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_h3;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.Button button54;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button button59;
        private System.Windows.Forms.Label label50;
    }
}
