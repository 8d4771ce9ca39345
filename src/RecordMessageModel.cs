/*
 * Serializable record entry holding a factory id, a level, a title and text, plus a field-by-field
 * copy.
 */
using UnityEngine;
using System;

[Serializable]
public class RecordMessageModel
{
    /// <summary>
    /// ファクトリーID
    /// </summary>
    public int factoryId;

    /// <summary>
    /// 入手レベル
    /// </summary>
    public int factoryLevel = 1;


    /// <summary>
    /// タイトル
    /// </summary>
    public string recordTitle;

    /// <summary>
    /// 内容
    /// </summary>
    public string recordContents;

    /// <summary>
    /// モデルのコピー
    /// 0.1.71追加
    /// </summary>
    /// <param name="_recordMessageModel"></param>
    public RecordMessageModel Copy(RecordMessageModel _recordMessageModel)
    {
        // Copy reads only its argument, not this instance, and returns a new object, so a null
        // argument throws. The strings are shared, which is harmless because strings are
        // immutable.
        RecordMessageModel recordMessageCopy = new RecordMessageModel ();

        recordMessageCopy.factoryId = _recordMessageModel.factoryId;
        recordMessageCopy.factoryLevel = _recordMessageModel.factoryLevel;
        recordMessageCopy.recordTitle = _recordMessageModel.recordTitle;
        recordMessageCopy.recordContents = _recordMessageModel.recordContents;

        return recordMessageCopy;
    }
}
