/*
 * A request that carries an active code with code type "01". Its Url selects the "QueryActiveCode"
 * endpoint, and UseActiveRequest builds on it.
 */
using System.Runtime.Serialization;

namespace DrawAStickman.Core
{
    [DataContract]
    internal class QueryRequest : Request
    {
        public QueryRequest()
        {
            CodeType = "01";
        }

        #region Overrides of Request
        [IgnoreDataMember]
        public override string Url
        {
            get { return "QueryActiveCode"; }
        }
        #endregion
        [DataMember(Name = "activecode")]
        public string Code { get; set; }

        [DataMember(Name = "codetype")]
        public string CodeType { get; set; }
    }
}
