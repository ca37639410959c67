namespace PhotoTouch {
    partial class HelpInfo {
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
            this.TbxHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TbxHelp
            // 
            this.TbxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxHelp.Multiline = true;
            this.TbxHelp.Name = "TbxHelp";
            this.TbxHelp.ReadOnly = true;
            this.TbxHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxHelp.TabIndex = 0;
            this.TbxHelp.Text = "Photo Touch renames and re-dates the *.jpg files of one folder.\r\n\r\n" +
                "1. Select A Folder: click the folder box and choose a folder.\r\n" +
                "2. One File or All?: choose Apply To One or Apply To All.\r\n" +
                "3. Desired Operation?: choose Add Prefix, Add Suffix, Replace In Name, Set Date, " +
                "Rename All, Move Before or Move After.\r\n" +
                "4. Where one file is needed, select it in the list; a double click also copies its " +
                "name into the entry box.\r\n" +
                "5. Fill the entry box (Set Date takes mm/dd/yy hh:mm; Rename All takes a base name, " +
                "or blank to keep names), then click Go. Cancel returns without a change.\r\n\r\n" +
                "Move Before / Move After: select the file to move and click Go, then select the " +
                "destination and click Go. The moved file gets a new xxx- number between its new " +
                "neighbours; Rename All gives every file such a number.";
            // 
            // HelpInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.TbxHelp);
            this.Name = "HelpInfo";
            this.Text = "Help/Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TbxHelp;
    }
}
