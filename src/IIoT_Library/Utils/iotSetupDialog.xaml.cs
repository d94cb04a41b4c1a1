/*
 * Edits a device's name, two DNS entries and five port rows, each row holding a name, a local IP
 * address and a port number. The constructor copies the passed values into the boxes and sets each
 * row's type combo from its name, while the loading flag keeps the selection handlers idle. After
 * that, picking a type writes the item's text into the row's name box and, through GetPort, a
 * fixed port number into its number box. OK copies every box back into the public fields and
 * refills the passed list before setting DialogResult.
 */
using NorvoVan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace IIoT_Library.Utils
{
    /// <summary>
    /// Interaction logic for iotSetupDialog.xaml
    /// </summary>
    public partial class IoTSetupDialog : Window
    {
        /// <summary>
        /// After construction this holds the caller's own list, not a copy, so the caller sees the
        /// list that OK rebuilds.
        /// </summary>
        public List<clDevicePort> portsConfig = new List<clDevicePort>();
        public string deviceName = "";
        public string deviceDNS1 = "8.8.8.8.";
        public string deviceDNS2 = "8.8.4.4.";
        /// <summary>
        /// True only while the constructor runs; the five selection handlers do nothing while it is
        /// set.
        /// </summary>
        bool loading;
        public IoTSetupDialog(List<clDevicePort> devicePorts, string name, string DNS1="8.8.8.8", string DNS2 = "8.8.4.4")
        {
            // Set before InitializeComponent so that any selection events raised while the XAML
            // loads are ignored as well.
            loading = true;   // for prevent error triggering
            InitializeComponent();
            deviceName = name;
            edDeviceName.Text = deviceName;
            deviceDNS1 = DNS1;
            deviceDNS2 = DNS2;
            edDeviceDNS1.Text = deviceDNS1;
            edDeviceDNS2.Text = deviceDNS2;

            portsConfig = devicePorts;

            // Indexes 0 to 4 are read, so the list must hold at least five entries or an
            // ArgumentOutOfRangeException is thrown.
            edPort1Name.Text = portsConfig[0].Name;
            edPort1IPAddress.Text = portsConfig[0].LocalIPAddress;
            edPort1Number.Text = portsConfig[0].LocalPort;
            
            edPort2Name.Text = portsConfig[1].Name;
            edPort2IPAddress.Text = portsConfig[1].LocalIPAddress;
            edPort2Number.Text = portsConfig[1].LocalPort;
            
            edPort3Name.Text = portsConfig[2].Name;
            edPort3IPAddress.Text = portsConfig[2].LocalIPAddress;
            edPort3Number.Text = portsConfig[2].LocalPort;
            
            edPort4Name.Text = portsConfig[3].Name;
            edPort4IPAddress.Text = portsConfig[3].LocalIPAddress;
            edPort4Number.Text = portsConfig[3].LocalPort;
            
            edPort5Name.Text = portsConfig[4].Name;
            edPort5IPAddress.Text = portsConfig[4].LocalIPAddress;
            edPort5Number.Text = portsConfig[4].LocalPort;

            // Runs before loading is cleared, so the handlers leave each row's saved name and
            // port number as they are.
            SelectComboItem(cmbPort1Type, edPort1Name.Text);
            SelectComboItem(cmbPort2Type, edPort2Name.Text);
            SelectComboItem(cmbPort3Type, edPort3Name.Text);
            SelectComboItem(cmbPort4Type, edPort4Name.Text);
            SelectComboItem(cmbPort5Type, edPort5Name.Text);
            loading = false;
            
        }

        /// <summary>
        /// Maps a stored name to its combo index; any other name falls back to Custom (0).
        /// </summary>
        void SelectComboItem(ComboBox cb, string ItemText)
        {
            // The comparison is exact and case-sensitive. Indexes 1 to 5 must match the combo's
            // item order, and those items' text must equal these strings so that GetPort
            // recognises them again.
            if (ItemText == "InoProShop")
            {
                cb.SelectedIndex = 1;
                return;
            }
            else if (ItemText == "ACxx Webvisu")
            {
                cb.SelectedIndex = 2;
                return;
            }
            else if (ItemText == "IT7000")
            {
                cb.SelectedIndex = 3;
                return;
            }
            else if (ItemText == "IT7000 VNC")
            {
                cb.SelectedIndex = 4;
                return;
            }
            else if (ItemText == "AutoShop")
            {
                cb.SelectedIndex = 5;
                return;
            }
            else
            {
                cb.SelectedIndex = 0;
                return;
            }
        }

        /// <summary>
        /// Sets the row's port number from the text of the combo's selected item. The row is found
        /// by the digits in the combo's name: cmbPort3Type gives "3", so FindName looks up
        /// edPort3Number, and choosing IT7000 VNC writes 5900 there. If the digits match no
        /// existing text box, FindName returns null and the Text assignment throws.
        /// </summary>
        void GetPort(ComboBox cb)
        {
            string selection = ((ComboBoxItem)cb.SelectedItem).Content.ToString();

            // Text that matches none of these branches resets the combo to index 0 and leaves the
            // port number unchanged.
            if (selection == "InoProShop")
            {
                ((TextBox)FindName("edPort" + string.Join("", cb.Name.Where(Char.IsDigit)) + "Number")).Text = "1217";
                return;
            }
            else if (selection == "ACxx Webvisu")
            {
                ((TextBox)FindName("edPort" + string.Join("", cb.Name.Where(Char.IsDigit)) + "Number")).Text = "8080";
                return;
            }
            else if (selection == "IT7000")
            {
                ((TextBox)FindName("edPort" + string.Join("", cb.Name.Where(Char.IsDigit)) + "Number")).Text = "5000";
                return;
            }
            else if (selection == "IT7000 VNC")
            {
                ((TextBox)FindName("edPort" + string.Join("", cb.Name.Where(Char.IsDigit)) + "Number")).Text = "5900";
                return;
            }
            else if (selection == "AutoShop")
            {
                ((TextBox)FindName("edPort" + string.Join("", cb.Name.Where(Char.IsDigit)) + "Number")).Text = "12939";
                return;
            }
            
            else cb.SelectedIndex = 0;
            return;
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            deviceName = edDeviceName.Text;
            deviceDNS1 = edDeviceDNS1.Text;
            deviceDNS2 = edDeviceDNS2.Text;

            // Clears the list passed to the constructor, then adds the five rows in order plus a
            // sixth entry of empty strings, so the caller gets six entries back.
            portsConfig.Clear();
            portsConfig.Add(new clDevicePort { Name = edPort1Name.Text, LocalIPAddress = edPort1IPAddress.Text, LocalPort = edPort1Number.Text });
            portsConfig.Add(new clDevicePort { Name = edPort2Name.Text, LocalIPAddress = edPort2IPAddress.Text, LocalPort = edPort2Number.Text });
            portsConfig.Add(new clDevicePort { Name = edPort3Name.Text, LocalIPAddress = edPort3IPAddress.Text, LocalPort = edPort3Number.Text });
            portsConfig.Add(new clDevicePort { Name = edPort4Name.Text, LocalIPAddress = edPort4IPAddress.Text, LocalPort = edPort4Number.Text });
            portsConfig.Add(new clDevicePort { Name = edPort5Name.Text, LocalIPAddress = edPort5IPAddress.Text, LocalPort = edPort5Number.Text });
            portsConfig.Add(new clDevicePort { Name = "", LocalIPAddress = "", LocalPort = "" });
            // Setting DialogResult closes the modal dialog and makes ShowDialog return true.
            this.DialogResult = true;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Writes the chosen item's text into the name box before GetPort fills in the port, so
        /// choosing a type replaces any name typed by hand. The other four handlers do the same for
        /// their own rows.
        /// </summary>
        private void cmbPort1Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!loading)
            {
                edPort1Name.Text = ((ComboBoxItem)cmbPort1Type.SelectedItem).Content.ToString();
                GetPort(cmbPort1Type);
            }
        }

        private void cmbPort2Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!loading)
            {
                edPort2Name.Text = ((ComboBoxItem)cmbPort2Type.SelectedItem).Content.ToString();
                GetPort(cmbPort2Type);
            }
        }

        private void cmbPort3Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!loading)
            {
                edPort3Name.Text = ((ComboBoxItem)cmbPort3Type.SelectedItem).Content.ToString();
                GetPort(cmbPort3Type);
            }
        }

        private void edDeviceName_SelectionChanged(object sender, RoutedEventArgs e)
        {

        }

        private void cmbPort4Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!loading)
            {
                edPort4Name.Text = ((ComboBoxItem)cmbPort4Type.SelectedItem).Content.ToString();
                GetPort(cmbPort4Type);
            }
        }

        private void cmbPort5Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!loading)
            {
                edPort5Name.Text = ((ComboBoxItem)cmbPort5Type.SelectedItem).Content.ToString();
                GetPort(cmbPort5Type);
            }
        }
    }
}
