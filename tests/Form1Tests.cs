/*
 * Runs the form end to end: each test points the process's current directory at a fresh temp
 * folder, clicks button1 and reads the step log from textBox1. It then either checks the written
 * file with ncdump or checks that the log stops at the first failing call.
 */
namespace tst_netcdf.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class Form1Tests
    {
        private static string Push(string existing)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // A directory named like the output file makes the create step fail.
            if (existing != null)
            {
                Directory.CreateDirectory(Path.Combine(folder, existing));
            }
            Environment.CurrentDirectory = folder;
            using (Form1 form = new Form1())
            {
                form.Show();
                ((Button)form.Controls["button1"]).PerformClick();
                return form.Controls["textBox1"].Text;
            }
        }

        [Fact]
        public void PushWritesTheFileAndListsEachStep()
        {
            string[] lines = Push(null).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "nc__create", "nc_def_dim", "nc_def_dim", "nc_def_var", "nc_enddef", "nc_put_var_int", "nc_close" }, Array.ConvertAll(lines, l => l.Replace(": No error", "")));
            // ncdump inherits the current directory set by Push, so the relative name finds the
            // new file.
            Process ncdump = Process.Start(new ProcessStartInfo("ncdump", "tst_netcdf.nc") { UseShellExecute = false, RedirectStandardOutput = true });
            string dump = ncdump.StandardOutput.ReadToEnd();
            ncdump.WaitForExit();
            Assert.Contains("int values(rows, columns) ;", dump);
            // Expects three rows of four columns, holding 1 to 12 in row order.
            Assert.Contains("1, 2, 3, 4,\n  5, 6, 7, 8,\n  9, 10, 11, 12 ;", dump);
        }

        [Fact]
        public void PushStopsAtTheFirstError()
        {
            Assert.Equal("nc__create: Is a directory" + Environment.NewLine, Push("tst_netcdf.nc"));
        }
    }
}
