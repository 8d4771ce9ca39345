/*
 * Loads the player's record stories, then has the record view build itself.
 */
using UnityEngine;

public class RecordCommand
{
    public void Excute()
    {
        RecordContext.Instance.recordService.InitRecordData(RecordContext.Instance.recordView.InitRecord);
    }
}
