/*
 * Reports the app's version string, and a numeric code made from it by removing the dots.
 */
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Event;
using QFramework;
using System;
using UnityEngine;

namespace TalriRel.Proxy.Version
{
    public class CurrentVersion : Proxy, ICurrentVersion
    {
        public const string Name = "Version.CurrentVersion";

		public CurrentVersion()
			: base(CurrentVersion.Name)
		{
		}
        public string GetVersion()
        {
           return  UnityEngine.Application.version;
        }

        public int GetVersionCode()
        {
           // "1.0.0" gives 100. A part that is not a digit, such as "1.0b", makes int.Parse throw.
           return  int.Parse(UnityEngine.Application.version.Replace(".", string.Empty));
        }
    }
}
