/*
 * Reads the current version code directly, and fetches a release's package version through a
 * callback.
 */
using System;

namespace TalriRel.Proxy.Version
{
    public interface ICurrentVersion
    {
        int GetVersionCode();
    }

    public interface IReleaseVerion
    {
        void GetReleaseVersion(int versionCode, Action<PackageVersion> updateView);
    }
}
