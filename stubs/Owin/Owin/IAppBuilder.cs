// Stand-in for OWIN's IAppBuilder: the pipeline that a startup builds. Here the pipeline is made of
// System.Net.Http message handlers: each DelegatingHandler runs in the order it was added, and a
// Web API HttpServer ends the pipeline.
namespace Owin
{
    public interface IAppBuilder
    {
        IAppBuilder Use(object middleware, params object[] args);
    }
}
