/*
 * Base component whose SetUserData accepts any object and ignores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIEffUserDataBase : MonoBehaviour
{

    public virtual void SetUserData(object userData)
    {
    }
}
