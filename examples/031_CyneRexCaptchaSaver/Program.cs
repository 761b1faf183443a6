using System;
using System.Drawing;
using System.IO;
using CyneRex.CaptchaSaver;
using CyneRex.LogLibrary;

// Usage: PictureSaverExample <picture file or WxH> <target path>...
// Hands the picture (the file's bytes, or a new WxH bitmap) to the captcha module, which saves it
// to each target in the format its extension names; prints the answer and any logged failure.
internal static class Program
{
    private static void Main(string[] args)
    {
        InternalError.ErrorPutted += e => Console.WriteLine("logged: {0}", e.ErrorMessage.Split('\n')[0]);
        PictureSaver saver = new PictureSaver();
        string[] size = args[0].Split('x');
        for (int i = 1; i < args.Length; i++)
        {
            string answer;
            if (File.Exists(args[0]))
            {
                answer = saver.RecognizeCaptcha(File.ReadAllBytes(args[0]), args[i]);
            }
            else
            {
                using (Bitmap bmp = new Bitmap(int.Parse(size[0]), int.Parse(size[1])))
                    answer = saver.RecognizeCaptcha(bmp, (object)args[i]);
            }
            Console.WriteLine("{0}: {1}", args[i], answer);
        }
    }
}
