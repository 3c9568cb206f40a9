/*
 * Generates numbered placeholder home-screen records, each pairing a banner's image names with a
 * recommendation card and a position index. GenData builds every field from the loop counter, so
 * the same length always gives the same data.
 */
using System.Collections.Generic;
using UnityEngine;

public struct BannerData
{
    public string _foreImage;
    public string _backImage;

    public BannerData(string foreImage, string backImage)
    {
        _foreImage = foreImage;
        _backImage = backImage;
    }
}

public struct RecommendData
{
    public string _foreImage;
    public string _backImage;
    public string _appName;
    public string _devoloper;

    public RecommendData(string foreImage, string backImage, string appName, string devoloper)
    {
        _foreImage = foreImage;
        _backImage = backImage;
        _appName = appName;
        _devoloper = devoloper;
    }
}

public class HomeTestData
{
    public BannerData _bannerData;
    public RecommendData _recommendData;
    public int _index;

    /// <summary>
    /// Private, so instances can only be created through GenData.
    /// </summary>
    private HomeTestData(BannerData bannerData, RecommendData recommendData, int index)
    {
        this._bannerData = bannerData;
        this._recommendData = recommendData;
        this._index = index;
    }

    /// <summary>
    /// Returns length entries indexed 0 to length-1; a zero or negative length gives an empty list.
    /// </summary>
    public static List<HomeTestData> GenData(int length)
    {
        var result = new List<HomeTestData>();

        for (var i = 0; i < length; ++i)
        {

            var bannerData = new BannerData("fore" + i, "back" + i);
            // For i = 3 this gives images "fore3" and "back3", app name "3" and developer "devo3".
            var recommendData = new RecommendData("fore" + i, "back" + i, i + "", "devo" + i);
            result.Add(new HomeTestData(bannerData, recommendData, i));
        }

        return result;
    }

    public static string recommend = "Hot Hot!";
}
