/*
 * Data-contract shapes for a JSON error body of the form {error: {Code, Timestamp}}, which
 * USSResponse reads on 4xx replies.
 */
using System.Runtime.Serialization;

namespace EvteRio {
    [DataContract]
    public class ErrorResponse {
        [DataMember]
        public Error error;
    }

    [DataContract]
    public class Error {
        [DataMember]
        public string Code;
        [DataMember]
        public string Timestamp;
    }
}
