/*
 * Serializable shapes for the saved record story list: a list of sets, each wrapping one story's
 * number, id, image, title and description.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class RecordStoryInfoModel
{
    /// <summary>
    /// ストーリー番号
    /// </summary>
    public int no;

    /// <summary>
    /// ストーリーID
    /// </summary>
    public string story_id;

    /// <summary>
    /// ストーリー絵
    /// </summary>
    public string image;

    // ストーリータイトル
    public string title;
    
    // ストーリー説明
    public string Description;
}


[Serializable]
public class RecordStorySetModel
{
    // ストーリー情報
    public RecordStoryInfoModel recordStoryInfo = new RecordStoryInfoModel();
}

[Serializable]
public class MyRecordStoryListModel
{
	/// <summary>
	/// The list starts empty, so a new model can be cleared or added to without a null check.
	/// </summary>
	[SerializeField]
	public List<RecordStorySetModel> recordStorySetList = new List<RecordStorySetModel> ();
}
