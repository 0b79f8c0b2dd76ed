using System;
using Avalonia.Controls;
using MsBox.Avalonia.Enums;
using MsBox.Avalonia;

namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            //subscribe to closing event that allows us to trigger the confirmation dialog
            Closing += MainWindow_Closing;
        }

        private async void MainWindow_Closing(object? sender, WindowClosingEventArgs e)
        {
            // Cancel the closing process first so we can show the dialog
            e.Cancel = true; 

            // Create message box
            var confirmBox = MessageBoxManager.GetMessageBoxStandard(
                "Confirm Close",
                "Are you sure you want to close the OPC UA server?",
                ButtonEnum.YesNo,
                Icon.Question);

            // Show the dialog  "this" is MainWindow
            var result = await confirmBox.ShowWindowDialogAsync(this);

            // If the user confirms, close the window 
            if (result == ButtonResult.Yes)
            {
                // This forces the app to shut down now
                Environment.Exit(0); 
            }
        }
    }
}
