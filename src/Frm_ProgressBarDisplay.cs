/*
 * A fixed dialog with no close button shows a line of text above a progress bar, and callers
 * update both through SetProgressDisplay.
 */
using System.Windows.Forms;

namespace PostAccountManagement
{
    //处理进度显示画面（由后台处理的RunWorkerCompleted关闭）
    public partial class Frm_ProgressBarDisplay : Form
    {
        public Frm_ProgressBarDisplay()
        {
            InitializeComponent();
        }

        //设置进度条的百分比及显示的文字
        public void SetProgressDisplay(int nPercent, string strText)
        {
            // ProgressBar rejects values outside its range, which the designer leaves at the
            // default of 0 to 100.
            this.progressBar1.Value = nPercent;
            this.lb_Progress.Text = strText;
        }
    }
}
