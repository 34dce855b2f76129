/// <summary>
/// 単語リストテーブル
/// </summary>
public class WordsMasterTable : MasterTableBase<WordsMaster>
{
    #region フィールド

    /// <summary>
    /// Resource path without a file extension, passed to Resources.Load.
    /// </summary>
    private static readonly string FilePath = "words";

    #endregion

    #region メソッド

    /// <summary>
    /// The file's header has to name Lao, English and Japanese, the properties of WordsMaster
    /// below.
    /// </summary>
    public void Load()
    {
        this.Load(FilePath);
    }
    #endregion

}

/// <summary>
/// 単語リストデータ
/// </summary>
public class WordsMaster : MasterBase
{
    public string Lao
    {
        get;
        private set;
    }

    public string English
    {
        get;
        private set;
    }

    public string Japanese
    {
        get;
        private set;
    }
}
