/*
 * Keyboard test harness: initializes the resource manager at start, then Space and S open two home
 * page panels and A closes the main home panel.
 */
using UnityEngine;
using QFramework;


public class TestRe : MonoBehaviour
{


    void Start()
    {
        ResMgr.Init();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            FUIMgr.OpenPanel<HomePage_Main_Home>(0, null);
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            FUIMgr.OpenPanel<HomePage_Top_info>(0, null);
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            FUIMgr.ClosePanle<HomePage_Main_Home>();
        }
    }
}
