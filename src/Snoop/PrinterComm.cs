/*
 * Drives a printer over SSH and SFTP as root, using a key built from the app's resources. connect
 * opens both sessions, and the other public methods use them, so connect must succeed first. Both
 * sessions check host keys against one per-user known_hosts file. copylogs mirrors the remote log
 * folder into a new temp folder, cleanDownloadStorage runs a shell find on the printer, and
 * updateSoftware uploads a file into a per-software update folder. Outcomes go out through the
 * Info and Error events: connect and copylogs turn exceptions into Error, while the other methods
 * let them rise.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

namespace Bcn3d.Remote
{
    /// <summary>
    /// Each name, lowercased by updateSoftware, is the folder under the update path that receives
    /// the file, so MOS goes to .../update/mos.
    /// </summary>
    public enum UpdatableSoftware
    {
        Embedded,
        Marlin,
        MOS,
        Feeder
    }

    public class PrinterCommEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public PrinterCommEventArgs(string message)
        {
            Message = message;
        }
    }

    public class PrinterComm
    {
        private const string user = "root";
        private const int port = 22;
        private const string logsPath = "/var/log/bcn3d";
        private const string downloadsPath = "/var/lib/bcn3d/downloads";
        private const string updatePath = "/var/lib/bcn3d/update";
        /// <summary>
        /// Kept under the user's application-data folder, so the trust list belongs to each user
        /// and survives restarts.
        /// </summary>
        private static readonly string knownHostsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Snoop", "known_hosts");

        public delegate void ErrorHandler(PrinterCommEventArgs e);
        public event ErrorHandler Error;
        public delegate void InfoHandler(PrinterCommEventArgs e);
        public event InfoHandler Info;

        private SshClient ssh;
        private SftpClient sftp;

        public bool checkIP(string ip)
        {
            return Regex.IsMatch(ip, @"^((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)$");
        }

        public bool connect(string ip)
        {
            // Earlier sessions are disposed before new ones replace them, so calling connect again
            // reconnects.
            ssh?.Dispose();
            sftp?.Dispose();
            PrivateKeyFile key = new PrivateKeyFile(new MemoryStream(Encoding.ASCII.GetBytes(Snoop.Properties.Resources.key_test)));
            ssh = new SshClient(ip, port, user, key);
            sftp = new SftpClient(ip, port, user, key);
            // Both sessions ask trustHostKey. On a first visit the ssh session records the key,
            // and the sftp session then finds that same line and matches it. A refused key makes
            // Connect throw, and the catch below turns that into an Error and false.
            ssh.HostKeyReceived += (s, e) => e.CanTrust = trustHostKey(ip, e);
            sftp.HostKeyReceived += (s, e) => e.CanTrust = trustHostKey(ip, e);
            try
            {
                ssh.Connect();
                sftp.Connect();
            }
            catch (Exception e)
            {
                Error?.Invoke(new PrinterCommEventArgs(e.Message));
                return false;
            }
            return true;
        }

        // A printer's host key is trusted on first use and refused when it changes, as in ssh's known_hosts
        private bool trustHostKey(string ip, HostKeyEventArgs e)
        {
            string entry = ip + " " + e.HostKeyName + " " + Convert.ToBase64String(e.HostKey);
            if (File.Exists(knownHostsPath))
                foreach (string line in File.ReadAllLines(knownHostsPath))
                    if (line.StartsWith(ip + " "))
                        return line == entry;
            // No line exists for this ip yet, so the key is recorded and trusted.
            Directory.CreateDirectory(Path.GetDirectoryName(knownHostsPath));
            File.AppendAllText(knownHostsPath, entry + Environment.NewLine);
            return true;
        }

        public string copylogs()
        {
            // A random name under the temp folder gives each call its own destination.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                download(logsPath, dir);
            }
            catch (Exception e)
            {
                Error?.Invoke(new PrinterCommEventArgs(e.Message));
                // download creates the folder before listing, so a failed listing leaves a folder
                // to remove. Callers test for the empty string.
                Directory.Delete(dir, true);
                return string.Empty;
            }
            return dir;
        }

        /// <summary>
        /// Mirrors a remote tree recursively, creating each local folder first. Any SFTP or file
        /// error propagates to the caller.
        /// </summary>
        private void download(string remote, string local)
        {
            Directory.CreateDirectory(local);
            foreach (ISftpFile f in sftp.ListDirectory(remote))
            {
                // Skipping . and .. keeps the recursion from revisiting the same folder or its
                // parent.
                if (f.Name == "." || f.Name == "..")
                    continue;
                if (f.IsDirectory)
                    download(f.FullName, Path.Combine(local, f.Name));
                else
                    using (FileStream s = File.Create(Path.Combine(local, f.Name)))
                        sftp.DownloadFile(f.FullName, s);
            }
        }

        public void cleanDownloadStorage()
        {
            // -mindepth 1 deletes everything inside the downloads folder but keeps the folder
            // itself. This needs a prior connect, since ssh is set only there.
            SshCommand cmd = ssh.RunCommand("find " + downloadsPath + " -mindepth 1 -delete");
            // A nonzero exit status sends find's standard error text as the Error message.
            if (cmd.ExitStatus == 0)
                Info?.Invoke(new PrinterCommEventArgs("Download storage cleaned"));
            else
                Error?.Invoke(new PrinterCommEventArgs(cmd.Error));
        }

        public void updateSoftware(UpdatableSoftware what, string path)
        {
            // Example: MOS with /tmp/v2.mos gives /var/lib/bcn3d/update/mos/v2.mos. Only the file
            // name of the local path is kept.
            string target = updatePath + "/" + what.ToString().ToLower() + "/" + Path.GetFileName(path);
            using (FileStream s = File.OpenRead(path))
                sftp.UploadFile(s, target);
            // Info fires only after the upload returns. A failed open or upload throws out of this
            // method instead.
            Info?.Invoke(new PrinterCommEventArgs("Uploaded " + target));
        }

        public void updatePatch()
        {
            throw new NotImplementedException();
        }
    }
}
