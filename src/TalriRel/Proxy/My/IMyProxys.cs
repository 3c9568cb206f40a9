/*
 * Contracts that fetch two lists of app cards, each passed to a callback.
 */
using Google.Protobuf.Collections;
using System;

namespace TalriRel.Proxy.My
{
    public interface IMyGames
    {
        void GetMyGames(Action<RepeatedField<AppCard>> updateView);
    }

    public interface ILocalApps
    {
        void GetLoacalApps(Action<RepeatedField<AppCard>> updateView);
    }
}
