using System;
using System.Windows.Forms;

namespace Navigation
{
    internal partial class Select_Dialog : Form
    {
        Form Frame;
        public Select_Dialog(Form Frame)
        {
            InitializeComponent();
            this.Frame = Frame;
            // The dialog spans the main window's width.
            this.Width = Frame.Width;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs after showing, once sizes are final. Y is a quarter of the frame height below the
        /// frame's top. The label is centred; for an 800-wide dialog and a 226-wide label,
        /// X = 400 - 113 = 287.
        /// </summary>
        private void Select_Dialog_Shown(object sender, EventArgs e)
        {
            Location = new System.Drawing.Point(Frame.Location.X, Frame.Location.Y + Frame.Height / 4);

            lb_Contents.Location = new System.Drawing.Point(this.Width / 2 - lb_Contents.Width / 2, lb_Contents.Location.Y);

            btn_OK.Location = new System.Drawing.Point(lb_Contents.Location.X + lb_Contents.Width / 2 - btn_OK.Width - 10, lb_Contents.Location.Y + lb_Contents.Height + 20);
            btn_Cancel.Location = new System.Drawing.Point(lb_Contents.Location.X + lb_Contents.Width / 2 + 10, lb_Contents.Location.Y + lb_Contents.Height + 20);
        }
    }
}
