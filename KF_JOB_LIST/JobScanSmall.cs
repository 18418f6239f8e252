using System;
using System.Windows.Forms;

namespace KF_JOB_LIST
{
    /// <summary>
    /// JobScan in a smaller window; the controls keep their anchors, so the grid shrinks with it.
    /// </summary>
    public class JobScanSmall : JobScan
    {
        public JobScanSmall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sized once the window exists: Mono applies the anchors only to a resize after that.
        /// </summary>
        private void JobScanSmall_Load(object sender, EventArgs e)
        {
            this.ClientSize = new System.Drawing.Size(860, 560);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JobScanSmall
            // 
            this.Name = "JobScanSmall";
            this.Load += new System.EventHandler(this.JobScanSmall_Load);
            this.ResumeLayout(false);

        }
    }
}
