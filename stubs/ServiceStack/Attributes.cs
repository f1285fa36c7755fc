// Stand-in for the parts of ServiceStack.Interfaces that the request DTOs and rules use, since
// this machine's NuGet does not serve ServiceStack itself.
using System;

namespace ServiceStack
{
    /// <summary>
    /// The path and the verbs a request DTO is served under.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path, string verbs)
        {
            Path = path;
            Verbs = verbs;
        }

        public string Path { get; set; }

        public string Verbs { get; set; }
    }

    public interface IReturn<T>
    {
    }

    public interface IReturnVoid
    {
    }
}

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }
}
