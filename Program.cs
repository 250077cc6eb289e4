using System;
using System.Windows.Forms;
using ScreenShotTools;

/// <summary>
/// 程序入口：无参数或给出文件名时打开截图窗口，参数为 upload 时打开上传对话框
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "upload")
        {
            using (RegistrationForm form = new RegistrationForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine(form.EnteredName);
                    Console.WriteLine(form.EnteredKey);
                }
            }
            return;
        }
        using (ShotPane pane = new ShotPane())
        {
            // The accepted selection, with its shapes, is saved to FILE when one is given.
            if (pane.ShowDialog() == DialogResult.OK && args.Length > 0)
            {
                pane.Image.Save(args[0]);
            }
        }
    }
}
