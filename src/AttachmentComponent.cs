/*
 * Keeps a unit's attachments in step with the "attach_rec" record table. When a row is added, its
 * uid (column 0) and attach id (column 1) are read from the unit's data object to create an
 * attachment, which is kept in a list. Later calls reach attachments by matching their attach type
 * and can play an action or show or hide them. UnitObject must be set before rows arrive, because
 * every row handler reads through it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SysUtils;

public class AttachmentComponent : MonoBehaviour, IRecord
{
    private List<IAttachment> mAttachments = new List<IAttachment>();

    public IUnitObject UnitObject { get; set; }

    public void Init()
    {
        // Recreates the list; this is needed after Clear, which sets the field to null and leaves
        // the loop methods with no list to walk.
        mAttachments = new List<IAttachment>();
    }

    private void CreateAttach(int nRow)
    {
        long uid = UnitObject.DataObject.QueryRecordInt64("attach_rec", nRow, 0);
        long attachId = UnitObject.DataObject.QueryRecordInt64("attach_rec", nRow, 1);
        IAttachment attachment = IAttachment.CreateAttachment(attachId, uid, this.UnitObject);
        AddAttach(attachment);
    }

    /// <summary>
    /// Every attachment whose AttachType matches plays the action, so several of one type all
    /// respond; if none match, the call does nothing.
    /// </summary>
    public void PlayAttachmentAction(int attachType, string actionName)
    {
        for (int index = 0; index < mAttachments.Count; index++)
        {
            if (attachType == mAttachments[index].AttachType)
            {
                mAttachments[index].PlayAction(actionName);
            }
        }
    }

    public void SetAttachmentActive(int attachType, bool active)
    {
        for (int index = 0; index < mAttachments.Count; index++)
        {
            if (attachType == mAttachments[index].AttachType)
            {
                mAttachments[index].SetActive(active);
            }
        }
    }

    public void SetAllAttachmentActive(bool active)
    {
        for (int index = 0; index < mAttachments.Count; index++)
        {
            mAttachments[index].SetActive(active);
        }
    }

    private void AddAttach(IAttachment attach)
    {
        mAttachments.Add(attach);
    }

    /// <summary>
    /// Only the first attachment with a matching UID is removed and destroyed. An empty list
    /// returns silently, while a non-empty list with no match logs an error.
    /// </summary>
    private void RemoveAttach(long uid)
    {
        if (mAttachments.Count <= 0)
        {
            return;
        }

        IAttachment resultAttach = null;
        int indexTemp = -1;
        for (int i = 0; i < mAttachments.Count; i++)
        {
            if (mAttachments[i].UID == uid)
            {
                indexTemp = i;
                break;
            }
        }

        if (indexTemp != -1)
        {
            resultAttach = mAttachments[indexTemp];
            mAttachments.RemoveAt(indexTemp);
            if (resultAttach != null)
            {
                resultAttach.OnDestroy();
                resultAttach = null;
            }
            else
            {
                LogManager.Instance.LogError("RemoveAttach error:", uid);
            }
        }
        else
        {
            LogManager.Instance.LogError("RemoveAttach inddex error:", uid);
        }
    }

    public void OnUpdate()
    {
    }

    /// <summary>
    /// Each attachment gets OnDestroy before the list is emptied and dropped, so a later Clear with
    /// a null list only resets UnitObject.
    /// </summary>
    public void Clear()
    {
        if (mAttachments != null)
        {
            for (int i = 0; i < mAttachments.Count; i++)
            {
                mAttachments[i].OnDestroy();
            }
            mAttachments.Clear();
            mAttachments = null;
        }
        this.UnitObject = null;
    }

    public void on_record_table(int nRecordCount)
    {
    }

    /// <summary>
    /// Only "attach_rec" rows create attachments; rows from other records are ignored.
    /// </summary>
    public void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        if (strRecordName == "attach_rec")
        {
            CreateAttach(nRow);
        }
    }

    public void on_record_remove_row(string strRecordName, int nRow)
    {
        if (strRecordName == "attach_rec")
        {
        }
    }

    public void on_record_remove_row_before(string strRecordName, int nRow)
    {
        if (strRecordName == "attach_rec")
        {
            // Column 1 holds the attach id, the same column CreateAttach reads for the id.
            long attachId = UnitObject.DataObject.QueryRecordInt64("attach_rec", nRow, 1);
            LogManager.Instance.LogError("on_record_remove_row_before:", attachId);
        }
    }

    public void on_record_grid(string strRecordName, int nCount)
    {
    }

    public void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
    }

    public void on_record_clear(string strRecordName)
    {
    }
}
