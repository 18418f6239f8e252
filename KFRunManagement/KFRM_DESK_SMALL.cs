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

        /// <summary>
        /// Sized once the window exists: Mono applies the anchors only to a resize after that.
        /// </summary>
        private void KFRM_DESK_SMALL_Load(object sender, EventArgs e)
        {
            this.ClientSize = new System.Drawing.Size(860, 560);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KFRM_DESK_SMALL
            // 
            this.Name = "KFRM_DESK_SMALL";
            this.Load += new System.EventHandler(this.KFRM_DESK_SMALL_Load);
            this.ResumeLayout(false);

        }
    }
}
