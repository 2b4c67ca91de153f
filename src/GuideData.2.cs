/*
 * Looks up guide step records in a static table keyed by guide id. Init adds nothing to it.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideData
{
    public static Dictionary<int, GuideItemData> mGuideDic = new Dictionary<int, GuideItemData>();

    public void Init()
    {
    }

    public static GuideItemData GetGuideItemDataByGuideId(int id)
    {
        GuideItemData item = null;
        mGuideDic.TryGetValue(id, out item);
        return item;
    }

    public static GuideItemData GetGuideItemDataBySkillId(long skillId)
    {
        GuideItemData item = null;
        var iter = mGuideDic.GetEnumerator();
        while (iter.MoveNext())
        {
            var v = iter.Current.Value;
            // There is no break, so when several entries share a skillId the last one enumerated
            // is returned.
            if (v.skillId == skillId)
            {
                item = v;
            }
        }

        return item;
    }
}
