/*
 * Declares a WPF control whose static constructor makes it look up its default style by its own
 * type.
 */
using System.Windows;
using System.Windows.Controls;

namespace IIoT_Library
{
    

    public class CustomControl1 : Control
    {
        static CustomControl1()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
