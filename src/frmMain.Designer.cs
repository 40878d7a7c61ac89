namespace WpDbBackupRestore
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_NoSql = new System.Windows.Forms.Label();
            this.Tab_Control = new System.Windows.Forms.TabControl();
            this.tab_Backup = new System.Windows.Forms.TabPage();
            this.lbl_DbName = new System.Windows.Forms.Label();
            this.lbRowInAllTable = new System.Windows.Forms.Label();
            this.lbRowInCurTable = new System.Windows.Forms.Label();
            this.lbTableCount = new System.Windows.Forms.Label();
            this.pbRowInAllTable = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.pbRowInCurTable = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.pbTable = new System.Windows.Forms.ProgressBar();
            this.lbCurrentTableName = new System.Windows.Forms.Label();
            this.btn_Backup = new System.Windows.Forms.Button();
            this.pb_Backup = new System.Windows.Forms.ProgressBar();
            this.btn_BrowseToBackupFolder = new System.Windows.Forms.Button();
            this.tb_BackupFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_ClientsToBackup = new System.Windows.Forms.Label();
            this.tab_Restore = new System.Windows.Forms.TabPage();
            this.btn_RestoreExit = new System.Windows.Forms.Button();
            this.pb_RestoreProgress = new System.Windows.Forms.ProgressBar();
            this.lbl_TotalFiles = new System.Windows.Forms.Label();
            this.lbl_RestoringDb = new System.Windows.Forms.Label();
            this.btn_Restore = new System.Windows.Forms.Button();
            this.pb_Restore = new System.Windows.Forms.ProgressBar();
            this.ckb_CreateTables = new System.Windows.Forms.CheckBox();
            this.btn_BrowseRestore = new System.Windows.Forms.Button();
            this.tb_RestoreFolderName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.err_Backup = new System.Windows.Forms.ErrorProvider(this.components);
            this.gb_BackupProgress = new System.Windows.Forms.GroupBox();
            this.gb_SelectDbToBackup = new System.Windows.Forms.GroupBox();
            this.btn_DeselectAll = new System.Windows.Forms.Button();
            this.btn_SelectAll = new System.Windows.Forms.Button();
            this.btn_BackupSelected = new System.Windows.Forms.Button();
            this.fg_BackupSelect = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btn_BackupDone = new System.Windows.Forms.Button();
            this.Tab_Control.SuspendLayout();
            this.tab_Backup.SuspendLayout();
            this.tab_Restore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err_Backup)).BeginInit();
            this.gb_BackupProgress.SuspendLayout();
            this.gb_SelectDbToBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg_BackupSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_NoSql
            // 
            this.lbl_NoSql.AutoSize = true;
            this.lbl_NoSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NoSql.ForeColor = System.Drawing.Color.Red;
            this.lbl_NoSql.Location = new System.Drawing.Point(13, 13);
            this.lbl_NoSql.Name = "lbl_NoSql";
            this.lbl_NoSql.Size = new System.Drawing.Size(253, 13);
            this.lbl_NoSql.TabIndex = 0;
            this.lbl_NoSql.Text = "There is no My SQL Server on this machine";
            this.lbl_NoSql.Visible = false;
            // 
            // Tab_Control
            // 
            this.Tab_Control.Controls.Add(this.tab_Backup);
            this.Tab_Control.Controls.Add(this.tab_Restore);
            this.Tab_Control.Location = new System.Drawing.Point(12, 37);
            this.Tab_Control.Name = "Tab_Control";
            this.Tab_Control.SelectedIndex = 0;
            this.Tab_Control.Size = new System.Drawing.Size(776, 438);
            this.Tab_Control.TabIndex = 2;
            // 
            // tab_Backup
            // 
            this.tab_Backup.Controls.Add(this.gb_BackupProgress);
            this.tab_Backup.Controls.Add(this.btn_BrowseToBackupFolder);
            this.tab_Backup.Controls.Add(this.lbl_ClientsToBackup);
            this.tab_Backup.Controls.Add(this.label1);
            this.tab_Backup.Controls.Add(this.tb_BackupFolder);
            this.tab_Backup.Location = new System.Drawing.Point(4, 22);
            this.tab_Backup.Name = "tab_Backup";
            this.tab_Backup.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Backup.Size = new System.Drawing.Size(768, 412);
            this.tab_Backup.TabIndex = 0;
            this.tab_Backup.Text = "Backup";
            this.tab_Backup.UseVisualStyleBackColor = true;
            // 
            // lbl_DbName
            // 
            this.lbl_DbName.AutoSize = true;
            this.lbl_DbName.Location = new System.Drawing.Point(24, 19);
            this.lbl_DbName.Name = "lbl_DbName";
            this.lbl_DbName.Size = new System.Drawing.Size(52, 13);
            this.lbl_DbName.TabIndex = 38;
            this.lbl_DbName.Text = "Db Name";
            // 
            // lbRowInAllTable
            // 
            this.lbRowInAllTable.AutoSize = true;
            this.lbRowInAllTable.Location = new System.Drawing.Point(24, 266);
            this.lbRowInAllTable.Name = "lbRowInAllTable";
            this.lbRowInAllTable.Size = new System.Drawing.Size(30, 13);
            this.lbRowInAllTable.TabIndex = 37;
            this.lbRowInAllTable.Text = "1 / 1";
            // 
            // lbRowInCurTable
            // 
            this.lbRowInCurTable.AutoSize = true;
            this.lbRowInCurTable.Location = new System.Drawing.Point(24, 184);
            this.lbRowInCurTable.Name = "lbRowInCurTable";
            this.lbRowInCurTable.Size = new System.Drawing.Size(30, 13);
            this.lbRowInCurTable.TabIndex = 36;
            this.lbRowInCurTable.Text = "1 / 1";
            // 
            // lbTableCount
            // 
            this.lbTableCount.AutoSize = true;
            this.lbTableCount.Location = new System.Drawing.Point(24, 115);
            this.lbTableCount.Name = "lbTableCount";
            this.lbTableCount.Size = new System.Drawing.Size(30, 13);
            this.lbTableCount.TabIndex = 35;
            this.lbTableCount.Text = "1 / 1";
            // 
            // pbRowInAllTable
            // 
            this.pbRowInAllTable.Location = new System.Drawing.Point(27, 240);
            this.pbRowInAllTable.Name = "pbRowInAllTable";
            this.pbRowInAllTable.Size = new System.Drawing.Size(363, 23);
            this.pbRowInAllTable.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Rows in All Tables";
            // 
            // pbRowInCurTable
            // 
            this.pbRowInCurTable.Location = new System.Drawing.Point(27, 158);
            this.pbRowInCurTable.Name = "pbRowInCurTable";
            this.pbRowInCurTable.Size = new System.Drawing.Size(363, 23);
            this.pbRowInCurTable.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Rows in Current Table";
            // 
            // pbTable
            // 
            this.pbTable.Location = new System.Drawing.Point(27, 89);
            this.pbTable.Name = "pbTable";
            this.pbTable.Size = new System.Drawing.Size(363, 23);
            this.pbTable.TabIndex = 30;
            // 
            // lbCurrentTableName
            // 
            this.lbCurrentTableName.AutoSize = true;
            this.lbCurrentTableName.Location = new System.Drawing.Point(24, 73);
            this.lbCurrentTableName.Name = "lbCurrentTableName";
            this.lbCurrentTableName.Size = new System.Drawing.Size(34, 13);
            this.lbCurrentTableName.TabIndex = 29;
            this.lbCurrentTableName.Text = "Table";
            // 
            // btn_Backup
            // 
            this.btn_Backup.Location = new System.Drawing.Point(659, 16);
            this.btn_Backup.Name = "btn_Backup";
            this.btn_Backup.Size = new System.Drawing.Size(75, 23);
            this.btn_Backup.TabIndex = 6;
            this.btn_Backup.Text = "Backup";
            this.btn_Backup.UseVisualStyleBackColor = true;
            this.btn_Backup.Click += new System.EventHandler(this.btn_Backup_Click);
            // 
            // pb_Backup
            // 
            this.pb_Backup.Location = new System.Drawing.Point(27, 35);
            this.pb_Backup.Name = "pb_Backup";
            this.pb_Backup.Size = new System.Drawing.Size(473, 18);
            this.pb_Backup.TabIndex = 5;
            // 
            // btn_BrowseToBackupFolder
            // 
            this.btn_BrowseToBackupFolder.Location = new System.Drawing.Point(581, 29);
            this.btn_BrowseToBackupFolder.Name = "btn_BrowseToBackupFolder";
            this.btn_BrowseToBackupFolder.Size = new System.Drawing.Size(75, 23);
            this.btn_BrowseToBackupFolder.TabIndex = 4;
            this.btn_BrowseToBackupFolder.Text = "Browse";
            this.btn_BrowseToBackupFolder.UseVisualStyleBackColor = true;
            this.btn_BrowseToBackupFolder.Click += new System.EventHandler(this.btn_BrowseToBackupFolder_Click);
            // 
            // tb_BackupFolder
            // 
            this.tb_BackupFolder.Location = new System.Drawing.Point(79, 31);
            this.tb_BackupFolder.Name = "tb_BackupFolder";
            this.tb_BackupFolder.Size = new System.Drawing.Size(496, 20);
            this.tb_BackupFolder.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Folder Path:";
            // 
            // lbl_ClientsToBackup
            // 
            this.lbl_ClientsToBackup.AutoSize = true;
            this.lbl_ClientsToBackup.Location = new System.Drawing.Point(6, 8);
            this.lbl_ClientsToBackup.Name = "lbl_ClientsToBackup";
            this.lbl_ClientsToBackup.Size = new System.Drawing.Size(206, 13);
            this.lbl_ClientsToBackup.TabIndex = 0;
            this.lbl_ClientsToBackup.Text = "Number of Web Portal Clients to Back Up:";
            // 
            // tab_Restore
            // 
            this.tab_Restore.Controls.Add(this.btn_RestoreExit);
            this.tab_Restore.Controls.Add(this.pb_RestoreProgress);
            this.tab_Restore.Controls.Add(this.lbl_TotalFiles);
            this.tab_Restore.Controls.Add(this.lbl_RestoringDb);
            this.tab_Restore.Controls.Add(this.btn_Restore);
            this.tab_Restore.Controls.Add(this.pb_Restore);
            this.tab_Restore.Controls.Add(this.ckb_CreateTables);
            this.tab_Restore.Controls.Add(this.btn_BrowseRestore);
            this.tab_Restore.Controls.Add(this.tb_RestoreFolderName);
            this.tab_Restore.Controls.Add(this.label4);
            this.tab_Restore.Location = new System.Drawing.Point(4, 22);
            this.tab_Restore.Name = "tab_Restore";
            this.tab_Restore.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Restore.Size = new System.Drawing.Size(768, 412);
            this.tab_Restore.TabIndex = 1;
            this.tab_Restore.Text = "Restore";
            // 
            // btn_RestoreExit
            // 
            this.btn_RestoreExit.Location = new System.Drawing.Point(673, 203);
            this.btn_RestoreExit.Name = "btn_RestoreExit";
            this.btn_RestoreExit.Size = new System.Drawing.Size(75, 23);
            this.btn_RestoreExit.TabIndex = 15;
            this.btn_RestoreExit.Text = "Exit";
            this.btn_RestoreExit.UseVisualStyleBackColor = true;
            this.btn_RestoreExit.Click += new System.EventHandler(this.btn_RestoreExit_Click);
            // 
            // pb_RestoreProgress
            // 
            this.pb_RestoreProgress.Location = new System.Drawing.Point(9, 160);
            this.pb_RestoreProgress.Name = "pb_RestoreProgress";
            this.pb_RestoreProgress.Size = new System.Drawing.Size(259, 20);
            this.pb_RestoreProgress.TabIndex = 14;
            // 
            // lbl_TotalFiles
            // 
            this.lbl_TotalFiles.AutoSize = true;
            this.lbl_TotalFiles.Location = new System.Drawing.Point(6, 76);
            this.lbl_TotalFiles.Name = "lbl_TotalFiles";
            this.lbl_TotalFiles.Size = new System.Drawing.Size(132, 13);
            this.lbl_TotalFiles.TabIndex = 13;
            this.lbl_TotalFiles.Text = "Total Databases to restore";
            // 
            // lbl_RestoringDb
            // 
            this.lbl_RestoringDb.AutoSize = true;
            this.lbl_RestoringDb.Location = new System.Drawing.Point(6, 144);
            this.lbl_RestoringDb.Name = "lbl_RestoringDb";
            this.lbl_RestoringDb.Size = new System.Drawing.Size(107, 13);
            this.lbl_RestoringDb.TabIndex = 11;
            this.lbl_RestoringDb.Text = "Restoring Database: ";
            // 
            // btn_Restore
            // 
            this.btn_Restore.Location = new System.Drawing.Point(673, 160);
            this.btn_Restore.Name = "btn_Restore";
            this.btn_Restore.Size = new System.Drawing.Size(75, 23);
            this.btn_Restore.TabIndex = 10;
            this.btn_Restore.Text = "Restore";
            this.btn_Restore.UseVisualStyleBackColor = true;
            this.btn_Restore.Click += new System.EventHandler(this.btn_Restore_Click);
            // 
            // pb_Restore
            // 
            this.pb_Restore.Location = new System.Drawing.Point(9, 104);
            this.pb_Restore.Name = "pb_Restore";
            this.pb_Restore.Size = new System.Drawing.Size(711, 23);
            this.pb_Restore.TabIndex = 9;
            // 
            // ckb_CreateTables
            // 
            this.ckb_CreateTables.AutoSize = true;
            this.ckb_CreateTables.Location = new System.Drawing.Point(448, 48);
            this.ckb_CreateTables.Name = "ckb_CreateTables";
            this.ckb_CreateTables.Size = new System.Drawing.Size(134, 17);
            this.ckb_CreateTables.TabIndex = 8;
            this.ckb_CreateTables.Text = "Create table if not Exist";
            this.ckb_CreateTables.UseVisualStyleBackColor = true;
            // 
            // btn_BrowseRestore
            // 
            this.btn_BrowseRestore.Location = new System.Drawing.Point(597, 20);
            this.btn_BrowseRestore.Name = "btn_BrowseRestore";
            this.btn_BrowseRestore.Size = new System.Drawing.Size(75, 23);
            this.btn_BrowseRestore.TabIndex = 7;
            this.btn_BrowseRestore.Text = "Browse";
            this.btn_BrowseRestore.UseVisualStyleBackColor = true;
            this.btn_BrowseRestore.Click += new System.EventHandler(this.btn_BrowseRestore_Click);
            // 
            // tb_RestoreFolderName
            // 
            this.tb_RestoreFolderName.Location = new System.Drawing.Point(86, 22);
            this.tb_RestoreFolderName.Name = "tb_RestoreFolderName";
            this.tb_RestoreFolderName.Size = new System.Drawing.Size(496, 20);
            this.tb_RestoreFolderName.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Folder Path:";
            // 
            // err_Backup
            // 
            this.err_Backup.ContainerControl = this;
            // 
            // gb_BackupProgress
            // 
            this.gb_BackupProgress.Controls.Add(this.btn_BackupDone);
            this.gb_BackupProgress.Controls.Add(this.lbl_DbName);
            this.gb_BackupProgress.Controls.Add(this.lbRowInAllTable);
            this.gb_BackupProgress.Controls.Add(this.btn_Backup);
            this.gb_BackupProgress.Controls.Add(this.lbRowInCurTable);
            this.gb_BackupProgress.Controls.Add(this.lbTableCount);
            this.gb_BackupProgress.Controls.Add(this.pbRowInAllTable);
            this.gb_BackupProgress.Controls.Add(this.label3);
            this.gb_BackupProgress.Controls.Add(this.pbRowInCurTable);
            this.gb_BackupProgress.Controls.Add(this.label2);
            this.gb_BackupProgress.Controls.Add(this.pbTable);
            this.gb_BackupProgress.Controls.Add(this.lbCurrentTableName);
            this.gb_BackupProgress.Controls.Add(this.pb_Backup);
            this.gb_BackupProgress.Location = new System.Drawing.Point(12, 57);
            this.gb_BackupProgress.Name = "gb_BackupProgress";
            this.gb_BackupProgress.Size = new System.Drawing.Size(742, 315);
            this.gb_BackupProgress.TabIndex = 39;
            this.gb_BackupProgress.TabStop = false;
            // 
            // gb_SelectDbToBackup
            // 
            this.gb_SelectDbToBackup.Controls.Add(this.btn_DeselectAll);
            this.gb_SelectDbToBackup.Controls.Add(this.btn_SelectAll);
            this.gb_SelectDbToBackup.Controls.Add(this.btn_BackupSelected);
            this.gb_SelectDbToBackup.Controls.Add(this.fg_BackupSelect);
            this.gb_SelectDbToBackup.Location = new System.Drawing.Point(321, 8);
            this.gb_SelectDbToBackup.Name = "gb_SelectDbToBackup";
            this.gb_SelectDbToBackup.Size = new System.Drawing.Size(97, 23);
            this.gb_SelectDbToBackup.TabIndex = 40;
            this.gb_SelectDbToBackup.TabStop = false;
            // 
            // btn_DeselectAll
            // 
            this.btn_DeselectAll.Location = new System.Drawing.Point(315, 60);
            this.btn_DeselectAll.Name = "btn_DeselectAll";
            this.btn_DeselectAll.Size = new System.Drawing.Size(75, 23);
            this.btn_DeselectAll.TabIndex = 3;
            this.btn_DeselectAll.Text = "Deselect All";
            this.btn_DeselectAll.UseVisualStyleBackColor = true;
            this.btn_DeselectAll.Click += new System.EventHandler(this.btn_DeselectAll_Click);
            // 
            // btn_SelectAll
            // 
            this.btn_SelectAll.Location = new System.Drawing.Point(315, 19);
            this.btn_SelectAll.Name = "btn_SelectAll";
            this.btn_SelectAll.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectAll.TabIndex = 2;
            this.btn_SelectAll.Text = "Select All";
            this.btn_SelectAll.UseVisualStyleBackColor = true;
            this.btn_SelectAll.Click += new System.EventHandler(this.btn_SelectAll_Click);
            // 
            // btn_BackupSelected
            // 
            this.btn_BackupSelected.Location = new System.Drawing.Point(578, 316);
            this.btn_BackupSelected.Name = "btn_BackupSelected";
            this.btn_BackupSelected.Size = new System.Drawing.Size(160, 23);
            this.btn_BackupSelected.TabIndex = 1;
            this.btn_BackupSelected.Text = "Backup Selected Databases";
            this.btn_BackupSelected.UseVisualStyleBackColor = true;
            this.btn_BackupSelected.Click += new System.EventHandler(this.btn_BackupSelected_Click);
            // 
            // fg_BackupSelect
            // 
            this.fg_BackupSelect.ColumnInfo = "10,1,0,0,0,95,Columns:0{Visible:False;}\t1{Style:\"DataType:System.Boolean;TextAlign:" +
    "LeftCenter;ImageAlign:CenterCenter;\";}\t";
            this.fg_BackupSelect.Location = new System.Drawing.Point(6, 16);
            this.fg_BackupSelect.Name = "fg_BackupSelect";
            this.fg_BackupSelect.Rows.DefaultSize = 19;
            this.fg_BackupSelect.Size = new System.Drawing.Size(284, 323);
            this.fg_BackupSelect.TabIndex = 0;
            // 
            // btn_BackupDone
            // 
            this.btn_BackupDone.Location = new System.Drawing.Point(661, 45);
            this.btn_BackupDone.Name = "btn_BackupDone";
            this.btn_BackupDone.Size = new System.Drawing.Size(75, 23);
            this.btn_BackupDone.TabIndex = 39;
            this.btn_BackupDone.Text = "Exit";
            this.btn_BackupDone.UseVisualStyleBackColor = true;
            this.btn_BackupDone.Click += new System.EventHandler(this.btn_BackupDone_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 487);
            this.tab_Backup.Controls.Add(this.gb_SelectDbToBackup);
            this.Controls.Add(this.Tab_Control);
            this.Controls.Add(this.lbl_NoSql);
            this.Name = "frmMain";
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Tab_Control.ResumeLayout(false);
            this.tab_Backup.ResumeLayout(false);
            this.tab_Backup.PerformLayout();
            this.tab_Restore.ResumeLayout(false);
            this.tab_Restore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err_Backup)).EndInit();
            this.gb_BackupProgress.ResumeLayout(false);
            this.gb_BackupProgress.PerformLayout();
            this.gb_SelectDbToBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fg_BackupSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_NoSql;
        private System.IO.FileInfo[] Files;
        private System.Windows.Forms.TabControl Tab_Control;
        private System.Windows.Forms.TabPage tab_Backup;
        private System.Windows.Forms.Label lbl_ClientsToBackup;
        private System.Windows.Forms.TabPage tab_Restore;
        private System.Windows.Forms.Button btn_BrowseToBackupFolder;
        private System.Windows.Forms.TextBox tb_BackupFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Backup;
        private System.Windows.Forms.ProgressBar pb_Backup;
        private System.Windows.Forms.ErrorProvider err_Backup;
        private System.Windows.Forms.Label lbRowInAllTable;
        private System.Windows.Forms.Label lbRowInCurTable;
        private System.Windows.Forms.Label lbTableCount;
        private System.Windows.Forms.ProgressBar pbRowInAllTable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar pbRowInCurTable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar pbTable;
        private System.Windows.Forms.Label lbCurrentTableName;
        private System.Windows.Forms.Label lbl_DbName;
        private System.Windows.Forms.Button btn_BrowseRestore;
        private System.Windows.Forms.TextBox tb_RestoreFolderName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ckb_CreateTables;
        private System.Windows.Forms.ProgressBar pb_Restore;
        private System.Windows.Forms.Button btn_Restore;
        private System.Windows.Forms.Label lbl_RestoringDb;
        private System.Windows.Forms.Label lbl_TotalFiles;
        private System.Windows.Forms.ProgressBar pb_RestoreProgress;
        private System.Windows.Forms.GroupBox gb_BackupProgress;
        private System.Windows.Forms.GroupBox gb_SelectDbToBackup;
        private C1.Win.C1FlexGrid.C1FlexGrid fg_BackupSelect;
        private System.Windows.Forms.Button btn_DeselectAll;
        private System.Windows.Forms.Button btn_SelectAll;
        private System.Windows.Forms.Button btn_BackupSelected;
        private System.Windows.Forms.Button btn_BackupDone;
        private System.Windows.Forms.Button btn_RestoreExit;
    }
}
