using System;
using System.Windows;
using System.Windows.Threading;

namespace IIoT_Library.Utils
{
    /// <summary>
    /// Interaction logic for CountDownDialog.xaml
    /// </summary>
    public partial class CountDownDialog : Window
    {
        /// <summary>
        /// Runs on the UI thread, so Tick may update controls directly.
        /// </summary>
        DispatcherTimer dispatcherTimer = new DispatcherTimer();
        
        int timerCounter;
        string dialogMessage;
        bool lockClose;

        public bool LockClose
        {
            get
            {
                return lockClose;
            }

            set
            {
                lockClose = value;
            }
        }

        /// <summary>
        /// Counts down from counter seconds; the dialog cannot be closed while LockClose is true.
        /// </summary>
        public CountDownDialog(string message, int counter)
        {
            InitializeComponent();

            dialogMessage = message;
            timerCounter = counter;
            // Cancel stays hidden until the counter reaches zero.
            btnCancel.Visibility = Visibility.Hidden;
            LockClose = true;
            lbMessage.Text = dialogMessage + "\n\r[" + timerCounter.ToString() + "s]";
            

            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1000);  // 1 sec.
            dispatcherTimer.Start();

            

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LockClose = false;
            this.DialogResult = false;
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // At zero the counter stops changing and each later tick only reshows Cancel.
            if (timerCounter > 0)
            {
                timerCounter -= 1;
                lbMessage.Text = dialogMessage + "\n\r[" + timerCounter.ToString() + "s]";
            }
            else
            {
                btnCancel.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Setting DialogResult also raises Closing; Cancel clears LockClose first, so it closes the
        /// dialog, while any other close is refused until LockClose is cleared. A close that goes
        /// ahead stops the timer.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = LockClose;
            if (!e.Cancel)
            {
                dispatcherTimer.Stop();
            }
        }
    }
}
