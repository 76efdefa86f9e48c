namespace Headlines
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TxtReader = new System.Windows.Forms.Timer(this.components);
            this.headlineTimer = new System.Windows.Forms.Timer(this.components);
            this.intervalWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.b_Start = new System.Windows.Forms.Button();
            this.txt_News = new System.Windows.Forms.TextBox();
            this.cmb_Reader = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_Auto = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_local = new System.Windows.Forms.CheckBox();
            this.chk_science = new System.Windows.Forms.CheckBox();
            this.chk_computer = new System.Windows.Forms.CheckBox();
            this.chk_sports = new System.Windows.Forms.CheckBox();
            this.chk_entertainment = new System.Windows.Forms.CheckBox();
            this.chk_economy = new System.Windows.Forms.CheckBox();
            this.chk_world = new System.Windows.Forms.CheckBox();
            this.chk_domestic = new System.Windows.Forms.CheckBox();
            this.b_end = new System.Windows.Forms.Button();
            this.b_Update = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TxtReader
            // 
            this.TxtReader.Tick += new System.EventHandler(this.TxtReader_Tick);
            // 
            // headlineTimer
            // 
            this.headlineTimer.Interval = 10000;
            this.headlineTimer.Tick += new System.EventHandler(this.headlineTimer_Tick);
            // 
            // intervalWaitTimer
            // 
            this.intervalWaitTimer.Interval = 1000;
            this.intervalWaitTimer.Tick += new System.EventHandler(this.intervalWaitTimer_Tick);
            // 
            // b_Start
            // 
            this.b_Start.Location = new System.Drawing.Point(20, 309);
            this.b_Start.Name = "b_Start";
            this.b_Start.Size = new System.Drawing.Size(76, 36);
            this.b_Start.TabIndex = 2;
            this.b_Start.Text = "開始";
            this.b_Start.UseVisualStyleBackColor = true;
            this.b_Start.Click += new System.EventHandler(this.b_Start_Click);
            // 
            // txt_News
            // 
            this.txt_News.BackColor = System.Drawing.Color.Black;
            this.txt_News.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_News.ForeColor = System.Drawing.Color.White;
            this.txt_News.Location = new System.Drawing.Point(20, 16);
            this.txt_News.Multiline = true;
            this.txt_News.Name = "txt_News";
            this.txt_News.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_News.Size = new System.Drawing.Size(653, 248);
            this.txt_News.TabIndex = 0;
            // 
            // cmb_Reader
            // 
            this.cmb_Reader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Reader.FormattingEnabled = true;
            this.cmb_Reader.Items.AddRange(new object[] {
            "何もしない",
            "自動制御する",
            "クリップボードを使用"});
            this.cmb_Reader.Location = new System.Drawing.Point(116, 282);
            this.cmb_Reader.Name = "cmb_Reader";
            this.cmb_Reader.Size = new System.Drawing.Size(190, 20);
            this.cmb_Reader.TabIndex = 1;
            this.cmb_Reader.SelectedIndexChanged += new System.EventHandler(this.cmb_Reader_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "スクリーンリーダー";
            // 
            // chk_Auto
            // 
            this.chk_Auto.AutoSize = true;
            this.chk_Auto.Location = new System.Drawing.Point(116, 320);
            this.chk_Auto.Name = "chk_Auto";
            this.chk_Auto.Size = new System.Drawing.Size(72, 16);
            this.chk_Auto.TabIndex = 3;
            this.chk_Auto.Text = "自動開始";
            this.chk_Auto.UseVisualStyleBackColor = true;
            this.chk_Auto.CheckedChanged += new System.EventHandler(this.chk_Auto_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_local);
            this.groupBox1.Controls.Add(this.chk_science);
            this.groupBox1.Controls.Add(this.chk_computer);
            this.groupBox1.Controls.Add(this.chk_sports);
            this.groupBox1.Controls.Add(this.chk_entertainment);
            this.groupBox1.Controls.Add(this.chk_economy);
            this.groupBox1.Controls.Add(this.chk_world);
            this.groupBox1.Controls.Add(this.chk_domestic);
            this.groupBox1.Location = new System.Drawing.Point(321, 282);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 106);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "カテゴリ";
            // 
            // chk_local
            // 
            this.chk_local.AutoSize = true;
            this.chk_local.Location = new System.Drawing.Point(240, 47);
            this.chk_local.Name = "chk_local";
            this.chk_local.Size = new System.Drawing.Size(48, 16);
            this.chk_local.TabIndex = 13;
            this.chk_local.Text = "地域";
            this.chk_local.UseVisualStyleBackColor = true;
            this.chk_local.CheckedChanged += new System.EventHandler(this.chk_local_CheckedChanged);
            // 
            // chk_science
            // 
            this.chk_science.AutoSize = true;
            this.chk_science.Location = new System.Drawing.Point(240, 18);
            this.chk_science.Name = "chk_science";
            this.chk_science.Size = new System.Drawing.Size(70, 16);
            this.chk_science.TabIndex = 12;
            this.chk_science.Text = "サイエンス";
            this.chk_science.UseVisualStyleBackColor = true;
            this.chk_science.CheckedChanged += new System.EventHandler(this.chk_science_CheckedChanged);
            // 
            // chk_computer
            // 
            this.chk_computer.AutoSize = true;
            this.chk_computer.Location = new System.Drawing.Point(102, 80);
            this.chk_computer.Name = "chk_computer";
            this.chk_computer.Size = new System.Drawing.Size(76, 16);
            this.chk_computer.TabIndex = 11;
            this.chk_computer.Text = "コンピュータ";
            this.chk_computer.UseVisualStyleBackColor = true;
            this.chk_computer.CheckedChanged += new System.EventHandler(this.chk_computer_CheckedChanged);
            // 
            // chk_sports
            // 
            this.chk_sports.AutoSize = true;
            this.chk_sports.Location = new System.Drawing.Point(102, 47);
            this.chk_sports.Name = "chk_sports";
            this.chk_sports.Size = new System.Drawing.Size(66, 16);
            this.chk_sports.TabIndex = 10;
            this.chk_sports.Text = "スポーツ ";
            this.chk_sports.UseVisualStyleBackColor = true;
            this.chk_sports.CheckedChanged += new System.EventHandler(this.chk_sports_CheckedChanged);
            // 
            // chk_entertainment
            // 
            this.chk_entertainment.AutoSize = true;
            this.chk_entertainment.Location = new System.Drawing.Point(102, 18);
            this.chk_entertainment.Name = "chk_entertainment";
            this.chk_entertainment.Size = new System.Drawing.Size(112, 16);
            this.chk_entertainment.TabIndex = 9;
            this.chk_entertainment.Text = "エンターテインメント";
            this.chk_entertainment.UseVisualStyleBackColor = true;
            this.chk_entertainment.CheckedChanged += new System.EventHandler(this.chk_entertainment_CheckedChanged);
            // 
            // chk_economy
            // 
            this.chk_economy.AutoSize = true;
            this.chk_economy.Location = new System.Drawing.Point(26, 80);
            this.chk_economy.Name = "chk_economy";
            this.chk_economy.Size = new System.Drawing.Size(48, 16);
            this.chk_economy.TabIndex = 8;
            this.chk_economy.Text = "経済";
            this.chk_economy.UseVisualStyleBackColor = true;
            this.chk_economy.CheckedChanged += new System.EventHandler(this.chk_economy_CheckedChanged);
            // 
            // chk_world
            // 
            this.chk_world.AutoSize = true;
            this.chk_world.Location = new System.Drawing.Point(26, 47);
            this.chk_world.Name = "chk_world";
            this.chk_world.Size = new System.Drawing.Size(48, 16);
            this.chk_world.TabIndex = 7;
            this.chk_world.Text = "海外";
            this.chk_world.UseVisualStyleBackColor = true;
            this.chk_world.CheckedChanged += new System.EventHandler(this.chk_world_CheckedChanged);
            // 
            // chk_domestic
            // 
            this.chk_domestic.AutoSize = true;
            this.chk_domestic.Location = new System.Drawing.Point(26, 18);
            this.chk_domestic.Name = "chk_domestic";
            this.chk_domestic.Size = new System.Drawing.Size(48, 16);
            this.chk_domestic.TabIndex = 6;
            this.chk_domestic.Text = "国内";
            this.chk_domestic.UseVisualStyleBackColor = true;
            this.chk_domestic.CheckedChanged += new System.EventHandler(this.chk_domestic_CheckedChanged);
            // 
            // b_end
            // 
            this.b_end.Location = new System.Drawing.Point(19, 351);
            this.b_end.Name = "b_end";
            this.b_end.Size = new System.Drawing.Size(76, 36);
            this.b_end.TabIndex = 5;
            this.b_end.Text = "終了";
            this.b_end.UseVisualStyleBackColor = true;
            this.b_end.Click += new System.EventHandler(this.b_end_Click);
            // 
            // b_Update
            // 
            this.b_Update.Location = new System.Drawing.Point(112, 352);
            this.b_Update.Name = "b_Update";
            this.b_Update.Size = new System.Drawing.Size(76, 36);
            this.b_Update.TabIndex = 4;
            this.b_Update.Text = "アップデート";
            this.b_Update.UseVisualStyleBackColor = true;
            this.b_Update.Click += new System.EventHandler(this.b_Update_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 390);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_Reader);
            this.Controls.Add(this.b_Update);
            this.Controls.Add(this.b_end);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chk_Auto);
            this.Controls.Add(this.txt_News);
            this.Controls.Add(this.b_Start);
            this.Name = "F_News";
            this.Text = "ヘッドラインリーダー";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer TxtReader;
        private System.Windows.Forms.Timer headlineTimer;
        private System.Windows.Forms.Timer intervalWaitTimer;
        private System.Windows.Forms.Button b_Start;
        private System.Windows.Forms.TextBox txt_News;
        private System.Windows.Forms.ComboBox cmb_Reader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_Auto;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chk_local;
        private System.Windows.Forms.CheckBox chk_science;
        private System.Windows.Forms.CheckBox chk_computer;
        private System.Windows.Forms.CheckBox chk_sports;
        private System.Windows.Forms.CheckBox chk_entertainment;
        private System.Windows.Forms.CheckBox chk_economy;
        private System.Windows.Forms.CheckBox chk_world;
        private System.Windows.Forms.CheckBox chk_domestic;
        private System.Windows.Forms.Button b_end;
        private System.Windows.Forms.Button b_Update;
    }
}
