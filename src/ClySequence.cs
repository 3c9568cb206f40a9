/*
 * Exposes sequence and repeat action chains hosted on one shared singleton behaviour, reachable
 * statically.
 */
using QFramework;
using UnityEngine;


public class ClySequence : QMonoSingleton<ClySequence>
{
    public static IActionChain OverallSequence()
    {
        return Instance.Sequence();
    }
    public static IActionChain OverallRepeat()
    {
        return Instance.Repeat();
    }
}
