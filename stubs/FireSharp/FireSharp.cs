// Stand-in for FireSharp (Firebase client used as the online licence server): the server cannot be reached from here, so every call fails as an offline client does.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using FireSharp.Interfaces;
using FireSharp.Response;

namespace FireSharp.Interfaces
{
    public interface IFirebaseConfig
    {
        string BasePath { get; set; }
    }

    public interface IFirebaseClient
    {
        Task<FirebaseResponse> GetAsync(string path);
        Task<SetResponse> SetAsync<T>(string path, T data);
    }
}

namespace FireSharp.Config
{
    public class FirebaseConfig : IFirebaseConfig
    {
        public string AuthSecret { get; set; }
        public string BasePath { get; set; }
    }
}

namespace FireSharp.Response
{
    public class FirebaseResponse
    {
        public FirebaseResponse(string body) { Body = body; }
        public string Body { get; }
        public T ResultAs<T>() => string.IsNullOrEmpty(Body) || Body == "null" ? default : new JavaScriptSerializer().Deserialize<T>(Body);
    }

    public class SetResponse : FirebaseResponse
    {
        public SetResponse(string body) : base(body) { }
    }
}

namespace FireSharp
{
    // Never answers: each request fails with the error a client without a network gets, so no
    // registration is ever read or written.
    public class FirebaseClient : IFirebaseClient
    {
        private readonly IFirebaseConfig _config;

        public FirebaseClient(IFirebaseConfig config) { _config = config ?? throw new ArgumentNullException(nameof(config)); }

        public Task<FirebaseResponse> GetAsync(string path) => Offline<FirebaseResponse>(path);

        public Task<SetResponse> SetAsync<T>(string path, T data) => Offline<SetResponse>(path);

        private Task<TResponse> Offline<TResponse>(string path)
        {
            var source = new TaskCompletionSource<TResponse>();
            source.SetException(new HttpRequestException($"The licence server {_config.BasePath}{path} cannot be reached from this computer."));
            return source.Task;
        }
    }
}
