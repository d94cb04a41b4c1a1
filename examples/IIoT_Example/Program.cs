/*
 * Shows a chain of modal windows. It asks for a device name, then passes that name and a list of
 * port rows to a setup dialog, and prints the dialog's results and the ports to the console when
 * it is confirmed. It then shows a countdown and finally a window holding the custom control.
 * Cancelling the first dialog ends the program before any other window opens.
 */
using IIoT_Library;
using IIoT_Library.Utils;
using NorvoVan;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace IIoT_Example
{
    /// <summary>
    /// Calls the library's dialogs and control as a program managing an IIoT gateway would.
    /// </summary>
    class Program
    {
        /// <summary>
        /// WPF windows must be created on a single-threaded apartment thread; without this
        /// attribute, constructing a Window throws.
        /// </summary>
        [STAThread]
        static void Main()
        {
            InputDialog inputDialog = new InputDialog("Device name:", "Van 1");
            // ShowDialog returns a nullable bool, so both false and null count as cancel.
            if (inputDialog.ShowDialog() != true)
            {
                return;
            }

            List<clDevicePort> devicePorts = new List<clDevicePort>();
            devicePorts.Add(new clDevicePort { Name = "InoProShop", LocalIPAddress = "127.0.0.1", LocalPort = "1217" });
            devicePorts.Add(new clDevicePort { Name = "Camera", LocalIPAddress = "127.0.0.1", LocalPort = "554" });
            // Adds three empty rows, giving five rows in all.
            for (int i = 0; i < 3; i++)
            {
                devicePorts.Add(new clDevicePort { Name = "", LocalIPAddress = "", LocalPort = "" });
            }

            IoTSetupDialog setupDialog = new IoTSetupDialog(devicePorts, inputDialog.Answer);
            if (setupDialog.ShowDialog() == true)
            {
                Console.WriteLine("Device name: " + setupDialog.deviceName);
                Console.WriteLine("DNS 1: " + setupDialog.deviceDNS1);
                Console.WriteLine("DNS 2: " + setupDialog.deviceDNS2);
                // Prints the same row objects handed to the dialog, so any changes it made to them
                // appear here.
                foreach (clDevicePort port in devicePorts)
                {
                    Console.WriteLine("Port: " + port.Name + " " + port.LocalIPAddress + " " + port.LocalPort);
                }
            }

            // The user leaves it with Cancel once the count reaches zero.
            new CountDownDialog("Restarting device", 5).ShowDialog();

            Window controlWindow = new Window
            {
                Title = "CustomControl1",
                SizeToContent = SizeToContent.WidthAndHeight,
                Content = new CustomControl1 { Width = 200, Height = 100, Background = Brushes.SteelBlue }
            };
            // Blocks until the window closes, after which Main returns.
            controlWindow.ShowDialog();
        }
    }
}
