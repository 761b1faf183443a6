using System;
using System.Drawing;

namespace CyneRex.InterfacesLibrary.CaptchaRecognition
{
    /// <summary>
    /// Модуль распознавания капчи (плагин); ответ "FAIL" - неудача.
    /// </summary>
    public interface ICommonCaptchaModuleInterface
    {
        string RecognizeCaptcha(Bitmap bmp, Guid taskId = default(Guid));

        string RecognizeCaptcha(Bitmap bmp, object parameters, Guid taskId = default(Guid));

        string RecognizeCaptcha(byte[] array, object parameters, Guid taskId = default(Guid));

        string[] RecognizeCaptchaWithConfidence(Bitmap bmp, Guid taskId = default(Guid));

        string[] RecognizeCaptchaWithConfidence(Bitmap bmp, object parameters, Guid taskId = default(Guid));

        string[] RecognizeCaptchaWithConfidence(byte[] bitmapBytes, object parameters, Guid taskId = default(Guid));

        string GetBalance();
    }
}
