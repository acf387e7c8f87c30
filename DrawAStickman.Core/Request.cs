/*
 * Base for server requests; Url names the endpoint path and is never serialized.
 */
using System.Runtime.Serialization;

namespace DrawAStickman.Core
{
    [DataContract]
    internal abstract class Request
    {
        [IgnoreDataMember]
        public abstract string Url { get; }
    }
}
