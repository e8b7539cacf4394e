namespace DBZTS
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.makeTopCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pairNextRoundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tournamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeTournamentNameOrDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.editMatchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRoundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.printPlayerListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPairingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printStandingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printResultSlipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.matchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRoundPairingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.closeTournamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTournamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTournamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTournamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelGutter = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelSide = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.tbPlayerInfo_Find = new System.Windows.Forms.TextBox();
            this.clbPlayerList = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelMain_Matches = new System.Windows.Forms.Panel();
            this.txtMatches_MatchFilterBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgMatches = new System.Windows.Forms.DataGridView();
            this.dgMatches_TableColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgMatches_Player1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgMatches_Drop1Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgMatches_ResultColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgMatches_Player2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgMatches_Drop2Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panelMain_PlayerInfo = new System.Windows.Forms.Panel();
            this.btnUpdatePlayer = new System.Windows.Forms.Button();
            this.btnDeletePlayer = new System.Windows.Forms.Button();
            this.btnNewPlayer = new System.Windows.Forms.Button();
            this.lbPlayerList = new System.Windows.Forms.ListBox();
            this.panelMain_Standings = new System.Windows.Forms.Panel();
            this.chkStandings_ShowOnlyActivePlayers = new System.Windows.Forms.CheckBox();
            this.dgStandings = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.printDocPairings = new System.Drawing.Printing.PrintDocument();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.printDocStandings = new System.Drawing.Printing.PrintDocument();
            this.printDocResultSlips = new System.Drawing.Printing.PrintDocument();
            this.printDocPlayerList = new System.Drawing.Printing.PrintDocument();
            this.cbPlayerInfo_ShowEnrolledOnly = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoMatches_All = new System.Windows.Forms.RadioButton();
            this.rdoMatches_InProgress = new System.Windows.Forms.RadioButton();
            this.rdoMatches_Complete = new System.Windows.Forms.RadioButton();
            this.printInProgressMatchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocInProgress = new System.Drawing.Printing.PrintDocument();
            this.printSeatingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelSide.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelMain_Matches.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMatches)).BeginInit();
            this.panelMain_PlayerInfo.SuspendLayout();
            this.panelMain_Standings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStandings)).BeginInit();
            this.SuspendLayout();
            // 
            // makeTopCutToolStripMenuItem
            // 
            this.makeTopCutToolStripMenuItem.Name = "makeTopCutToolStripMenuItem";
            this.makeTopCutToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.makeTopCutToolStripMenuItem.Text = "Make Top Cut";
            this.makeTopCutToolStripMenuItem.Click += new System.EventHandler(this.makeTopCutToolStripMenuItem_Click);
            // 
            // pairNextRoundToolStripMenuItem
            // 
            this.pairNextRoundToolStripMenuItem.Name = "pairNextRoundToolStripMenuItem";
            this.pairNextRoundToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.pairNextRoundToolStripMenuItem.Text = "Pair Next Round";
            this.pairNextRoundToolStripMenuItem.Click += new System.EventHandler(this.pairNextRoundToolStripMenuItem_Click);
            // 
            // tournamentToolStripMenuItem
            // 
            this.tournamentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeTournamentNameOrDateToolStripMenuItem,
            this.toolStripMenuItem1,
            this.pairNextRoundToolStripMenuItem,
            this.editMatchesToolStripMenuItem,
            this.deleteRoundToolStripMenuItem,
            this.makeTopCutToolStripMenuItem,
            this.toolStripMenuItem2,
            this.printSeatingToolStripMenuItem,
            this.printPlayerListToolStripMenuItem,
            this.printPairingsToolStripMenuItem,
            this.printStandingsToolStripMenuItem,
            this.printResultSlipsToolStripMenuItem,
            this.printInProgressMatchesToolStripMenuItem});
            this.tournamentToolStripMenuItem.Name = "tournamentToolStripMenuItem";
            this.tournamentToolStripMenuItem.Size = new System.Drawing.Size(100, 24);
            this.tournamentToolStripMenuItem.Text = "Tournament";
            // 
            // changeTournamentNameOrDateToolStripMenuItem
            // 
            this.changeTournamentNameOrDateToolStripMenuItem.Name = "changeTournamentNameOrDateToolStripMenuItem";
            this.changeTournamentNameOrDateToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.changeTournamentNameOrDateToolStripMenuItem.Text = "Change Tournament Name or Date";
            this.changeTournamentNameOrDateToolStripMenuItem.Click += new System.EventHandler(this.changeTournamentNameOrDateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(312, 6);
            // 
            // editMatchesToolStripMenuItem
            // 
            this.editMatchesToolStripMenuItem.Name = "editMatchesToolStripMenuItem";
            this.editMatchesToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.editMatchesToolStripMenuItem.Text = "Edit Matches";
            this.editMatchesToolStripMenuItem.Click += new System.EventHandler(this.editMatchesToolStripMenuItem_Click);
            // 
            // deleteRoundToolStripMenuItem
            // 
            this.deleteRoundToolStripMenuItem.Name = "deleteRoundToolStripMenuItem";
            this.deleteRoundToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.deleteRoundToolStripMenuItem.Text = "Delete Round";
            this.deleteRoundToolStripMenuItem.Click += new System.EventHandler(this.deleteRoundToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(312, 6);
            // 
            // printPlayerListToolStripMenuItem
            // 
            this.printPlayerListToolStripMenuItem.Name = "printPlayerListToolStripMenuItem";
            this.printPlayerListToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.printPlayerListToolStripMenuItem.Text = "Print Player List";
            this.printPlayerListToolStripMenuItem.Click += new System.EventHandler(this.printPlayerListToolStripMenuItem_Click);
            // 
            // printPairingsToolStripMenuItem
            // 
            this.printPairingsToolStripMenuItem.Name = "printPairingsToolStripMenuItem";
            this.printPairingsToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.printPairingsToolStripMenuItem.Text = "Print Pairings";
            this.printPairingsToolStripMenuItem.Click += new System.EventHandler(this.printPairingsToolStripMenuItem_Click);
            // 
            // printStandingsToolStripMenuItem
            // 
            this.printStandingsToolStripMenuItem.Name = "printStandingsToolStripMenuItem";
            this.printStandingsToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.printStandingsToolStripMenuItem.Text = "Print Standings";
            this.printStandingsToolStripMenuItem.Click += new System.EventHandler(this.printStandingsToolStripMenuItem_Click);
            // 
            // printResultSlipsToolStripMenuItem
            // 
            this.printResultSlipsToolStripMenuItem.Name = "printResultSlipsToolStripMenuItem";
            this.printResultSlipsToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.printResultSlipsToolStripMenuItem.Text = "Print Result Slips";
            this.printResultSlipsToolStripMenuItem.Click += new System.EventHandler(this.printResultSlipsToolStripMenuItem_Click);
            // 
            // standingsToolStripMenuItem
            // 
            this.standingsToolStripMenuItem.Name = "standingsToolStripMenuItem";
            this.standingsToolStripMenuItem.Size = new System.Drawing.Size(149, 26);
            this.standingsToolStripMenuItem.Tag = "ShowStandings";
            this.standingsToolStripMenuItem.Text = "Standings";
            this.standingsToolStripMenuItem.Click += new System.EventHandler(this.standingsToolStripMenuItem_Click);
            // 
            // matchesToolStripMenuItem
            // 
            this.matchesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showRoundPairingsToolStripMenuItem});
            this.matchesToolStripMenuItem.Name = "matchesToolStripMenuItem";
            this.matchesToolStripMenuItem.Size = new System.Drawing.Size(149, 26);
            this.matchesToolStripMenuItem.Tag = "ShowMatches";
            this.matchesToolStripMenuItem.Text = "Matches";
            this.matchesToolStripMenuItem.Click += new System.EventHandler(this.matchesToolStripMenuItem1_Click);
            // 
            // showRoundPairingsToolStripMenuItem
            // 
            this.showRoundPairingsToolStripMenuItem.Name = "showRoundPairingsToolStripMenuItem";
            this.showRoundPairingsToolStripMenuItem.Size = new System.Drawing.Size(214, 26);
            this.showRoundPairingsToolStripMenuItem.Text = "ShowRoundPairings";
            this.showRoundPairingsToolStripMenuItem.Click += new System.EventHandler(this.showRoundPairingsToolStripMenuItem_Click);
            // 
            // playersToolStripMenuItem
            // 
            this.playersToolStripMenuItem.Checked = true;
            this.playersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.playersToolStripMenuItem.Name = "playersToolStripMenuItem";
            this.playersToolStripMenuItem.Size = new System.Drawing.Size(149, 26);
            this.playersToolStripMenuItem.Tag = "ShowPlayers";
            this.playersToolStripMenuItem.Text = "Players";
            this.playersToolStripMenuItem.Click += new System.EventHandler(this.playersToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playersToolStripMenuItem,
            this.matchesToolStripMenuItem,
            this.standingsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(200, 6);
            // 
            // closeTournamentToolStripMenuItem
            // 
            this.closeTournamentToolStripMenuItem.Name = "closeTournamentToolStripMenuItem";
            this.closeTournamentToolStripMenuItem.Size = new System.Drawing.Size(203, 26);
            this.closeTournamentToolStripMenuItem.Text = "Close Tournament";
            this.closeTournamentToolStripMenuItem.Click += new System.EventHandler(this.closeTournamentToolStripMenuItem_Click);
            // 
            // openTournamentToolStripMenuItem
            // 
            this.openTournamentToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openTournamentToolStripMenuItem.Name = "openTournamentToolStripMenuItem";
            this.openTournamentToolStripMenuItem.Size = new System.Drawing.Size(203, 26);
            this.openTournamentToolStripMenuItem.Text = "Open Tournament";
            this.openTournamentToolStripMenuItem.Click += new System.EventHandler(this.openTournamentToolStripMenuItem_Click);
            // 
            // newTournamentToolStripMenuItem
            // 
            this.newTournamentToolStripMenuItem.Name = "newTournamentToolStripMenuItem";
            this.newTournamentToolStripMenuItem.Size = new System.Drawing.Size(203, 26);
            this.newTournamentToolStripMenuItem.Text = "New Tournament";
            this.newTournamentToolStripMenuItem.Click += new System.EventHandler(this.newTournamentToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTournamentToolStripMenuItem,
            this.openTournamentToolStripMenuItem,
            this.saveTournamentToolStripMenuItem,
            this.closeTournamentToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveTournamentToolStripMenuItem
            // 
            this.saveTournamentToolStripMenuItem.Name = "saveTournamentToolStripMenuItem";
            this.saveTournamentToolStripMenuItem.Size = new System.Drawing.Size(203, 26);
            this.saveTournamentToolStripMenuItem.Text = "Save Tournament";
            this.saveTournamentToolStripMenuItem.Click += new System.EventHandler(this.saveTournamentToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(203, 26);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // panelGutter
            // 
            this.panelGutter.BackColor = System.Drawing.Color.White;
            this.panelGutter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelGutter.Location = new System.Drawing.Point(810, 28);
            this.panelGutter.Name = "panelGutter";
            this.panelGutter.Size = new System.Drawing.Size(20, 693);
            this.panelGutter.TabIndex = 3;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.tournamentToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1006, 28);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(7, 564);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(157, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 618);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(157, 63);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelSide
            // 
            this.panelSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(84)))), ((int)(((byte)(106)))));
            this.panelSide.Controls.Add(this.pictureBox2);
            this.panelSide.Controls.Add(this.pictureBox1);
            this.panelSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSide.Location = new System.Drawing.Point(830, 28);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(176, 693);
            this.panelSide.TabIndex = 5;
            // 
            // labelHeader
            // 
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Font = new System.Drawing.Font("Arial Black", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Location = new System.Drawing.Point(0, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(810, 59);
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "PLAYERS";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPlayerInfo_Find
            // 
            this.tbPlayerInfo_Find.Location = new System.Drawing.Point(84, 50);
            this.tbPlayerInfo_Find.Name = "tbPlayerInfo_Find";
            this.tbPlayerInfo_Find.Size = new System.Drawing.Size(215, 22);
            this.tbPlayerInfo_Find.TabIndex = 6;
            this.tbPlayerInfo_Find.TextChanged += new System.EventHandler(this.tbPlayerInfo_Find_TextChanged);
            // 
            // clbPlayerList
            // 
            this.clbPlayerList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbPlayerList.CheckOnClick = true;
            this.clbPlayerList.IntegralHeight = false;
            this.clbPlayerList.Location = new System.Drawing.Point(44, 78);
            this.clbPlayerList.Name = "clbPlayerList";
            this.clbPlayerList.Size = new System.Drawing.Size(360, 522);
            this.clbPlayerList.Sorted = true;
            this.clbPlayerList.TabIndex = 4;
            this.clbPlayerList.Visible = false;
            this.clbPlayerList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPlayerList_ItemCheck);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "Find:";
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.panelMain.Controls.Add(this.panelMain_Matches);
            this.panelMain.Controls.Add(this.labelHeader);
            this.panelMain.Controls.Add(this.panelMain_PlayerInfo);
            this.panelMain.Controls.Add(this.panelMain_Standings);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 28);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(810, 693);
            this.panelMain.TabIndex = 4;
            // 
            // panelMain_Matches
            // 
            this.panelMain_Matches.Controls.Add(this.rdoMatches_Complete);
            this.panelMain_Matches.Controls.Add(this.rdoMatches_InProgress);
            this.panelMain_Matches.Controls.Add(this.rdoMatches_All);
            this.panelMain_Matches.Controls.Add(this.label2);
            this.panelMain_Matches.Controls.Add(this.txtMatches_MatchFilterBox);
            this.panelMain_Matches.Controls.Add(this.label1);
            this.panelMain_Matches.Controls.Add(this.dgMatches);
            this.panelMain_Matches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain_Matches.Location = new System.Drawing.Point(0, 59);
            this.panelMain_Matches.Name = "panelMain_Matches";
            this.panelMain_Matches.Size = new System.Drawing.Size(810, 634);
            this.panelMain_Matches.TabIndex = 7;
            // 
            // txtMatches_MatchFilterBox
            // 
            this.txtMatches_MatchFilterBox.Location = new System.Drawing.Point(71, 33);
            this.txtMatches_MatchFilterBox.Name = "txtMatches_MatchFilterBox";
            this.txtMatches_MatchFilterBox.Size = new System.Drawing.Size(246, 22);
            this.txtMatches_MatchFilterBox.TabIndex = 9;
            this.txtMatches_MatchFilterBox.TextChanged += new System.EventHandler(this.txtMatches_MatchFilterBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Filter:";
            // 
            // dgMatches
            // 
            this.dgMatches.AllowUserToAddRows = false;
            this.dgMatches.AllowUserToDeleteRows = false;
            this.dgMatches.AllowUserToResizeRows = false;
            this.dgMatches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMatches.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgMatches.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgMatches_TableColumn,
            this.dgMatches_Player1Column,
            this.dgMatches_Drop1Column,
            this.dgMatches_ResultColumn,
            this.dgMatches_Player2Column,
            this.dgMatches_Drop2Column});
            this.dgMatches.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgMatches.Location = new System.Drawing.Point(25, 75);
            this.dgMatches.Name = "dgMatches";
            this.dgMatches.RowHeadersVisible = false;
            this.dgMatches.RowTemplate.Height = 24;
            this.dgMatches.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMatches.Size = new System.Drawing.Size(760, 478);
            this.dgMatches.TabIndex = 6;
            this.dgMatches.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgMatches_CellBeginEdit);
            this.dgMatches.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatches_CellContentClick);
            this.dgMatches.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMatches_CellFormatting);
            this.dgMatches.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgMatches_CellMouseDown);
            this.dgMatches.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatches_CellValueChanged);
            this.dgMatches.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgMatches_CurrentCellDirtyStateChanged);
            this.dgMatches.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMatches_DataError);
            // 
            // dgMatches_TableColumn
            // 
            this.dgMatches_TableColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dgMatches_TableColumn.DataPropertyName = "Table";
            this.dgMatches_TableColumn.HeaderText = "Table";
            this.dgMatches_TableColumn.MaxInputLength = 5;
            this.dgMatches_TableColumn.Name = "dgMatches_TableColumn";
            this.dgMatches_TableColumn.ReadOnly = true;
            this.dgMatches_TableColumn.Width = 73;
            // 
            // dgMatches_Player1Column
            // 
            this.dgMatches_Player1Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgMatches_Player1Column.DataPropertyName = "Player1";
            this.dgMatches_Player1Column.HeaderText = "Player 1";
            this.dgMatches_Player1Column.Name = "dgMatches_Player1Column";
            this.dgMatches_Player1Column.ReadOnly = true;
            // 
            // dgMatches_Drop1Column
            // 
            this.dgMatches_Drop1Column.DataPropertyName = "Player1Drop";
            this.dgMatches_Drop1Column.FalseValue = false;
            this.dgMatches_Drop1Column.HeaderText = "Drop";
            this.dgMatches_Drop1Column.Name = "dgMatches_Drop1Column";
            this.dgMatches_Drop1Column.TrueValue = true;
            this.dgMatches_Drop1Column.Width = 50;
            // 
            // dgMatches_ResultColumn
            // 
            this.dgMatches_ResultColumn.DataPropertyName = "Result";
            this.dgMatches_ResultColumn.HeaderText = "Result";
            this.dgMatches_ResultColumn.Name = "dgMatches_ResultColumn";
            // 
            // dgMatches_Player2Column
            // 
            this.dgMatches_Player2Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgMatches_Player2Column.DataPropertyName = "Player2";
            this.dgMatches_Player2Column.HeaderText = "Player 2";
            this.dgMatches_Player2Column.Name = "dgMatches_Player2Column";
            this.dgMatches_Player2Column.ReadOnly = true;
            // 
            // dgMatches_Drop2Column
            // 
            this.dgMatches_Drop2Column.DataPropertyName = "Player2Drop";
            this.dgMatches_Drop2Column.FalseValue = false;
            this.dgMatches_Drop2Column.HeaderText = "Drop";
            this.dgMatches_Drop2Column.Name = "dgMatches_Drop2Column";
            this.dgMatches_Drop2Column.TrueValue = true;
            this.dgMatches_Drop2Column.Width = 50;
            // 
            // panelMain_PlayerInfo
            // 
            this.panelMain_PlayerInfo.Controls.Add(this.cbPlayerInfo_ShowEnrolledOnly);
            this.panelMain_PlayerInfo.Controls.Add(this.btnUpdatePlayer);
            this.panelMain_PlayerInfo.Controls.Add(this.btnDeletePlayer);
            this.panelMain_PlayerInfo.Controls.Add(this.btnNewPlayer);
            this.panelMain_PlayerInfo.Controls.Add(this.label4);
            this.panelMain_PlayerInfo.Controls.Add(this.tbPlayerInfo_Find);
            this.panelMain_PlayerInfo.Controls.Add(this.clbPlayerList);
            this.panelMain_PlayerInfo.Controls.Add(this.lbPlayerList);
            this.panelMain_PlayerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain_PlayerInfo.Location = new System.Drawing.Point(0, 0);
            this.panelMain_PlayerInfo.Name = "panelMain_PlayerInfo";
            this.panelMain_PlayerInfo.Size = new System.Drawing.Size(810, 693);
            this.panelMain_PlayerInfo.TabIndex = 7;
            // 
            // btnUpdatePlayer
            // 
            this.btnUpdatePlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdatePlayer.Location = new System.Drawing.Point(431, 160);
            this.btnUpdatePlayer.Name = "btnUpdatePlayer";
            this.btnUpdatePlayer.Size = new System.Drawing.Size(138, 50);
            this.btnUpdatePlayer.TabIndex = 9;
            this.btnUpdatePlayer.Text = "Update Player";
            this.btnUpdatePlayer.UseVisualStyleBackColor = true;
            this.btnUpdatePlayer.Click += new System.EventHandler(this.btnUpdatePlayer_Click);
            // 
            // btnDeletePlayer
            // 
            this.btnDeletePlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeletePlayer.Location = new System.Drawing.Point(431, 245);
            this.btnDeletePlayer.Name = "btnDeletePlayer";
            this.btnDeletePlayer.Size = new System.Drawing.Size(138, 50);
            this.btnDeletePlayer.TabIndex = 8;
            this.btnDeletePlayer.Text = "Delete Player";
            this.btnDeletePlayer.UseVisualStyleBackColor = true;
            this.btnDeletePlayer.Click += new System.EventHandler(this.btnDeletePlayer_Click);
            // 
            // btnNewPlayer
            // 
            this.btnNewPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewPlayer.Location = new System.Drawing.Point(431, 78);
            this.btnNewPlayer.Name = "btnNewPlayer";
            this.btnNewPlayer.Size = new System.Drawing.Size(138, 50);
            this.btnNewPlayer.TabIndex = 7;
            this.btnNewPlayer.Text = "New Player";
            this.btnNewPlayer.UseVisualStyleBackColor = true;
            this.btnNewPlayer.Click += new System.EventHandler(this.btnNewPlayer_Click);
            // 
            // lbPlayerList
            // 
            this.lbPlayerList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPlayerList.IntegralHeight = false;
            this.lbPlayerList.ItemHeight = 16;
            this.lbPlayerList.Location = new System.Drawing.Point(44, 78);
            this.lbPlayerList.Name = "lbPlayerList";
            this.lbPlayerList.Size = new System.Drawing.Size(360, 522);
            this.lbPlayerList.TabIndex = 10;
            // 
            // panelMain_Standings
            // 
            this.panelMain_Standings.Controls.Add(this.chkStandings_ShowOnlyActivePlayers);
            this.panelMain_Standings.Controls.Add(this.dgStandings);
            this.panelMain_Standings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain_Standings.Location = new System.Drawing.Point(0, 0);
            this.panelMain_Standings.Name = "panelMain_Standings";
            this.panelMain_Standings.Size = new System.Drawing.Size(810, 693);
            this.panelMain_Standings.TabIndex = 8;
            // 
            // chkStandings_ShowOnlyActivePlayers
            // 
            this.chkStandings_ShowOnlyActivePlayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkStandings_ShowOnlyActivePlayers.AutoSize = true;
            this.chkStandings_ShowOnlyActivePlayers.Location = new System.Drawing.Point(25, 646);
            this.chkStandings_ShowOnlyActivePlayers.Name = "chkStandings_ShowOnlyActivePlayers";
            this.chkStandings_ShowOnlyActivePlayers.Size = new System.Drawing.Size(185, 21);
            this.chkStandings_ShowOnlyActivePlayers.TabIndex = 6;
            this.chkStandings_ShowOnlyActivePlayers.Text = "Show only active players";
            this.chkStandings_ShowOnlyActivePlayers.UseVisualStyleBackColor = true;
            this.chkStandings_ShowOnlyActivePlayers.CheckedChanged += new System.EventHandler(this.chkStandings_ShowOnlyActivePlayers_CheckedChanged);
            // 
            // dgStandings
            // 
            this.dgStandings.AllowUserToAddRows = false;
            this.dgStandings.AllowUserToDeleteRows = false;
            this.dgStandings.AllowUserToResizeRows = false;
            this.dgStandings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgStandings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgStandings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgStandings.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgStandings.Location = new System.Drawing.Point(25, 28);
            this.dgStandings.MultiSelect = false;
            this.dgStandings.Name = "dgStandings";
            this.dgStandings.ReadOnly = true;
            this.dgStandings.RowHeadersVisible = false;
            this.dgStandings.RowTemplate.Height = 24;
            this.dgStandings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStandings.Size = new System.Drawing.Size(760, 598);
            this.dgStandings.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Rank";
            this.dataGridViewTextBoxColumn1.HeaderText = "Rank";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "PlayerName";
            this.dataGridViewTextBoxColumn2.HeaderText = "Player";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Points";
            this.dataGridViewTextBoxColumn3.HeaderText = "Points";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Tiebreaker";
            this.dataGridViewTextBoxColumn4.HeaderText = "Tiebreakers";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Title = "Open Tournament";
            // 
            // printDocPairings
            // 
            this.printDocPairings.DocumentName = "Pairings";
            this.printDocPairings.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocPairings_PrintPage);
            // 
            // dlgPrint
            // 
            this.dlgPrint.AllowSomePages = true;
            this.dlgPrint.UseEXDialog = true;
            // 
            // printDocStandings
            // 
            this.printDocStandings.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocStandings_PrintPage);
            // 
            // printDocResultSlips
            // 
            this.printDocResultSlips.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocResultSlips_PrintPage);
            // 
            // printDocPlayerList
            // 
            this.printDocPlayerList.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocPlayerList_PrintPage);
            // 
            // cbPlayerInfo_ShowEnrolledOnly
            // 
            this.cbPlayerInfo_ShowEnrolledOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPlayerInfo_ShowEnrolledOnly.AutoSize = true;
            this.cbPlayerInfo_ShowEnrolledOnly.Location = new System.Drawing.Point(44, 632);
            this.cbPlayerInfo_ShowEnrolledOnly.Name = "cbPlayerInfo_ShowEnrolledOnly";
            this.cbPlayerInfo_ShowEnrolledOnly.Size = new System.Drawing.Size(204, 21);
            this.cbPlayerInfo_ShowEnrolledOnly.TabIndex = 11;
            this.cbPlayerInfo_ShowEnrolledOnly.Text = "Show Enrolled Players Only";
            this.cbPlayerInfo_ShowEnrolledOnly.UseVisualStyleBackColor = true;
            this.cbPlayerInfo_ShowEnrolledOnly.CheckedChanged += new System.EventHandler(this.cbPlayerInfo_ShowEnrolledOnly_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 574);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "Show Matches:";
            // 
            // rdoMatches_All
            // 
            this.rdoMatches_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoMatches_All.AutoSize = true;
            this.rdoMatches_All.Checked = true;
            this.rdoMatches_All.Location = new System.Drawing.Point(131, 572);
            this.rdoMatches_All.Name = "rdoMatches_All";
            this.rdoMatches_All.Size = new System.Drawing.Size(44, 21);
            this.rdoMatches_All.TabIndex = 11;
            this.rdoMatches_All.TabStop = true;
            this.rdoMatches_All.Text = "All";
            this.rdoMatches_All.UseVisualStyleBackColor = true;
            this.rdoMatches_All.CheckedChanged += new System.EventHandler(this.rdoVisibleMatches_CheckChanged);
            // 
            // rdoMatches_InProgress
            // 
            this.rdoMatches_InProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoMatches_InProgress.AutoSize = true;
            this.rdoMatches_InProgress.Location = new System.Drawing.Point(181, 572);
            this.rdoMatches_InProgress.Name = "rdoMatches_InProgress";
            this.rdoMatches_InProgress.Size = new System.Drawing.Size(101, 21);
            this.rdoMatches_InProgress.TabIndex = 12;
            this.rdoMatches_InProgress.TabStop = true;
            this.rdoMatches_InProgress.Text = "In Progress";
            this.rdoMatches_InProgress.UseVisualStyleBackColor = true;
            this.rdoMatches_InProgress.CheckedChanged += new System.EventHandler(this.rdoVisibleMatches_CheckChanged);
            // 
            // rdoMatches_Complete
            // 
            this.rdoMatches_Complete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoMatches_Complete.AutoSize = true;
            this.rdoMatches_Complete.Location = new System.Drawing.Point(288, 572);
            this.rdoMatches_Complete.Name = "rdoMatches_Complete";
            this.rdoMatches_Complete.Size = new System.Drawing.Size(88, 21);
            this.rdoMatches_Complete.TabIndex = 13;
            this.rdoMatches_Complete.TabStop = true;
            this.rdoMatches_Complete.Text = "Complete";
            this.rdoMatches_Complete.UseVisualStyleBackColor = true;
            this.rdoMatches_Complete.CheckedChanged += new System.EventHandler(this.rdoVisibleMatches_CheckChanged);
            // 
            // printInProgressMatchesToolStripMenuItem
            // 
            this.printInProgressMatchesToolStripMenuItem.Name = "printInProgressMatchesToolStripMenuItem";
            this.printInProgressMatchesToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.printInProgressMatchesToolStripMenuItem.Text = "Print In Progress Matches";
            this.printInProgressMatchesToolStripMenuItem.Click += new System.EventHandler(this.printInProgressMatchesToolStripMenuItem_Click);
            // 
            // printDocInProgress
            // 
            this.printDocInProgress.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocInProgress_PrintPage);
            // 
            // printSeatingToolStripMenuItem
            // 
            this.printSeatingToolStripMenuItem.Name = "printSeatingToolStripMenuItem";
            this.printSeatingToolStripMenuItem.Size = new System.Drawing.Size(315, 26);
            this.printSeatingToolStripMenuItem.Text = "Print Seating";
            this.printSeatingToolStripMenuItem.Click += new System.EventHandler(this.printSeatingToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 721);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelGutter);
            this.Controls.Add(this.panelSide);
            this.Controls.Add(this.menuStrip1);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.Text = "DBZ Tournament Software";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelSide.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain_Matches.ResumeLayout(false);
            this.panelMain_Matches.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMatches)).EndInit();
            this.panelMain_PlayerInfo.ResumeLayout(false);
            this.panelMain_PlayerInfo.PerformLayout();
            this.panelMain_Standings.ResumeLayout(false);
            this.panelMain_Standings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStandings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem makeTopCutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pairNextRoundToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tournamentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMatchesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem matchesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeTournamentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openTournamentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTournamentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.Panel panelGutter;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelSide;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.TextBox tbPlayerInfo_Find;
        private System.Windows.Forms.CheckedListBox clbPlayerList;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelMain_PlayerInfo;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.Panel panelMain_Standings;
        private System.Windows.Forms.Panel panelMain_Matches;
        private System.Windows.Forms.DataGridView dgMatches;
        private System.Windows.Forms.CheckBox chkStandings_ShowOnlyActivePlayers;
        private System.Windows.Forms.DataGridView dgStandings;
        private System.Windows.Forms.Button btnUpdatePlayer;
        private System.Windows.Forms.Button btnDeletePlayer;
        private System.Windows.Forms.Button btnNewPlayer;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.ToolStripMenuItem changeTournamentNameOrDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTournamentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showRoundPairingsToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgMatches_TableColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgMatches_Player1Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgMatches_Drop1Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgMatches_ResultColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgMatches_Player2Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgMatches_Drop2Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ToolStripMenuItem deleteRoundToolStripMenuItem;
        private System.Windows.Forms.ListBox lbPlayerList;
        private System.Drawing.Printing.PrintDocument printDocPairings;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem printPairingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printStandingsToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocStandings;
        private System.Drawing.Printing.PrintDocument printDocResultSlips;
        private System.Windows.Forms.ToolStripMenuItem printResultSlipsToolStripMenuItem;
        private System.Windows.Forms.TextBox txtMatches_MatchFilterBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem printPlayerListToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocPlayerList;
        private System.Windows.Forms.CheckBox cbPlayerInfo_ShowEnrolledOnly;
        private System.Windows.Forms.RadioButton rdoMatches_Complete;
        private System.Windows.Forms.RadioButton rdoMatches_InProgress;
        private System.Windows.Forms.RadioButton rdoMatches_All;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem printInProgressMatchesToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocInProgress;
        private System.Windows.Forms.ToolStripMenuItem printSeatingToolStripMenuItem;
    }
}
