/*
 * Shows an error dialog whose text box is filled by one of three constructors: an exception's
 * message and stack trace, a page-not-found line for a URI, or a message and details pair
 * separated by a blank line. A null exception or URI leaves the box as loaded from XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MusicStore.Silverlight
{
    public partial class ErrorWindow : ChildWindow
    {
        public ErrorWindow(Exception e)
        {
            InitializeComponent();

            if (e != null)
            {
                ErrorTextBox.Text = e.Message + Environment.NewLine + Environment.NewLine + e.StackTrace;
            }
        }

        public ErrorWindow(Uri uri)
        {
            InitializeComponent();

            if (uri != null)
            {
                ErrorTextBox.Text = "Page not found: \"" + uri.ToString() + "\"";
            }
        }

        public ErrorWindow(String message, String details)
        {
            InitializeComponent();
            ErrorTextBox.Text = message + Environment.NewLine + Environment.NewLine + details;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
