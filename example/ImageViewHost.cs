using System;
using System.Windows.Forms;
using DORLERIO.eForm.ImageView;

namespace DORLERIO.eForm.ImageView.Example
{
    /// <summary>
    /// Does the web page's part without a browser: hosts an ImageViewCtrl in a Form and, when the
    /// control raises OnLoad, sets the run options and the image files.
    /// Usage: ImageViewHost imageType imagePath imageFiles [option=value ...]
    /// </summary>
    static class ImageViewHost
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: ImageViewHost imageType imagePath imageFiles [option=value ...]");
                return 1;
            }
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(800, 600);
            ImageViewCtrl viewer = new ImageViewCtrl();
            viewer.Dock = DockStyle.Fill;
            form.Controls.Add(viewer);
            Console.WriteLine(viewer.GetVersion());
            viewer.OnLoad += delegate
            {
                for (int i = 3; i < args.Length; i++)
                {
                    string[] optionValue = args[i].Split(new char[] { '=' }, 2);
                    viewer.SetRunOption(optionValue[0], optionValue.Length > 1 ? optionValue[1] : "");
                }
                viewer.SetImageFiles(args[0], args[1], args[2]);
            };
            Application.Run(form);
            return 0;
        }
    }
}
