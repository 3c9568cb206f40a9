/*
 * On start, generates six sample home records and logs each one's banner and recommend-card fields
 * on one line.
 */
using UnityEngine;
using TalriRel.Proxy;
using TalriRel.Proxy.Home;
public class TestDaDa : MonoBehaviour
{
    void Start()
    {
        var results = HomeTestData.GenData(6);

        for (var i = 0; i < results.Count; ++i)
        {
            // The first line reads fore: fore0, back back0, then appName :0 and devoloper :devo0.
            Debug.LogFormat(
                "BannerInfo=>fore: {0},back {1},Recommend Card => fore:{2},back：{3}，appName :{4},devoloper :{5}",
                results[i]._bannerData._foreImage,
                results[i]._bannerData._backImage,
                results[i]._recommendData._foreImage,
                results[i]._recommendData._backImage,
                results[i]._recommendData._appName,
                results[i]._recommendData._devoloper
            );
        }
    }
}
