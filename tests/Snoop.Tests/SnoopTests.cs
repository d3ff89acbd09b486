using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bcn3d.Remote;
using snoop;
using Xunit;

// The printer's folders are shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Snoop.Tests
{
    // Needs the printer's stand-in (stubs/printer/start) and an X display.
    public class SnoopTests
    {
        private const string printer = "127.0.0.1";

        /// <summary>
        /// Reads a private instance field of the form by name. A wrong name leaves GetField null
        /// and fails with an exception rather than a clear assertion.
        /// </summary>
        private static T field<T>(main_snoop form, string name)
        {
            return (T)typeof(main_snoop).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Names may hold subfolders, e.g. sub/motion.log, whose folders are made first. Each file
        /// gets its name plus a new Guid, so its content differs on every run and a copy can only
        /// match by being fetched.
        /// </summary>
        private static void fill(string dir, params string[] names)
        {
            foreach (string name in names)
            {
                string path = Path.Combine(dir, name);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, name + " " + Guid.NewGuid());
            }
        }

        [Fact]
        public void FormStartsAndActionMenuSetsTheButton()
        {
            using (main_snoop form = new main_snoop())
            {
                Assert.NotNull(form.Icon);
                ToolStripMenuItem extract = field<ToolStripMenuItem>(form, "extractLogsToolStripMenuItem");
                ToolStripMenuItem clean = field<ToolStripMenuItem>(form, "cleanStorageToolStripMenuItem");

                // Clicking the clean item must check it, uncheck the extract item and relabel the
                // action button.
                clean.PerformClick();

                Assert.True(clean.Checked);
                Assert.False(extract.Checked);
                Assert.Equal("Clean storage", field<Button>(form, "buttonDo").Text);
            }
        }

        [Fact]
        public void ExtractLogsBringsBackTheLogFolder()
        {
            string logs = "/var/log/bcn3d";
            string[] names = { "printer.log", Path.Combine("sub", "motion.log") };
            // The nested sub/motion.log checks that download recurses into subfolders.
            fill(logs, names);
            PrinterComm comm = new PrinterComm();

            Assert.True(comm.connect(printer));
            string dir = comm.copylogs();
            try
            {
                foreach (string name in names)
                    Assert.Equal(File.ReadAllText(Path.Combine(logs, name)), File.ReadAllText(Path.Combine(dir, name)));
            }
            finally
            {
                // copylogs leaves its temp folder to the caller, so the test removes it.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CleanStorageEmptiesTheDownloadStorage()
        {
            string downloads = "/var/lib/bcn3d/downloads";
            fill(downloads, "part.gcode", Path.Combine("job", "part.gcode"));
            using (main_snoop form = new main_snoop())
            {
                field<TextBox>(form, "tbInput").Text = printer;

                // cleanStorage is private, so it is invoked by reflection with no arguments and
                // uses the address typed into tbInput.
                typeof(main_snoop).GetMethod("cleanStorage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                // GetFileSystemEntries throws if the folder is gone, so this also checks that find
                // kept the downloads folder itself while removing both the file and the job
                // subfolder.
                Assert.Empty(Directory.GetFileSystemEntries(downloads));
                Assert.EndsWith("Done!", field<TextBox>(form, "tbDisplay").Text.TrimEnd());
            }
        }

        [Fact]
        public void InstallSoftwareLandsInItsOwnFolderOnly()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mos");
            // The bytes 0, 255, 13 and 10 would be altered by any text encoding or line-ending
            // conversion, so the byte comparison proves a binary upload.
            byte[] data = Guid.NewGuid().ToByteArray().Concat(new byte[] { 0, 255, 13, 10 }).ToArray();
            File.WriteAllBytes(file, data);
            PrinterComm comm = new PrinterComm();
            List<string> messages = new List<string>();
            comm.Info += e => messages.Add(e.Message);

            Assert.True(comm.connect(printer));
            comm.updateSoftware(UpdatableSoftware.MOS, file);

            Assert.Equal(data, File.ReadAllBytes("/var/lib/bcn3d/update/mos/" + Path.GetFileName(file)));
            // The file must not appear in any of the other three software folders.
            foreach (string other in new[] { "embedded", "marlin", "feeder" })
                Assert.False(File.Exists("/var/lib/bcn3d/update/" + other + "/" + Path.GetFileName(file)));
            Assert.NotEmpty(messages);
            File.Delete(file);
        }

        [Fact]
        public void ErrorsAreReported()
        {
            PrinterComm comm = new PrinterComm();
            List<string> errors = new List<string>();
            comm.Error += e => errors.Add(e.Message);

            Assert.True(comm.checkIP(printer));
            Assert.False(comm.checkIP("1.2.3"));
            Assert.False(comm.checkIP("1.2.3.256"));

            Assert.False(comm.connect("127.0.0.2"));
            Assert.Single(errors);

            Assert.True(comm.connect(printer));
            string logs = "/var/log/bcn3d", moved = logs + "." + Guid.NewGuid();
            // With the log folder moved away the listing fails, so copylogs returns the empty
            // string and raises a second Error.
            Directory.Move(logs, moved);
            try
            {
                Assert.Equal(string.Empty, comm.copylogs());
                Assert.Equal(2, errors.Count);
            }
            finally
            {
                Directory.Move(moved, logs);
            }

            string knownHosts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Snoop", "known_hosts");
            // The earlier successful connect wrote this file, so it exists here. Its lines are
            // saved so they can be restored afterward.
            string[] known = File.ReadAllLines(knownHosts);
            File.WriteAllText(knownHosts, printer + " ssh-ed25519 " + Convert.ToBase64String(Guid.NewGuid().ToByteArray()) + Environment.NewLine);
            try
            {
                Assert.False(comm.connect(printer));
                Assert.Equal(3, errors.Count);
            }
            finally
            {
                File.WriteAllLines(knownHosts, known);
            }
        }
    }
}
