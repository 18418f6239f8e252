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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JobScanSmall
            // 
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.Name = "JobScanSmall";
            this.ResumeLayout(false);

        }
    }
}
