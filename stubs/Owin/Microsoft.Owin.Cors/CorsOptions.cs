// Stand-in for Microsoft.Owin.Cors' CorsOptions: which cross-origin requests UseCors allows.
namespace Microsoft.Owin.Cors
{
    public class CorsOptions
    {
        public static CorsOptions AllowAll
        {
            get { return new CorsOptions { AllowAnyOrigin = true }; }
        }

        public bool AllowAnyOrigin { get; set; }
    }
}
