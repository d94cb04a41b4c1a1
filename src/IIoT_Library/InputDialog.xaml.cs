/*
 * A modal prompt window. The constructor shows a question and a prefilled answer, OK sets
 * DialogResult to true, and Answer reads the text box afterwards.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace IIoT_Library
{
    /// <summary>
    /// Interaction logic for InputDialog.xaml
    /// </summary>
    public partial class InputDialog : Window
    {
        public InputDialog(string question, string defaultAnswer="")
        {
            InitializeComponent();
            lblQuestion.Content = question;
            edAnswer.Text = defaultAnswer;

        }

        public string Answer
        {
            get
            {
                return edAnswer.Text; 
            }
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

       

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Runs once the content is rendered, so the prefilled answer is selected and focused
            // and typing replaces it at once.
            edAnswer.SelectAll();
            edAnswer.Focus();

        }
    }
}
