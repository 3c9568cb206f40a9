namespace TalriRel.DataDefine
{
    /// <summary>
    /// The screen a banner item is shown in.
    /// </summary>
    public enum Owner
    {
        AppDetail,
        DetailFullScreen,
        ScreenShot,
    }
}
