/*
 * Shows a window with one button and a multiline text box. Clicking the button builds a small
 * netCDF file through Module1's imports and appends one status line per call to the text box. The
 * calls are chained with &&, so each runs only if the one before returned zero. Report both writes
 * the line and turns the status into that pass or fail result.
 */
namespace tst_netcdf
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.Container components;

        public Form1()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.button1.Location = new System.Drawing.Point(88, 40);
            this.button1.Name = "button1";
            this.button1.TabIndex = 0;
            this.button1.Text = "Push Me!";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.textBox1.Location = new System.Drawing.Point(40, 104);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(224, 152);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Writes tst_netcdf.nc in the current folder, a 3 by 4 int variable holding 1 to 12,
        /// and lists each call's status; it stops at the first call that fails.
        /// </summary>
        private unsafe void button1_Click(object sender, System.EventArgs e)
        {
            int ncid, varid;
            // Filled by the two nc_def_dim calls, index 0 for rows and 1 for columns, then read
            // together by nc_def_var.
            int* dimids = stackalloc int[2];
            int* data = stackalloc int[12];
            // Fills the values in row-major order, so row 0 holds 1 to 4 and row 2 holds 9 to 12.
            for (int i = 0; i < 12; i++)
            {
                data[i] = i + 1;
            }
            System.Text.Encoding ascii = System.Text.Encoding.ASCII;
            // Each string ends in an explicit \0 because GetBytes adds no terminator; fixed keeps
            // every buffer pinned through the whole call chain.
            fixed (byte* path = ascii.GetBytes("tst_netcdf.nc\0"), rows = ascii.GetBytes("rows\0"), columns = ascii.GetBytes("columns\0"), values = ascii.GetBytes("values\0"))
            {
                if (this.Report("nc__create", Module1.nc__create((sbyte*)path, 0, 0, null, &ncid))
                    && this.Report("nc_def_dim", Module1.nc_def_dim(ncid, (sbyte*)rows, 3, dimids))
                    && this.Report("nc_def_dim", Module1.nc_def_dim(ncid, (sbyte*)columns, 4, dimids + 1))
                    && this.Report("nc_def_var", Module1.nc_def_var(ncid, (sbyte*)values, 4, 2, dimids, &varid))
                    && this.Report("nc_enddef", Module1.nc_enddef(ncid))
                    && this.Report("nc_put_var_int", Module1.nc_put_var_int(ncid, varid, data)))
                {
                    // Reached only after all six earlier calls returned zero.
                    this.Report("nc_close", Module1.nc_close(ncid));
                }
            }
        }

        private unsafe bool Report(string call, int status)
        {
            this.textBox1.AppendText(call + ": " + new string(Module1.nc_strerror(status)) + System.Environment.NewLine);
            // Zero is the library's no-error status; any other value stops the chain.
            return status == 0;
        }
    }
}
