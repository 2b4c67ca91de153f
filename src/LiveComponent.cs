/*
 * Attaches one named tool object to a hand transform under a role or player model. It reuses a
 * pooled instance when one exists, otherwise loads and instantiates the asset, and returns the
 * tool to the pool on Clear.
 */
using UnityEngine;
 
 public class LiveComponent : MonoBehaviour
 {
     GameObject mGoLiveTool;
     Transform mLiveToolTrans;
     public IUnitObject UnitObject { get; set; }
 
     public void Init()
     {
         // Only models whose parent has a RoleObject or PlayerObject component get a hand;
         // Transform.Find by name searches direct children only, and otherwise mLiveToolTrans
         // stays null.
         if (!this.gameObject.transform.parent.GetComponent<RoleObject>() && !this.gameObject.transform.parent.GetComponent<PlayerObject>())
             return;
 
         mLiveToolTrans = this.transform.Find("Bip001 R Hand");
     }
 
     public void OnCreateLiveTool(string str)
     {
         // An empty name or StopGather removes the current tool.
         if (string.IsNullOrEmpty(str) || str == "StopGather")
         {
             Clear();
             return;
         }
         // While a tool is attached, a request for any other name is ignored until Clear.
         if (mGoLiveTool)
         {
             return;
         }
         string path = GameTools.StringBuilder(ResourcesDefine.mCharacterLiveToolPath, str);
         if (PoolManager.Instance.InPool(path))
         {
             mGoLiveTool = PoolManager.Instance.GetPool(path);
             mGoLiveTool.transform.SetParent(mLiveToolTrans);
             mGoLiveTool.transform.localPosition = Vector3.zero;
             // Both paths place the tool at the hand's origin, rotated 90 degrees about X.
             mGoLiveTool.transform.localRotation = Quaternion.Euler(90, 0f, 0f);
         }
         else
         {
             // The hand is passed as user data, so the callback parents the tool to the transform
             // current at request time.
             IResManager.Instance.LoadAsset(path, LoadLiveToolComplete, mLiveToolTrans);
         }
     }
 
     void LoadLiveToolComplete(UnityEngine.Object o, object obj)
     {
         // A failed load or a missing hand leaves no tool attached.
         if (o == null) { return; }
         Transform trans = obj as Transform;
         if (trans == null) { return; }
         mGoLiveTool = UnityEngine.Object.Instantiate(o) as GameObject;
         mGoLiveTool.transform.SetParent(trans);
         mGoLiveTool.transform.localPosition = Vector3.zero;
         mGoLiveTool.transform.localRotation = Quaternion.Euler(90, 0f, 0f);
     }
 
     public void Clear()
     {
         if (null != mGoLiveTool)
         {
             // The tool goes back to the pool instead of being destroyed, so a later request for
             // the same path can reuse it.
             PoolManager.Instance.AddPool(mGoLiveTool);
             mGoLiveTool = null;
         }
     }
 
     public void OnDestroy()
     {
         if (null != mLiveToolTrans)
         {
             mLiveToolTrans = null;
         }
     }
 }
