using System;
using System.Windows.Forms;

namespace KFRunManagement
{
    /// <summary>
    /// KFRM_DESK in a smaller window; the controls keep their anchors, so the order list shrinks
    /// with it.
    /// </summary>
    public class KFRM_DESK_SMALL : KFRM_DESK
    {
        public KFRM_DESK_SMALL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KFRM_DESK_SMALL
            // 
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.Name = "KFRM_DESK_SMALL";
            this.ResumeLayout(false);

        }
    }
}
