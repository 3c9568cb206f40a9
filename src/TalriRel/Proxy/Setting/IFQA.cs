/*
 * Fetches FAQ entries of a numeric type and passes them to a callback.
 */
using Google.Protobuf.Collections;
using System;

namespace TalriRel.Proxy.Setting
{
    public interface IFQA
    {
        void GetFAQInfo(int fqaType, Action<RepeatedField<FqaInfo>> updateView);
    }
}
