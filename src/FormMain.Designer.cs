namespace PhotoTouch {
    partial class FormMain {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.TbxFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadBtRenameAll = new System.Windows.Forms.RadioButton();
            this.RadBtMoveAfter = new System.Windows.Forms.RadioButton();
            this.RadBtMoveBefore = new System.Windows.Forms.RadioButton();
            this.RadBtReDate = new System.Windows.Forms.RadioButton();
            this.RadBtReplace = new System.Windows.Forms.RadioButton();
            this.RadBtSuffix = new System.Windows.Forms.RadioButton();
            this.RadBtPrefix = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RadBtApplyAll = new System.Windows.Forms.RadioButton();
            this.RadBtApplyOne = new System.Windows.Forms.RadioButton();
            this.TbxEntry = new System.Windows.Forms.TextBox();
            this.LblEntry = new System.Windows.Forms.Label();
            this.TbxInfo = new System.Windows.Forms.TextBox();
            this.TbxEntryReplace = new System.Windows.Forms.TextBox();
            this.LblEntryReplace = new System.Windows.Forms.Label();
            this.FolderBrowserMain = new System.Windows.Forms.FolderBrowserDialog();
            this.BtnGo = new System.Windows.Forms.Button();
            this.LstBoxMain = new System.Windows.Forms.ListBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnHelpInfo = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbxFolder
            // 
            this.TbxFolder.Location = new System.Drawing.Point(165, 12);
            this.TbxFolder.Name = "TbxFolder";
            this.TbxFolder.Size = new System.Drawing.Size(511, 22);
            this.TbxFolder.TabIndex = 0;
            this.TbxFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TbxFolder_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select A Folder: Click>";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RadBtRenameAll);
            this.groupBox1.Controls.Add(this.RadBtMoveAfter);
            this.groupBox1.Controls.Add(this.RadBtMoveBefore);
            this.groupBox1.Controls.Add(this.RadBtReDate);
            this.groupBox1.Controls.Add(this.RadBtReplace);
            this.groupBox1.Controls.Add(this.RadBtSuffix);
            this.groupBox1.Controls.Add(this.RadBtPrefix);
            this.groupBox1.Location = new System.Drawing.Point(12, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(149, 217);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Desired Operation?";
            // 
            // RadBtRenameAll
            // 
            this.RadBtRenameAll.AutoSize = true;
            this.RadBtRenameAll.Location = new System.Drawing.Point(6, 130);
            this.RadBtRenameAll.Name = "RadBtRenameAll";
            this.RadBtRenameAll.Size = new System.Drawing.Size(101, 21);
            this.RadBtRenameAll.TabIndex = 6;
            this.RadBtRenameAll.TabStop = true;
            this.RadBtRenameAll.Text = "Rename All";
            this.RadBtRenameAll.UseVisualStyleBackColor = true;
            this.RadBtRenameAll.Click += new System.EventHandler(this.RadBtRenameAll_Click);
            // 
            // RadBtMoveAfter
            // 
            this.RadBtMoveAfter.AutoSize = true;
            this.RadBtMoveAfter.Location = new System.Drawing.Point(6, 184);
            this.RadBtMoveAfter.Name = "RadBtMoveAfter";
            this.RadBtMoveAfter.Size = new System.Drawing.Size(97, 21);
            this.RadBtMoveAfter.TabIndex = 5;
            this.RadBtMoveAfter.TabStop = true;
            this.RadBtMoveAfter.Text = "Move After";
            this.RadBtMoveAfter.UseVisualStyleBackColor = true;
            this.RadBtMoveAfter.Click += new System.EventHandler(this.RadBtMoveAfter_Click);
            // 
            // RadBtMoveBefore
            // 
            this.RadBtMoveBefore.AutoSize = true;
            this.RadBtMoveBefore.Location = new System.Drawing.Point(6, 157);
            this.RadBtMoveBefore.Name = "RadBtMoveBefore";
            this.RadBtMoveBefore.Size = new System.Drawing.Size(109, 21);
            this.RadBtMoveBefore.TabIndex = 4;
            this.RadBtMoveBefore.TabStop = true;
            this.RadBtMoveBefore.Text = "Move Before";
            this.RadBtMoveBefore.UseVisualStyleBackColor = true;
            this.RadBtMoveBefore.Click += new System.EventHandler(this.RadBtMoveBefore_Click);
            // 
            // RadBtReDate
            // 
            this.RadBtReDate.AutoSize = true;
            this.RadBtReDate.Location = new System.Drawing.Point(6, 105);
            this.RadBtReDate.Name = "RadBtReDate";
            this.RadBtReDate.Size = new System.Drawing.Size(84, 21);
            this.RadBtReDate.TabIndex = 3;
            this.RadBtReDate.TabStop = true;
            this.RadBtReDate.Text = "Set Date";
            this.RadBtReDate.UseVisualStyleBackColor = true;
            this.RadBtReDate.Click += new System.EventHandler(this.RadBtReDate_Click);
            // 
            // RadBtReplace
            // 
            this.RadBtReplace.AutoSize = true;
            this.RadBtReplace.Location = new System.Drawing.Point(5, 78);
            this.RadBtReplace.Name = "RadBtReplace";
            this.RadBtReplace.Size = new System.Drawing.Size(137, 21);
            this.RadBtReplace.TabIndex = 2;
            this.RadBtReplace.TabStop = true;
            this.RadBtReplace.Text = "Replace In Name";
            this.RadBtReplace.UseVisualStyleBackColor = true;
            this.RadBtReplace.Click += new System.EventHandler(this.RadBtReplace_Click);
            // 
            // RadBtSuffix
            // 
            this.RadBtSuffix.AutoSize = true;
            this.RadBtSuffix.Location = new System.Drawing.Point(6, 51);
            this.RadBtSuffix.Name = "RadBtSuffix";
            this.RadBtSuffix.Size = new System.Drawing.Size(92, 21);
            this.RadBtSuffix.TabIndex = 1;
            this.RadBtSuffix.TabStop = true;
            this.RadBtSuffix.Text = "Add Suffix";
            this.RadBtSuffix.UseVisualStyleBackColor = true;
            this.RadBtSuffix.Click += new System.EventHandler(this.RadBtSuffix_Click);
            // 
            // RadBtPrefix
            // 
            this.RadBtPrefix.AutoSize = true;
            this.RadBtPrefix.Location = new System.Drawing.Point(5, 24);
            this.RadBtPrefix.Name = "RadBtPrefix";
            this.RadBtPrefix.Size = new System.Drawing.Size(93, 21);
            this.RadBtPrefix.TabIndex = 0;
            this.RadBtPrefix.TabStop = true;
            this.RadBtPrefix.Text = "Add Prefix";
            this.RadBtPrefix.UseVisualStyleBackColor = true;
            this.RadBtPrefix.Click += new System.EventHandler(this.RadBtPrefix_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RadBtApplyAll);
            this.groupBox2.Controls.Add(this.RadBtApplyOne);
            this.groupBox2.Location = new System.Drawing.Point(12, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(149, 81);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "One File or All?";
            // 
            // RadBtApplyAll
            // 
            this.RadBtApplyAll.AutoSize = true;
            this.RadBtApplyAll.Location = new System.Drawing.Point(6, 49);
            this.RadBtApplyAll.Name = "RadBtApplyAll";
            this.RadBtApplyAll.Size = new System.Drawing.Size(104, 21);
            this.RadBtApplyAll.TabIndex = 2;
            this.RadBtApplyAll.Text = "Apply To All";
            this.RadBtApplyAll.UseVisualStyleBackColor = true;
            // 
            // RadBtApplyOne
            // 
            this.RadBtApplyOne.AutoSize = true;
            this.RadBtApplyOne.Checked = true;
            this.RadBtApplyOne.Location = new System.Drawing.Point(6, 22);
            this.RadBtApplyOne.Name = "RadBtApplyOne";
            this.RadBtApplyOne.Size = new System.Drawing.Size(116, 21);
            this.RadBtApplyOne.TabIndex = 1;
            this.RadBtApplyOne.TabStop = true;
            this.RadBtApplyOne.Text = "Apply To One";
            this.RadBtApplyOne.UseVisualStyleBackColor = true;
            // 
            // TbxEntry
            // 
            this.TbxEntry.Location = new System.Drawing.Point(12, 443);
            this.TbxEntry.Name = "TbxEntry";
            this.TbxEntry.Size = new System.Drawing.Size(143, 22);
            this.TbxEntry.TabIndex = 4;
            // 
            // LblEntry
            // 
            this.LblEntry.AutoSize = true;
            this.LblEntry.Location = new System.Drawing.Point(9, 423);
            this.LblEntry.Name = "LblEntry";
            this.LblEntry.Size = new System.Drawing.Size(0, 17);
            this.LblEntry.TabIndex = 5;
            // 
            // TbxInfo
            // 
            this.TbxInfo.AcceptsTab = true;
            this.TbxInfo.Enabled = false;
            this.TbxInfo.Location = new System.Drawing.Point(11, 351);
            this.TbxInfo.Multiline = true;
            this.TbxInfo.Name = "TbxInfo";
            this.TbxInfo.Size = new System.Drawing.Size(150, 69);
            this.TbxInfo.TabIndex = 6;
            // 
            // TbxEntryReplace
            // 
            this.TbxEntryReplace.Location = new System.Drawing.Point(12, 488);
            this.TbxEntryReplace.Name = "TbxEntryReplace";
            this.TbxEntryReplace.Size = new System.Drawing.Size(143, 22);
            this.TbxEntryReplace.TabIndex = 10;
            this.TbxEntryReplace.Visible = false;
            // 
            // LblEntryReplace
            // 
            this.LblEntryReplace.AutoSize = true;
            this.LblEntryReplace.Location = new System.Drawing.Point(8, 468);
            this.LblEntryReplace.Name = "LblEntryReplace";
            this.LblEntryReplace.Size = new System.Drawing.Size(0, 17);
            this.LblEntryReplace.TabIndex = 12;
            // 
            // BtnGo
            // 
            this.BtnGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGo.Location = new System.Drawing.Point(11, 517);
            this.BtnGo.Name = "BtnGo";
            this.BtnGo.Size = new System.Drawing.Size(144, 53);
            this.BtnGo.TabIndex = 14;
            this.BtnGo.Text = "Go";
            this.BtnGo.UseVisualStyleBackColor = true;
            this.BtnGo.Visible = false;
            this.BtnGo.Click += new System.EventHandler(this.BtnGo_Click);
            // 
            // LstBoxMain
            // 
            this.LstBoxMain.FormattingEnabled = true;
            this.LstBoxMain.ItemHeight = 16;
            this.LstBoxMain.Location = new System.Drawing.Point(167, 41);
            this.LstBoxMain.Name = "LstBoxMain";
            this.LstBoxMain.Size = new System.Drawing.Size(509, 580);
            this.LstBoxMain.TabIndex = 15;
            this.LstBoxMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LstBoxMain_Click);
            this.LstBoxMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LstBoxMain_MouseDoubleClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.Location = new System.Drawing.Point(12, 576);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(144, 53);
            this.BtnCancel.TabIndex = 16;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Visible = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnHelpInfo
            // 
            this.BtnHelpInfo.Location = new System.Drawing.Point(12, 635);
            this.BtnHelpInfo.Name = "BtnHelpInfo";
            this.BtnHelpInfo.Size = new System.Drawing.Size(143, 27);
            this.BtnHelpInfo.TabIndex = 17;
            this.BtnHelpInfo.Text = "Help/Info";
            this.BtnHelpInfo.UseVisualStyleBackColor = true;
            this.BtnHelpInfo.Click += new System.EventHandler(this.BtnHelpInfo_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 670);
            this.Controls.Add(this.BtnHelpInfo);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.LstBoxMain);
            this.Controls.Add(this.BtnGo);
            this.Controls.Add(this.LblEntryReplace);
            this.Controls.Add(this.TbxEntryReplace);
            this.Controls.Add(this.TbxInfo);
            this.Controls.Add(this.LblEntry);
            this.Controls.Add(this.TbxEntry);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TbxFolder);
            this.Name = "FormMain";
            this.Text = "Photo Touch by Sample Apps Company";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TbxFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RadBtRenameAll;
        private System.Windows.Forms.RadioButton RadBtMoveAfter;
        private System.Windows.Forms.RadioButton RadBtMoveBefore;
        private System.Windows.Forms.RadioButton RadBtReDate;
        private System.Windows.Forms.RadioButton RadBtReplace;
        private System.Windows.Forms.RadioButton RadBtSuffix;
        private System.Windows.Forms.RadioButton RadBtPrefix;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RadBtApplyAll;
        private System.Windows.Forms.RadioButton RadBtApplyOne;
        private System.Windows.Forms.TextBox TbxEntry;
        private System.Windows.Forms.Label LblEntry;
        private System.Windows.Forms.TextBox TbxInfo;
        private System.Windows.Forms.TextBox TbxEntryReplace;
        private System.Windows.Forms.Label LblEntryReplace;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserMain;
        private System.Windows.Forms.Button BtnGo;
        private System.Windows.Forms.ListBox LstBoxMain;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnHelpInfo;
    }
}
