using System.IO;
using Xunit;

namespace PhotoTouch.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        const string settings_dir = "\\LANVATOTools";
        const string settings_file = "\\SettingsPhotoTouch.ini";

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            User.Run(user =>
            {
                var saved = new Persistence();
                saved.PutVal(Persistence.ps_src_path, "/photos");
                saved.PutVal(Persistence.ps_risk_accept, "y");
                Assert.True(saved.SaveSettings(settings_dir, settings_file, "V1.0"));

                var read = new Persistence();
                Assert.True(read.ReadSettings(settings_dir, settings_file, "V1.0"));
                Assert.Equal("/photos", read.GetVal(Persistence.ps_src_path));
                Assert.Equal("y", read.GetVal(Persistence.ps_risk_accept));
                Assert.Empty(user.Messages);
            });
        }

        [Theory]
        [InlineData("V2.0 settings file, do not edit\nsrc_path:/photos\nrisk_accept:y\n#end#\n",
            "Problem loading persistence, version incompatible")]
        [InlineData("V1.0 settings file, do not edit\nsrc_path:/photos\ncolour:red\n#end#\n",
            "Problem loading persistence, general failure")]
        public void SettingsOfAnotherVersionOrWithAnUnknownKeyFallBackToDefaults(string content, string message)
        {
            User.WriteSettings("", "");
            File.WriteAllText(User.SettingsFile, content);
            User.Run(user =>
            {
                var ps = new Persistence();
                Assert.False(ps.ReadSettings(settings_dir, settings_file, "V1.0"));
                Assert.Equal(new[] { message }, user.Messages);
                Assert.Equal("", ps.GetVal(Persistence.ps_src_path));
                Assert.Equal("n", ps.GetVal(Persistence.ps_risk_accept));
            });
            Assert.Equal(new[] { "V1.0 settings file, do not edit", "src_path:", "risk_accept:n", "#end#" },
                User.Settings());
        }

        [Fact]
        public void PrefixNeedsAnEntryAndASelectedFile()
        {
            string folder = User.Photos("a.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtPrefix");
                user.Click("BtnGo");
                user.Type("TbxEntry", "p_");
                user.Click("BtnGo");
                Assert.Equal(new[] { "Error: Please enter a prefix", "Error: Please select a file first" },
                    user.Messages);
            });
            Assert.Equal(new[] { "a.jpg" }, User.Files(folder));
        }

        [Fact]
        public void SetDateRefusesTextThatIsNoDateAndYearsBefore1980()
        {
            string folder = User.Photos("a.jpg");
            string photo = Path.Combine(folder, "a.jpg");
            var before = File.GetLastWriteTime(photo);
            User.Run(user =>
            {
                user.Start(folder);
                foreach (string text in new[] { "soon", "01/01/79 10:00" })
                {
                    user.Click("RadBtReDate");
                    user.Pick(0);
                    user.Type("TbxEntry", text);
                    user.Click("BtnGo");
                }
                Assert.Equal(2, user.Messages.Count);
                Assert.All(user.Messages, m => Assert.StartsWith("Error: Unable to interpret supplied date/time", m));
                Assert.Contains("Date must be 1980 or later", user.Messages[1]);
            });
            Assert.Equal(before, File.GetLastWriteTime(photo));
        }

        [Fact]
        public void RenameAllNeedsApplyToAll()
        {
            string folder = User.Photos("a.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtRenameAll");
                user.Click("BtnGo");
                Assert.Equal(new[] { "Error: Please select Apply To All for this operation" }, user.Messages);
            });
            Assert.Equal(new[] { "a.jpg" }, User.Files(folder));
        }

        [Fact]
        public void RenameAllToABaseNameBumpsTheNumberOnAConflict()
        {
            string folder = User.Photos("000-x.jpg", "499-trip.jpg");
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtApplyAll");
                user.Click("RadBtRenameAll");
                user.Type("TbxEntry", "trip");
                user.Click("BtnGo");
            });
            Assert.Equal(new[] { "500-trip.jpg", "998-trip.jpg" }, User.Files(folder));
        }

        [Fact]
        public void MoveIsRefusedWhereItChangesNothingOrFindsNoNumber()
        {
            string[] names = { "100-a.jpg", "101-b.jpg", "200-c.jpg", "d.jpg" };
            string folder = User.Photos(names);
            User.Run(user =>
            {
                user.Start(folder);
                user.Click("RadBtMoveBefore");
                user.Go(0);
                user.Go(0);
                user.Go(1);
                user.Click("BtnCancel");

                user.Click("RadBtMoveAfter");
                user.Go(1);
                user.Go(0);
                user.Click("BtnCancel");

                user.Click("RadBtMoveAfter");
                user.Go(3);
                user.Go(0);

                user.Click("RadBtMoveBefore");
                user.Go(0);
                user.Go(3);
                Assert.Equal(new[] {
                    "Error: Can't move file into itself",
                    "Error: File is already there",
                    "Error: File is already there",
                    "Error: Prefix numbers too close to put a file between them, try renaming all",
                    "Error: Files in destination do not have numeric prefix 'xxx-', try renaming all" },
                    user.Messages);
            });
            Assert.Equal(names, User.Files(folder));
        }
    }
}
