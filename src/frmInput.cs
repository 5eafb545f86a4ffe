using System;
using System.Windows.Forms;

namespace ImageGrabberII
{
    /// <summary>
    /// Asks for a whole number: a prompt, a text box holding the default, OK and Cancel.
    /// </summary>
    partial class frmInput : Form
    {
        public frmInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog. Value is the number entered on OK and Default otherwise.
        /// </summary>
        public static DialogResult Input(out int Value, string Prompt, string Title, int Default)
        {
            return Input(null, out Value, Prompt, Title, Default);
        }

        /// <summary>
        /// Shows the dialog over Owner. Value is the number entered on OK and Default otherwise.
        /// </summary>
        public static DialogResult Input(IWin32Window Owner, out int Value, string Prompt, string Title, int Default)
        {
            using (frmInput Dialog = new frmInput())
            {
                Dialog.Text = Title;
                Dialog.lblPrompt.Text = Prompt;
                Dialog.txtValue.Text = Default.ToString();
                DialogResult Result = Dialog.ShowDialog(Owner);
                Value = Default;
                if (Result == DialogResult.OK)
                {
                    Value = int.Parse(Dialog.txtValue.Text);
                }
                return Result;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Anything but a whole number keeps the dialog open.
            int Value;
            if (int.TryParse(txtValue.Text, out Value))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
                txtValue.SelectAll();
                txtValue.Focus();
            }
        }
    }
}
