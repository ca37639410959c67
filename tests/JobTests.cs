using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PhotoTouch.Tests
{
    /// <summary>One test a job of ../shared/JOBS.md, driven through FormMain.</summary>
    public class JobTests
    {
        const string notice_start = "Sample Apps Company makes no warranty";

        [Fact]
        public void FreshStartWritesDefaultSettingsAndAcceptingTheNoticeIsKept()
        {
            User.DeleteSettings();
            User.Run(user =>
            {
                user.Start();
                Assert.Equal("Photo Touch by Sample Apps Company - V1.0", user.Main.Text);
                Assert.Equal("Problem creating persistence file", user.Messages[0]);
                Assert.StartsWith(notice_start, user.Messages[1]);
                Assert.Equal(new[] { "V1.0 settings file, do not edit", "src_path:", "risk_accept:y", "#end#" },
                    User.Settings());

                user.Main.Dispose();
                user.Messages.Clear();
                user.Start();
                Assert.Empty(user.Messages);
            });
        }

        [Fact]
        public void DecliningTheNoticeClosesTheProgramAtTheFirstOperation()
        {
            string folder = User.Photos("a.jpg");
            User.DeleteSettings();
            User.Run(user =>
            {
                user.Answers(DialogResult.OK, DialogResult.Cancel);
                user.Start();
                Assert.Contains("risk_accept:n", User.Settings());
                user.Choose(folder);
                user.Messages.Clear();

                user.Click("RadBtPrefix");
                Assert.Equal(new[] { "Error: User did not accept agreement, application will close..." },
                    user.Messages);
                Assert.True(user.Main.IsDisposed);
                Assert.Equal("st_idle", user.Get<object>("state_is").ToString());
            });
            Assert.Equal(new[] { "a.jpg" }, User.Files(folder));
        }

        [Fact]
        public void ChoosingAFolderListsItsJpgFilesByNameAndSavesIt()
        {
            string gone = User.Photos("x.jpg");
            string second = User.Photos("b.jpg", "a.jpg", "notes.txt");
            Directory.Delete(gone, true);
            User.Run(user =>
            {
                user.Start(gone);
                Assert.False(user.Get<GroupBox>("groupBox1").Visible);
                user.Choose(second);
                Assert.Equal(new[] { "a.jpg", "b.jpg" }, user.Listed());
                Assert.True(user.Get<GroupBox>("groupBox1").Visible);
                Assert.True(user.Get<GroupBox>("groupBox2").Visible);
            });
            Assert.Contains("src_path:" + second, User.Settings());
        }

        [Fact]
        public void AddPrefixRenamesTheSelectedFile()
        {
            string folder = User.Photos("a.jpg", "b.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtPrefix");
                user.Pick(1);
                user.Type("TbxEntry", "p_");
                user.Click("BtnGo");
                Assert.Equal(new[] { "a.jpg", "p_b.jpg" }, user.Listed());
            });
            Assert.Equal(new[] { "a.jpg", "p_b.jpg" }, User.Files(folder));
        }

        [Fact]
        public void AddSuffixToAllPutsItBeforeTheExtension()
        {
            string folder = User.Photos("a.jpg", "b.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtApplyAll");
                user.Click("RadBtSuffix");
                user.Type("TbxEntry", "_x");
                user.Click("BtnGo");
                Assert.Equal(new[] { "Add prefix/suffix to all files in folder?", "Info: Pre/Suffixed 2 files" },
                    user.Messages);
            });
            Assert.Equal(new[] { "a_x.jpg", "b_x.jpg" }, User.Files(folder));
        }

        [Fact]
        public void ReplaceInNameForAllSkipsFilesWithoutTheText()
        {
            string folder = User.Photos("cat-1.jpg", "cat-2.jpg", "dog.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtApplyAll");
                user.Click("RadBtReplace");
                user.Type("TbxEntry", "cat");
                user.Type("TbxEntryReplace", "kit");
                user.Click("BtnGo");
                Assert.Equal("Info: Renamed 2 files", user.Messages.Last());
            });
            Assert.Equal(new[] { "dog.jpg", "kit-1.jpg", "kit-2.jpg" }, User.Files(folder));
        }

        [Fact]
        public void SetDateChangesTheSelectedFilesLastWriteTime()
        {
            string folder = User.Photos("a.jpg", "b.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtReDate");
                user.Pick(1);
                user.Type("TbxEntry", "12/25/21 10:30");
                user.Click("BtnGo");
            });
            Assert.Equal(new DateTime(2021, 12, 25, 10, 30, 0), File.GetLastWriteTime(Path.Combine(folder, "b.jpg")));
            Assert.NotEqual(2021, File.GetLastWriteTime(Path.Combine(folder, "a.jpg")).Year);
        }

        [Fact]
        public void RenameAllWithNoBaseNameNumbersTheOldNames()
        {
            string folder = User.Photos("b.jpg", "050-a.jpg", "c.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtApplyAll");
                user.Click("RadBtRenameAll");
                user.Click("BtnGo");
                Assert.Equal("Info: Renamed 3 files", user.Messages.Last());

                // Run again, the names are already as they should be.
                user.Click("RadBtApplyAll");
                user.Click("RadBtRenameAll");
                user.Click("BtnGo");
                Assert.Equal("Info: Renamed 3 files", user.Messages.Last());
            });
            Assert.Equal(new[] { "333-a.jpg", "666-b.jpg", "999-c.jpg" }, User.Files(folder));
        }

        [Fact]
        public void MoveBeforeAndAfterGiveTheFileANumberBetweenItsNewNeighbours()
        {
            string folder = User.Photos("100-a.jpg", "200-b.jpg", "300-c.jpg", "beach.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtMoveBefore");
                user.Go(3);
                user.Go(1);
                Assert.Equal(new[] { "100-a.jpg", "150-beach.jpg", "200-b.jpg", "300-c.jpg" }, user.Listed());

                user.Click("RadBtMoveBefore");
                user.Go(3);
                user.Go(0);
                Assert.Equal(new[] { "050-c.jpg", "100-a.jpg", "150-beach.jpg", "200-b.jpg" }, user.Listed());

                user.Click("RadBtMoveAfter");
                user.Go(1);
                user.Go(3);
                Assert.Empty(user.Messages);
            });
            Assert.Equal(new[] { "050-c.jpg", "150-beach.jpg", "200-b.jpg", "599-a.jpg" }, User.Files(folder));
        }

        [Fact]
        public void DoubleClickSelectsTheFileAndCopiesItsName()
        {
            string folder = User.Photos("a.jpg", "b.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtReplace");
                user.DoubleClick(1);
                Assert.Equal("b.jpg", user.Get<TextBox>("TbxEntry").Text);
                user.Type("TbxEntryReplace", "c.jpg");
                user.Click("BtnGo");
            });
            Assert.Equal(new[] { "a.jpg", "c.jpg" }, User.Files(folder));
        }

        [Fact]
        public void HelpInfoButtonOpensTheHelpWindow()
        {
            User.Run(user =>
            {
                user.Start(User.Photos());
                user.Click("BtnHelpInfo");
                HelpInfo help = Application.OpenForms.OfType<HelpInfo>().Single();
                Assert.Equal("Help/Info", help.Text);
                Assert.Contains("Move Before", help.Controls[0].Text);
                help.Close();
            });
        }
    }
}
