/*
 * Hides the listed children while the movie pause event carries true and shows them again when it
 * carries false, listening only while enabled.
 */
using UnityEngine;

public class HideObjectWhileCGPause : MonoBehaviour
{
	
	bool bHideStatus = false;

	public Transform[] children ;

	void OnEnable()
	{
		ClientEventManager.Instance.AddEventListener("MovieInCGPauseEvent", OnMoviePauseHandle);
	}
	
	void OnDisable()
	{
		ClientEventManager.Instance.RemoveEventListener("MovieInCGPauseEvent", OnMoviePauseHandle);	
		// Shows children hidden by a pause again so that disabling this component does not leave
		// them inactive.
		if(bHideStatus)
		{
			SetChildrenVisible(true);
			bHideStatus=false;
        }
    }

    void SetChildrenVisible(bool val)
    { 
			if (children.Length > 0)
			{
				for (int i = 0, icount = children.Length; i < icount; i++)
				{
					Transform t = children[i];
					if (t != null && t.gameObject != null)
						t.gameObject.SetActive(val);
				}
			}

    }

    void OnMoviePauseHandle(object obj)
    {
		// The payload must be a boxed bool, because the unboxing cast throws otherwise.
		bHideStatus = (bool)obj;

		if(bHideStatus)
		{
			SetChildrenVisible(false);

		}else{
			SetChildrenVisible(true);
		}
    }
}
