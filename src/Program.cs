using System;
using System.Windows.Forms;

namespace Kahlown
{
    static class Program
    {
        /// <summary>
        /// Opens the activation dialog. The window it hands on is the one Switch to Trial shows;
        /// it stays out of the taskbar until then, and closing it closes the hidden dialog, whose
        /// FormClosed ends the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            ActivateProduct activateProduct = new ActivateProduct();
            Form trial = new Form { Text = "Kahlown", ShowInTaskbar = false };
            trial.FormClosed += (sender, e) => activateProduct.Close();
            activateProduct.SetReferenceOfParent = trial;
            Application.Run(activateProduct);
        }
    }
}
