/*
 * The decrypted server reply. AndroidRewardService treats any Code other than "00" as a failure.
 */
using System.Runtime.Serialization;

namespace DrawAStickman.Core
{
    [DataContract]
    internal class Response
    {
        [DataMember(Name = "code")]
        public string Code { get; set; }

        [DataMember(Name = "tradecode")]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "tradetime")]
        public string Date { get; set; }
    }
}
