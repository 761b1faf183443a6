/*
 * Command that minimizes the Window passed as its parameter and ignores any other parameter;
 * CanExecute is always true, so it never disables its control.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace InstHostWpf.Forms.Styles
{
    public class WindowMinimizeCommand : ICommand
    {
        public bool CanExecute(object parameter) { return true; }
        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (parameter is Window window)
            {
                window.WindowState = WindowState.Minimized;
            }
        }
    }
}
