/// <summary>
/// A plain holder of values; the setters store references as given and check nothing, so null
/// arrays and any count or index are kept unchanged.
/// </summary>
internal sealed class ModuleConfig
{
    /// <summary>
    /// 項目リストを取得します。
    /// </summary>
    public ModuleConfigItem[] GetItems()
    {
        // The stored array itself is returned, so changes made by the caller are visible through
        // this object.
        return this.items;
    }

    /// <summary>
    /// 項目リストを設定します。
    /// </summary>
    public void SetItems(ModuleConfigItem[] value)
    {
        this.items = value;
    }

    /// <summary>
    /// エントリ配列を取得します。
    /// </summary>
    public ModuleConfigEntry[] GetEntries()
    {
        return this.entries;
    }

    /// <summary>
    /// エントリ配列を設定します。
    /// </summary>
    public void SetEntries(ModuleConfigEntry[] value)
    {
        this.entries = value;
    }

    /// <summary>
    /// 有効かどうかを表す値を取得します。
    /// </summary>
    public bool IsActive()
    {
        return this.active;
    }

    /// <summary>
    /// 有効かどうかを表す値を設定します。
    /// </summary>
    public void SetActive(bool value)
    {
        this.active = value;
    }

    /// <summary>
    /// タイトルを取得します。
    /// </summary>
    public string GetTitle()
    {
        return this.title;
    }

    /// <summary>
    /// タイトルを設定します。
    /// </summary>
    public void SetTitle(string value)
    {
        this.title = value;
    }

    /// <summary>
    /// 件数を取得します。
    /// </summary>
    public int GetCount()
    {
        return this.count;
    }

    /// <summary>
    /// 件数を設定します。
    /// </summary>
    public void SetCount(int value)
    {
        this.count = value;
    }

    /// <summary>
    /// インデックスを取得します。
    /// </summary>
    public int GetIndex()
    {
        return this.index;
    }

    /// <summary>
    /// インデックスを設定します。
    /// </summary>
    public void SetIndex(int value)
    {
        this.index = value;
    }

    #region フィールド
    /// <summary>
    /// 項目リスト
    /// </summary>
    private ModuleConfigItem[] items;

    /// <summary>
    /// エントリ配列
    /// </summary>
    private ModuleConfigEntry[] entries;

    /// <summary>
    /// 有効かどうかを表す値
    /// </summary>
    private bool active;

    /// <summary>
    /// タイトル
    /// </summary>
    private string title;

    /// <summary>
    /// 件数
    /// </summary>
    private int count;

    /// <summary>
    /// インデックス
    /// </summary>
    private int index;
    #endregion //フィールド
}
