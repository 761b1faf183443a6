using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CyneRex.CaptchaSaver;
using CyneRex.LogLibrary;
using Xunit;

public class PictureSaverTests : IDisposable
{
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "captcha-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(_dir))
            Directory.Delete(_dir, true);
    }

    private static byte[] Picture(ImageFormat format = null)
    {
        using (Bitmap bmp = new Bitmap(8, 4))
        using (MemoryStream stream = new MemoryStream())
        {
            bmp.SetPixel(1, 1, Color.Red);
            bmp.Save(stream, format ?? ImageFormat.Png);
            return stream.ToArray();
        }
    }

    private static string Header(string path, int count)
    {
        return string.Join(" ", File.ReadAllBytes(path).Take(count).Select(b => b.ToString("X2")));
    }

    [Fact]
    public void SavesThePictureInTheFormatThePathNames()
    {
        byte[] png = Picture();
        PictureSaver saver = new PictureSaver();
        string same = Path.Combine(_dir, "new", "a.png");
        Assert.Equal("OK", saver.RecognizeCaptcha(png, same + "&ScaleFactor=2"));
        Assert.Equal(png, File.ReadAllBytes(same));

        Assert.Equal("OK", saver.RecognizeCaptcha(png, Path.Combine(_dir, "b.JPG")));
        Assert.Equal("FF D8", Header(Path.Combine(_dir, "b.JPG"), 2));
        byte[] jpeg = Picture(ImageFormat.Jpeg);
        Assert.Equal("OK", saver.RecognizeCaptcha(jpeg, Path.Combine(_dir, "e.jpeg")));
        Assert.Equal(jpeg, File.ReadAllBytes(Path.Combine(_dir, "e.jpeg")));

        using (Bitmap bmp = new Bitmap(new MemoryStream(png)))
        {
            Assert.Equal(new[] { "OK", "" }, saver.RecognizeCaptchaWithConfidence(bmp, Path.Combine(_dir, "c.bmp")));
            Assert.Equal("OK", saver.RecognizeCaptcha(bmp, (object)Path.Combine(_dir, "d.gif")));
        }
        Assert.Equal("42 4D", Header(Path.Combine(_dir, "c.bmp"), 2));
        Assert.Equal("89 50", Header(Path.Combine(_dir, "d.gif"), 2));
        using (Bitmap saved = new Bitmap(Path.Combine(_dir, "c.bmp")))
            Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void FailuresAreLoggedAndAnswerFail()
    {
        List<string> logged = new List<string>();
        Action<InternalErrorStruct> handler = e => { if (e.ErrorWay == "PictureSaver.dll module") logged.Add(e.ErrorMessage); };
        InternalError.ErrorPutted += handler;
        try
        {
            PictureSaver saver = new PictureSaver();
            Assert.Equal("FAIL", saver.RecognizeCaptcha(Picture(), Path.Combine(_dir, "noextension")));
            Assert.Equal("FAIL", saver.RecognizeCaptcha(new byte[] { 1, 2, 3 }, Path.Combine(_dir, "x.png")));
            using (Bitmap bmp = new Bitmap(2, 2))
                Assert.Equal("FAIL", saver.RecognizeCaptchaWithConfidence(bmp)[0]);
        }
        finally
        {
            InternalError.ErrorPutted -= handler;
        }
        Assert.Equal(3, logged.Count);
        Assert.StartsWith("Something wrong ((( No file extension provided", logged[0]);
    }
}
