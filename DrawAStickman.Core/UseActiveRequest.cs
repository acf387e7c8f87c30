/*
 * A query request that also sends the device ID as "imei" and targets "UseActiveCode" instead of
 * "QueryActiveCode".
 */
using System.Runtime.Serialization;

namespace DrawAStickman.Core
{
    [DataContract]
    internal class UseActiveRequest : QueryRequest
    {
        #region Overrides of Request
        [IgnoreDataMember]
        public override string Url
        {
            get { return "UseActiveCode"; }
        }
        #endregion

        [DataMember(Name = "imei")]
        public string IMEI { get; set; }
    }
}
