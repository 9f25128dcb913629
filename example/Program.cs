using System;
using System.Windows.Forms;

namespace Example
{
    public static class Program
    {
        // Example.exe [value]: opens the dialog on value (0 when none is given) and prints returnValue once it closes.
        [STAThread]
        public static void Main(string[] args)
        {
            int value = args.Length > 0 ? int.Parse(args[0]) : 0;
            HideFlags.HideFlags dialog = new HideFlags.HideFlags(value);
            Application.Run(dialog);
            Console.WriteLine(dialog.returnValue);
        }
    }
}
