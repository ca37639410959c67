/*
 * Renames, reorders and redates the .jpg files of one chosen folder. Every button or radio click
 * becomes a state_events value passed to StateHandler, which hands it to the StateIs* method for
 * the current state_is. After Go has done its file work, that method calls StateHandler again with
 * se_operation_complete, so the same method reloads the list and returns to idle. The StateXTo*
 * methods set the prompt, show or hide the entry boxes and buttons, and set state_is. file_list
 * and selected_index must stay aligned with LstBoxMain rows; LoadFileList rebuilds them from disk
 * after each operation, and Persistence keeps the folder path and the risk answer between runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace PhotoTouch
{
    public partial class FormMain : Form
    {
        // Definitions
        const string bc_version = "V1.0";
        /// <summary>
        /// Passed with bc_settings_file and bc_version to both Persistence.ReadSettings and
        /// SaveSettings, so reads and writes always use the same settings location.
        /// </summary>
        const string bc_path = "\\LANVATOTools";
        const string bc_settings_file = "\\SettingsPhotoTouch.ini";
        /// <summary>
        /// Tells PreSuffixAll and PreSuffixOne whether TbxEntry text goes in front of the name or
        /// just before its last four characters.
        /// </summary>
        enum fix_type_enum { ft_prefix, ft_suffix};
        /// <summary>
        /// Tells MoveGetNumber which two neighbouring rows around the destination bound the new
        /// prefix.
        /// </summary>
        enum move_type { mt_before, mt_after };
        /// <summary>
        /// The current screen mode; st_move1 waits for the file to move and st_move2 for its
        /// destination, while every other operation uses a single state.
        /// </summary>
        enum state_tags { st_idle, st_move1, st_move2, st_prefix, st_redate, 
            st_rename_all, st_replace, st_suffix };
        /// <summary>
        /// se_operation_complete is not raised by any control; the state methods raise it
        /// themselves once Go has run.
        /// </summary>
        enum state_events { se_cancel_click, se_go_click, se_move_click, 
            se_operation_complete, se_prefix_click, se_redate_click, 
            se_rename_all_click, se_replace_click, se_suffix_click };

        // Data
        string accepted_risk = "n";
        state_tags state_is = state_tags.st_idle;
        /// <summary>
        /// Row indexes of the file being moved and of its destination, copied from selected_index
        /// in Move1 and Move2.
        /// </summary>
        int move_index1 = 0;
        int move_index2 = 0;
        /// <summary>
        /// Index into file_list of the clicked row, or -1 for no choice; StateXToIdle resets it, so
        /// a choice never carries into the next operation.
        /// </summary>
        int selected_index = -1;
        Persistence ps = new Persistence();
        /// <summary>
        /// Holds the same names, in the same order, as LstBoxMain, so a list box index is also a
        /// file_list index.
        /// </summary>
        List<string> file_list = new List<string>();
        DirectoryInfo images_directory = null;
        /// <summary>
        /// Holds the folder listing only while LoadFileList runs; it is cleared once the names are
        /// copied.
        /// </summary>
        FileInfo[] image_files_as_loaded = null;

        /// <summary>
        /// Settings are read before the controls are filled, so the folder box and the risk answer
        /// start from the last saved values.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            ps.ReadSettings(bc_path, bc_settings_file, bc_version);
            TbxFolder.Text = ps.GetVal(Persistence.ps_src_path);

            // The saved answer alone decides whether StateHandler will run any operation, unless
            // the notice below is accepted.
            accepted_risk = ps.GetVal("risk_accept");

            this.Text = this.Text + " - " + bc_version;

            // The dialog opens at the saved folder, but the files are not listed here; the
            // operation groups stay hidden until a folder is picked.
            FolderBrowserMain.SelectedPath = TbxFolder.Text;
            StateXToIdle();
            groupBox1.Visible = false;
            groupBox2.Visible = false;
            TbxInfo.Text = "Please select a folder";

            // The notice is shown only when no "y" was saved; Cancel leaves accepted_risk as it
            // was, so the first operation click closes the app.
            if ("y" != ps.GetVal("risk_accept") )
            {
                if (DialogResult.OK == MessageBox.Show("Sample Apps Company makes no warranty that this free application will function as intended, and will accept no liability for your use of the application. This application may cause unintended problems with your PC or files. Back up your files before you use the program, and watch carefully for corrupted or lost files. This program makes extensive changes to your file names which can result in data loss. Click OK if you accept these risks without recourse against Sample Apps Company.", "Confirm", MessageBoxButtons.OKCancel))
                {
                    accepted_risk = "y";
                    ps.PutVal("risk_accept", accepted_risk);
                    // Saving at once means an accepted notice is not shown again on later starts.
                    ps.SaveSettings(bc_path, bc_settings_file, bc_version);
                }
            }
        }

        /// <summary>
        /// Reads the folder in FolderBrowserMain.SelectedPath, not TbxFolder.Text; the two agree
        /// because TbxFolder_MouseClick sets the text from that path.
        /// </summary>
        private void LoadFileList()
        {
            images_directory = new DirectoryInfo(FolderBrowserMain.SelectedPath);
            // Only files matching "*.jpg" are listed, so every later operation sees just these
            // names.
            image_files_as_loaded = images_directory.GetFiles("*.jpg");

            file_list.Clear();
            foreach (FileInfo fi in image_files_as_loaded)
            {
                file_list.Add(fi.Name);
            }

            // Zero-padded three-digit prefixes sort in numeric order, for example "050-a.jpg"
            // before "120-b.jpg", which is what lets a "nnn-" prefix set the list position.
            file_list.Sort();
            image_files_as_loaded = null;

            // Clearing and refilling in file_list order keeps row indexes and file_list indexes
            // the same.
            LstBoxMain.Items.Clear();
            foreach (string fn in file_list)
                LstBoxMain.Items.Add(fn);
        }

        // There were too many cases of setting before or after with 
        // files near the edges or at the edges, need to compensate
        // to avoid conflicts
        private int MoveGetNumber(move_type move_logic, int file_moving, int file_dest)
        {
            // Returns a prefix halfway between those of the two rows around the destination, or -1
            // after showing an error. Example: moving after row 2 when row 2 is "100-x.jpg" and
            // row 3 is "140-y.jpg" gives bounds 100 and 140, and 100 + 40 / 2 = 120. Placing
            // before row 0 uses 0 as the lower bound, and placing after the last row uses 999 as
            // the upper bound.
            int number_before, number_after;

            if (move_type.mt_before == move_logic)
            {
                // Placing before a row means the new prefix falls between the row above it and the
                // destination itself.
                number_before = file_dest - 1;
                number_after = file_dest;

                // Sending to the first file
                if (0 == file_dest)
                    number_before = -1;
            }
            else
            {
                // Placing after a row means the new prefix falls between the destination and the
                // row below it.
                number_before = file_dest;
                number_after = file_dest + 1;
                // One more than the file list, meaning after the last file
                if (file_list.Count - 1 <= file_dest)
                    number_after = 1000;
            }

            // The sentinels -1 and 1000 set above are turned into the fixed bounds 0 and 999 here
            // instead of being looked up.
            int prefix_before, prefix_after;

            // Is it before the first file?
            if (-1 == number_before)
                prefix_before = 0;
            else
                prefix_before = MoveGetPrefixValue(number_before);

            // Is it after the last file?
            if (1000 == number_after)
                prefix_after = 999;
            else
                prefix_after = MoveGetPrefixValue(number_after);

            // MoveGetPrefixValue gives -1 for a name without a numeric "nnn-" start, so either
            // neighbour lacking one stops the move.
            if ((0 > prefix_after) || (0 > prefix_before) )
            {
                MessageBox.Show("Error: Files in destination do not have numeric prefix 'xxx-', try renaming all");
                return -1;
            }
            else if ( (prefix_after - prefix_before) < 2 )
            {
                // A gap of 0 or 1 leaves no whole number between the bounds; for example, 120 and
                // 121 have none, while 120 and 122 yield 121.
                MessageBox.Show("Error: Prefix numbers too close to put a file between them, try renaming all");
                return -1;
            }
            else
                return (prefix_before + ( (prefix_after - prefix_before ) / 2));
        }

        /// <summary>
        /// Reads the three-digit number before a "-" in the fourth character of file_list[index].
        /// "120-beach.jpg" gives 120 and "beach.jpg" gives -1; a name shorter than four characters
        /// makes Substring throw.
        /// </summary>
        private int MoveGetPrefixValue(int index)
        {
            int val = -1;
            string fn = file_list[index];

            // Check for separator
            if ("-" != fn.Substring(3, 1))
                return val;

            // Get numeric prefix
            try { val = Convert.ToInt32(fn.Substring(0, 3)); }
            catch { val = -1; }
            return val;
        }

        // Contorl pieces
        private void MoveOne(move_type move_logic, int file_moving, int file_dest)
        {
            // Make the prefix
            int prefix_val = MoveGetNumber(move_logic, file_moving, file_dest);

            // Validate
            if (0 > prefix_val)
                return;

            // Reached only with a prefix of 0 or more; the list on screen is not refreshed here,
            // but by StateIsMove2 once the move is reported complete.
            try
            {
                // The new prefix takes the place of an old "nnn-" prefix, or goes in front of a name
                // that has none. Example: "120-beach.jpg" or "beach.jpg" with prefix 499 becomes
                // "499-beach.jpg". A name that already exists makes File.Move throw, which is
                // reported and nothing changes.
                File.Move(TbxFolder.Text + "\\" + file_list[file_moving],
                    TbxFolder.Text + "\\" + prefix_val.ToString("D3") + "-" + RenameStripPrefix(file_list[file_moving]));
            }
            catch (Exception ex)
            {
                // An error is only reported here; StateIsMove2 still treats the operation as
                // complete.
                MessageBox.Show("Error: problem renaming file - " + ex.Message);
            }
        }

        /// <summary>
        /// Asks once and then renames every listed file; a failure on one file is reported and the
        /// loop goes on, so the closing count covers only the files that were renamed.
        /// </summary>
        private void PreSuffixAll(fix_type_enum op_type)
        {
            int file_count = 0;
            string new_name;

            if (DialogResult.Cancel == MessageBox.Show("Add prefix/suffix to all files in folder?",
                "Confirm", MessageBoxButtons.OKCancel))
            {
                return;
            }

            foreach(string fn in file_list)
            {
                try
                {
                    // A prefix goes in front of the whole name, so "beach.jpg" with "x_" becomes
                    // "x_beach.jpg".
                    if (fix_type_enum.ft_prefix == op_type)
                        new_name = TbxEntry.Text + fn;
                    else
                    {
                        // A suffix goes before the last four characters, the ".jpg" of a listed
                        // name, so "beach.jpg" with "_x" becomes "beach_x.jpg".
                        new_name = fn.Substring(0, fn.Length - 4);
                        new_name += TbxEntry.Text;
                        new_name += fn.Substring(fn.Length - 4);
                    }

                    // File.Move throws when the new name already exists, so that file keeps its
                    // name and is not counted.
                    File.Move(TbxFolder.Text + "\\" + fn,
                        TbxFolder.Text + "\\" + new_name);
                    ++file_count;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("ERROR: during batch pre/suffix operation - " + ex.Message);
                }
            }
            MessageBox.Show("Info: Pre/Suffixed " + file_count.ToString() + " files");
        }

        /// <summary>
        /// Uses the same naming rules as PreSuffixAll, but for file_list[selected_index] only; the
        /// callers check selected_index first.
        /// </summary>
        private void PreSuffixOne(fix_type_enum op_type)
        {
            try
            {
                string new_name;

                if (fix_type_enum.ft_prefix == op_type)
                    new_name = TbxEntry.Text + file_list[selected_index];
                else
                {
                    new_name = file_list[selected_index].Substring(0, file_list[selected_index].Length - 4);
                    new_name += TbxEntry.Text;
                    new_name += file_list[selected_index].Substring(file_list[selected_index].Length - 4);
                }

                File.Move(TbxFolder.Text + "\\" + file_list[selected_index],
                    TbxFolder.Text + "\\" + new_name);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR: during prefix operation - " + ex.Message);
            }
        }

        /// <summary>
        /// Sets only the last write time, either of every listed file or of the selected one. The
        /// entry is parsed by Convert.ToDateTime using the current culture, so the order of day and
        /// month follows the system settings.
        /// </summary>
        private void Redate()
        {
            DateTime new_file_date;
            int update_count = 0;

            try
            {
                new_file_date = Convert.ToDateTime(TbxEntry.Text);
                // Throwing here sends years before 1980 to the same message as text that cannot be
                // parsed.
                if ( 1980 > new_file_date.Year)
                    throw new ArgumentOutOfRangeException("Date must be 1980 or later");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Unable to interpret supplied date/time - " + ex);
                return;
            }

            // Apply To All redates every listed file after a confirmation; otherwise only the
            // selected row is redated, and a selected_index of -1 makes the index throw, which the
            // catch below reports.
            if (true == RadBtApplyAll.Checked)
            {
                if (DialogResult.Cancel == MessageBox.Show("Redate all files in folder?",
                    "Confirm", MessageBoxButtons.OKCancel))
                {
                    return;
                }
                foreach (string fn in file_list)
                {
                    try
                    {
                        // A failure on one file is reported and the loop goes on, so update_count
                        // covers only the files that changed.
                        File.SetLastWriteTime(TbxFolder.Text + "\\" + fn, new_file_date);
                        ++update_count;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Unable to apply date to file in batch - " + ex);
                    }
                }
                MessageBox.Show("Info: Redated " + update_count.ToString() + " files");
            }
            else
            {
                try
                {
                    File.SetLastWriteTime(TbxFolder.Text + "\\" + file_list[selected_index],
                        new_file_date);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Unable to apply date to file - " + ex);
                }
            }
        }

        /// <summary>
        /// Gives every file a "nnn-" prefix, spread evenly over the range in the current sort
        /// order, so that later moves have gaps between prefixes. Example with 4 files: num_delta =
        /// 999 / 4 = 249, so the prefixes are 249, 498, 747 and 996.
        /// </summary>
        private void RenameAll()
        {
            int files_processed = 0;
            string new_name = "";
            int num_base;
            int num_delta;

            if (DialogResult.Cancel == MessageBox.Show(
                "This will rename all files in folder to xxx-(name), OK?",
                "Confirm", MessageBoxButtons.OKCancel))
            {
                return;
            }

            // Above 999 files, 999 / Count is 0, and every file would get the same number.
            if (file_list.Count > 999)
            {
                MessageBox.Show("Error: Too many files in folder, 999 max.");
                return;
            }

            // Stops before the division when the folder has no listed files.
            if (0 == file_list.Count)
                return;

            // Assuming we are under 999 files, spread the numbers evenly
            // across the range.
            num_delta = 999 / file_list.Count;
            num_base = num_delta;

            foreach (string fn in file_list)
            {
                try
                {
                    // With no base name the old "nnn-" is dropped and the rest kept:
                    // "120-beach.jpg" becomes "249-beach.jpg". With a base name every file becomes
                    // "249-<base>.jpg", "498-<base>.jpg" and so on, differing only by number.
                    if (1 > TbxEntry.Text.Length)
                        new_name = num_base.ToString("D3") + "-" + RenameStripPrefix(fn);
                    else
                        new_name = num_base.ToString("D3") + "-" + TbxEntry.Text + ".jpg";

                    // In case of conflict with another file, keep bumping it up
                    while (new_name != fn && File.Exists(TbxFolder.Text + "\\" + new_name))
                    {
                        // Example: if "249-beach.jpg" belongs to another file, the next try is
                        // "250-beach.jpg"; the new_name != fn test lets a file that already
                        // carries its target name pass without bumping.
                        ++num_base;
                        new_name = num_base.ToString("D3") + "-" + RenameStripPrefix(new_name);

                        // Smells fishy
                        if (998 < num_base)
                            throw new SystemException("Unable to resolve file name conflict");
                    }

                    // Each rename happens in list order, so a later file's target can clash with a
                    // name given just before it, which the bump loop above resolves.
                    File.Move(TbxFolder.Text + "\\" + fn, TbxFolder.Text + "\\" + new_name);
                    ++files_processed;
                    // The next file takes the next even step, whatever bumps this one took, so
                    // the numbers stay within 999.
                    num_base = num_delta * (files_processed + 1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Problem during multiple rename operation - " + ex.Message);
                }
            }
            MessageBox.Show("Info: Renamed " + files_processed.ToString() + " files");
        }

        /// <summary>
        /// Drops a leading "nnn-" only when the first three characters parse as a number; otherwise
        /// the name is returned unchanged. Names shorter than four characters make Substring
        /// throw.
        /// </summary>
        private string RenameStripPrefix(string fn)
        {
            // The name is returned as passed unless both the separator and the numeric parse
            // succeed.
            string fname = fn;

            // Check for a numeric prefix separator
            if ("-" == fn.Substring(3, 1))
            {
                try
                {
                    // The parsed value is thrown away; only whether the parse throws matters.
                    Convert.ToInt32(fn.Substring(0, 3));
                    fname = fn.Substring(4);
                }
                catch { }
            }
            return fname;
        }

        /// <summary>
        /// StringBuilder.Replace swaps every occurrence, case-sensitive, and can reach the
        /// extension too: "a_a.jpg" with "a" replaced by "b" becomes "b_b.jpg". An empty
        /// replacement deletes the matches.
        /// </summary>
        private void ReplaceInName()
        {
            try
            {
                StringBuilder new_name = new StringBuilder(file_list[selected_index]);

                new_name.Replace(TbxEntry.Text, TbxEntryReplace.Text);
                File.Move(TbxFolder.Text + "\\" + file_list[selected_index],
                    TbxFolder.Text + "\\" + new_name.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR: during rename - " + ex.Message);
            }
        }

        /// <summary>
        /// Same replacement as ReplaceInName, but over every listed file after one confirmation.
        /// </summary>
        private void ReplaceInNameAll()
        {
            int file_count = 0;
            StringBuilder new_name;

            if (DialogResult.Cancel == MessageBox.Show("Replace in all files in folder?",
                "Confirm", MessageBoxButtons.OKCancel))
            {
                return;
            }

            foreach (string fn in file_list)
            {
                // Names without the search text are skipped, so they are neither moved nor
                // counted.
                if (fn.Contains(TbxEntry.Text))
                {
                    try
                    {
                        new_name = new StringBuilder(fn);
                        new_name.Replace(TbxEntry.Text, TbxEntryReplace.Text);
                        // A clash with an existing name throws; the error is shown, that file
                        // stays as it was, and the loop goes on.
                        File.Move(TbxFolder.Text + "\\" + fn,
                            TbxFolder.Text + "\\" + new_name.ToString());
                        ++file_count;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("ERROR: during batch rename - " + ex.Message);
                    }
                }
            }
            MessageBox.Show("Info: Renamed " + file_count.ToString() + " files");
        }

        /// <summary>
        /// The only entry point for events; the StateIs* methods call it again with
        /// se_operation_complete while state_is is unchanged, so the completion case of the same
        /// method runs.
        /// </summary>
        private void StateHandler(state_events st_event)
        {
            // Every event passes this check first, so nothing runs until the risk notice has been
            // accepted.
            if ("y" != accepted_risk)
            {
                MessageBox.Show("Error: User did not accept agreement, application will close...");
                // The return keeps this event from being dispatched while the application is
                // closing.
                Application.Exit();
                return;
            }
            switch (state_is)
            {
                case state_tags.st_idle:
                    StateIsIdle(st_event);
                    break;
                case state_tags.st_move1:
                    StateIsMove1(st_event);
                    break;
                case state_tags.st_move2:
                    StateIsMove2(st_event);
                    break;
                case state_tags.st_prefix:
                    StateIsPrefix(st_event);
                    break;
                case state_tags.st_redate:
                    StateIsRedate(st_event);
                    break;
                case state_tags.st_rename_all:
                    StateIsRenameAll(st_event);
                    break;
                case state_tags.st_replace:
                    StateIsReplace(st_event);
                    break;
                case state_tags.st_suffix:
                    StateIsSuffix(st_event);
                    break;

            }
        }

        /// <summary>
        /// In idle only operation radio clicks are expected, since StateXToIdle hides Go and
        /// Cancel. Both move radios raise se_move_click; the direction is read later from their
        /// Checked state.
        /// </summary>
        private void StateIsIdle(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_move_click:
                    StateXToMove1();
                    break;
                case state_events.se_prefix_click:
                    StateXToPrefix();
                    break;
                case state_events.se_redate_click:
                    StateXToRedate();
                    break;
                case state_events.se_rename_all_click:
                    StateXToRenameAll();
                    break;
                case state_events.se_replace_click:
                    StateXToReplace();
                    break;
                case state_events.se_suffix_click:
                    StateXToSuffix();
                    break;
                default:
                    MessageBox.Show("Error: Unhandled event from idle state");
                    break;
            }
        }

        /// <summary>
        /// Go stores the selected row as the file to move; without a selection the state stays at
        /// move1.
        /// </summary>
        private void StateIsMove1(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_go_click:
                    if (0 <= selected_index)
                    {
                        move_index1 = selected_index;
                        StateXToMove2();
                    }
                    else
                        MessageBox.Show("Error: Please select the first file to move, first");
                    break;
                case state_events.se_cancel_click:
                    // Reloading before going idle refreshes the list and drops whatever row was
                    // highlighted.
                    LoadFileList();
                    RadBtMoveAfter.Checked = false;
                    RadBtMoveBefore.Checked = false;
                    StateXToIdle();
                    break;
                default:
                    MessageBox.Show("Error: Unknown event for StateIsMove1");
                    LoadFileList();
                    RadBtPrefix.Checked = false;
                    StateXToIdle();
                    break;
            }
        }

        /// <summary>
        /// Go takes the selected row as the destination, moves the file by giving it a new prefix,
        /// then reports completion to reload and go idle. Refusals for the same row or an already
        /// adjacent row break out early and stay in move2, so another destination can be picked.
        /// </summary>
        private void StateIsMove2(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_go_click:
                    if (0 <= selected_index)
                    {
                        move_index2 = selected_index;
                        // Choosing the row being moved as its own destination is refused.
                        if (move_index1 == move_index2)
                        {
                            MessageBox.Show("Error: Can't move file into itself");
                            break;
                        }

                        // Move it
                        if (true == RadBtMoveBefore.Checked)
                        {
                            // Example: moving row 3 before row 4 is refused, because row 3 already
                            // sits directly before row 4.
                            if (move_index2 == (move_index1 + 1))
                            {
                                MessageBox.Show("Error: File is already there");
                                break;
                            }
                            MoveOne(move_type.mt_before, move_index1, move_index2);
                        }
                        else if (true == RadBtMoveAfter.Checked)
                        { 
                            // Example: moving row 4 after row 3 is refused, because row 4 already
                            // sits directly after row 3.
                            if (move_index1 == (move_index2 + 1))
                            {
                                MessageBox.Show("Error: File is already there");
                                break;
                            }
                            MoveOne(move_type.mt_after, move_index1, move_index2);
                        }
                        else
                        {
                            MessageBox.Show("Error: Internal move error");
                            LoadFileList();
                            RadBtPrefix.Checked = false;
                            StateXToIdle();
                        }
                        // Completion is raised even when MoveOne reported an error, so the list is
                        // reloaded from disk in every case.
                        StateHandler(state_events.se_operation_complete);
                    }
                    else
                        MessageBox.Show("Error: Please select the second file to move, first");
                    break;
                case state_events.se_cancel_click:
                case state_events.se_operation_complete:
                    LoadFileList();
                    RadBtMoveAfter.Checked = false;
                    RadBtMoveBefore.Checked = false;
                    StateXToIdle();
                    break;
                default:
                    MessageBox.Show("Error: Unknown event for StateIsMove1");
                    LoadFileList();
                    RadBtPrefix.Checked = false;
                    StateXToIdle();
                    break;
            }
        }

        /// <summary>
        /// Go needs non-empty text. With Apply To One and no row chosen the error is shown, but
        /// completion still follows, so the screen returns to idle.
        /// </summary>
        private void StateIsPrefix(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_go_click:
                    if (0 < TbxEntry.Text.Length)
                    {
                        if (true == RadBtApplyAll.Checked)
                        {
                            PreSuffixAll(fix_type_enum.ft_prefix);
                        }
                        else
                        {
                            if (0 > selected_index)
                                MessageBox.Show("Error: Please select a file first");
                            else
                                PreSuffixOne(fix_type_enum.ft_prefix);
                        }
                        // state_is is still st_prefix here, so this call lands in the
                        // se_operation_complete case below.
                        StateHandler(state_events.se_operation_complete);
                    }
                    else
                    {
                        MessageBox.Show("Error: Please enter a prefix");
                    }
                    break;
                case state_events.se_cancel_click:
                case state_events.se_operation_complete:
                    LoadFileList();
                    RadBtPrefix.Checked = false;
                    StateXToIdle();
                    break;
                default:
                    MessageBox.Show("Error: Unknown event for StateIsPrefix");
                    LoadFileList();
                    RadBtPrefix.Checked = false;
                    StateXToIdle();
                    break;
            }
        }

        /// <summary>
        /// Go always completes, even when Redate refused the date, so the screen returns to idle
        /// either way.
        /// </summary>
        private void StateIsRedate(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_go_click:
                    Redate();
                    StateHandler(state_events.se_operation_complete);
                    break;
                case state_events.se_cancel_click:
                case state_events.se_operation_complete:
                    LoadFileList();
                    RadBtReDate.Checked = false;
                    StateXToIdle();
                    break;
                default:
                    MessageBox.Show("Error: Unknown event for Redate");
                    LoadFileList();
                    RadBtReDate.Checked = false;
                    StateXToIdle();
                    break;
            }

        }

        /// <summary>
        /// Rename All works only with Apply To All checked; otherwise Go shows an error and the
        /// state is kept so the choice can be changed.
        /// </summary>
        private void StateIsRenameAll(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_go_click:
                    if (false == RadBtApplyAll.Checked)
                        MessageBox.Show("Error: Please select Apply To All for this operation");
                    else
                    {
                        RenameAll();
                        StateHandler(state_events.se_operation_complete);
                    }
                    break;
                case state_events.se_cancel_click:
                case state_events.se_operation_complete:
                    LoadFileList();
                    RadBtRenameAll.Checked = false;
                    StateXToIdle();
                    break;
                default:
                    MessageBox.Show("Error: Unknown event for RenameAll");
                    LoadFileList();
                    RadBtRenameAll.Checked = false;
                    StateXToIdle();
                    break;
            }
        }

        /// <summary>
        /// Empty search text is refused before any rename; an empty replacement is allowed and
        /// removes the search text from names.
        /// </summary>
        private void StateIsReplace(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_go_click:
                    if (0 < TbxEntry.Text.Length)
                    {
                        if (true == RadBtApplyAll.Checked)
                        {
                            ReplaceInNameAll();
                        }
                        else
                        {
                            if (0 > selected_index)
                                MessageBox.Show("Error: Please select a file first");
                            else
                                ReplaceInName();
                        }
                        StateHandler(state_events.se_operation_complete);
                    }
                    else
                    {
                        MessageBox.Show("Error: Please enter a search string");
                    }
                    break;
                case state_events.se_cancel_click:
                case state_events.se_operation_complete:
                    LoadFileList();
                    RadBtReplace.Checked = false;
                    StateXToIdle();
                    break;
                default:
                    MessageBox.Show("Error: Unknown event for ReplaceStart");
                    LoadFileList();
                    RadBtReplace.Checked = false;
                    StateXToIdle();
                    break;
            }
        }


        /// <summary>
        /// Follows the same flow as StateIsPrefix, with the text inserted before the extension
        /// instead of in front of the name.
        /// </summary>
        private void StateIsSuffix(state_events st_event)
        {
            switch (st_event)
            {
                case state_events.se_go_click:
                    if (0 < TbxEntry.Text.Length)
                    {
                        if (true == RadBtApplyAll.Checked)
                        {
                            PreSuffixAll(fix_type_enum.ft_suffix);
                        }
                        else
                        {
                            if (0 > selected_index)
                                MessageBox.Show("Error: Please select a file first");
                            else
                                PreSuffixOne(fix_type_enum.ft_suffix);
                        }
                        StateHandler(state_events.se_operation_complete);
                    }
                    else
                    {
                        MessageBox.Show("Error: Please enter a prefix");
                    }
                    break;
                case state_events.se_cancel_click:
                case state_events.se_operation_complete:
                    LoadFileList();
                    RadBtSuffix.Checked = false;
                    StateXToIdle();
                    break;
                default:
                    MessageBox.Show("Error: Unknown event for StateIsSuffix");
                    LoadFileList();
                    RadBtSuffix.Checked = false;
                    StateXToIdle();
                    break;
            }
        }


        /// <summary>
        /// No entry box is shown; the file is chosen by clicking a row in the list.
        /// </summary>
        private void StateXToMove1()
        {
            TbxInfo.Text = "Please select the file to move, click Go";
            BtnGo.Visible = true;
            BtnCancel.Visible = true;
            state_is = state_tags.st_move1;
        }

        /// <summary>
        /// Go and Cancel stay visible from move1, so only the prompt and state change.
        /// </summary>
        private void StateXToMove2()
        {
            TbxInfo.Text = "Please select the destination for the move, click Go";
            state_is = state_tags.st_move2;
        }

        /// <summary>
        /// Shows the entry box for the prefix text that StateIsPrefix reads on Go.
        /// </summary>
        private void StateXToPrefix()
        {
            TbxInfo.Text = "Please enter the prefix, below";
            LblEntry.Text = "Prefix";
            TbxEntry.Visible = true;
            BtnGo.Visible = true;
            BtnCancel.Visible = true;
            state_is = state_tags.st_prefix;
        }

        private void StateXToRedate()
        {
            // The prompt gives a format, but Redate accepts whatever Convert.ToDateTime can parse.
            TbxInfo.Text = "Please enter date, below (mm/dd/yy hh:mm)";
            LblEntry.Text = "Date and Time";
            TbxEntry.Visible = true;
            BtnGo.Visible = true;
            BtnCancel.Visible = true;
            state_is = state_tags.st_redate;
        }

        /// <summary>
        /// An empty base name keeps each file's name and only replaces its prefix; see RenameAll.
        /// </summary>
        private void StateXToRenameAll()
        {
            TbxInfo.Text = "Enter base name, below, or leave blank to keep names";
            LblEntry.Text = "Base Name";
            TbxEntry.Visible = true;
            BtnGo.Visible = true;
            BtnCancel.Visible = true;
            state_is = state_tags.st_rename_all;
        }

        /// <summary>
        /// The only state that shows the second entry box; StateXToIdle hides it again.
        /// </summary>
        private void StateXToReplace()
        {
            TbxInfo.Text = "Please enter the search and replace strings, below";
            LblEntry.Text = "Search For";
            LblEntryReplace.Text = "Replace With";
            TbxEntry.Visible = true;
            TbxEntryReplace.Visible = true;
            BtnGo.Visible = true;
            BtnCancel.Visible = true;
            state_is = state_tags.st_replace;
        }

        /// <summary>
        /// Puts Apply To One back as the default and hides every input; TbxEntry keeps its text,
        /// and the callers clear their own operation radio before calling this.
        /// </summary>
        private void StateXToIdle()
        {
            RadBtApplyOne.Checked = true;
            TbxInfo.Text = "Please select an operation";
            LblEntry.Text = "";
            LblEntryReplace.Text = "";
            TbxEntry.Visible = false;
            TbxEntryReplace.Visible = false;
            BtnGo.Visible = false;
            BtnCancel.Visible = false;
            selected_index = -1;
            state_is = state_tags.st_idle;
        }

        /// <summary>
        /// Shows the entry box for the suffix text that StateIsSuffix reads on Go.
        /// </summary>
        private void StateXToSuffix()
        {
            TbxInfo.Text = "Please enter the suffix, below";
            LblEntry.Text = "Suffix";
            TbxEntry.Visible = true;
            BtnCancel.Visible = true;
            BtnGo.Visible = true;
            state_is = state_tags.st_suffix;
        }

        /// <summary>
        /// This and the click handlers below only turn a click into a state_events value for
        /// StateHandler.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_cancel_click);
        }

        private void BtnGo_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_go_click);
        }

        private void BtnHelpInfo_Click(object sender, EventArgs e)
        {
            // Opens a new help window on each click without blocking the main form.
            new HelpInfo().Show();
        }

        private void LstBoxMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click also copies the file name into TbxEntry, where it can be edited as
            // search text, prefix or base name.
            selected_index = LstBoxMain.SelectedIndex;
            if (0 <= selected_index)
            {
                TbxEntry.Text = file_list[selected_index];
            }
        }

        private void LstBoxMain_Click(object sender, MouseEventArgs e)
        {
            // A single click only records the row; SelectedIndex is -1 when no row is selected.
            selected_index = LstBoxMain.SelectedIndex;
        }

        private void RadBtMoveBefore_Click(object sender, EventArgs e)
        {
            // Move Before and Move After raise the same event; StateIsMove2 reads which one is
            // checked.
            StateHandler(state_events.se_move_click);
        }

        private void RadBtMoveAfter_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_move_click);
        }

        private void RadBtPrefix_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_prefix_click);
        }

        private void RadBtReDate_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_redate_click);
        }

        private void RadBtRenameAll_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_rename_all_click);
        }

        private void RadBtReplace_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_replace_click);
        }


        private void RadBtSuffix_Click(object sender, EventArgs e)
        {
            StateHandler(state_events.se_suffix_click);
        }

        /// <summary>
        /// Choosing a folder saves it at once and shows the operation groups, which are hidden
        /// until a folder is picked. A cancelled dialog keeps the previous path; where there is
        /// none, or that folder is gone, nothing changes.
        /// </summary>
        private void TbxFolder_MouseClick(object sender, MouseEventArgs e)
        {
            FolderBrowserMain.ShowDialog();
            if (false == Directory.Exists(FolderBrowserMain.SelectedPath))
                return;
            TbxFolder.Text = FolderBrowserMain.SelectedPath;
            ps.PutVal(Persistence.ps_src_path, TbxFolder.Text);
            ps.SaveSettings(bc_path, bc_settings_file, bc_version);
            // From here on, TbxFolder.Text and SelectedPath name the same folder, and the file
            // operations build their paths from TbxFolder.Text.
            LoadFileList();
            groupBox1.Visible = true;
            groupBox2.Visible = true;
            // Returning to idle drops any operation in progress, together with its selected_index
            // into the old list.
            StateXToIdle();
        }
    }
}
