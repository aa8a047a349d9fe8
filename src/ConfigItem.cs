/// <summary>
/// Frame factory that also carries a settable label; Create ignores the label and always returns
/// Frame.gen_1997.
/// </summary>
internal sealed class ConfigItem : FrameFactory
{
    private string label;

    #region ラベル
    // ラベルを取得
    public string GetLabel()
    {
        return this.label;
    }

    // ラベルを設定
    public void SetLabel(string value)
    {
        this.label = value;
    }
    #endregion ラベル

    public override Frame Create()
    {
        return Frame.gen_1997;
    }
}
