/*
 * Whenever the sibling Text's vertices are marked dirty, every ordinary space is swapped for
 * U+00A0, so the layout does not wrap at those spaces.
 */
using UnityEngine;
using UnityEngine.UI;
// 防止中英文混排的文本断行
[ RequireComponent( typeof( Text ) ) ]
public class NonBreakingSpaceTextComponent : MonoBehaviour
{
    public static readonly string no_breaking_space = "\u00A0";
    protected Text mytext;
    public NonBreakingSpaceTextComponent()
    {    
    }

    void Start()
    {        
        mytext = GetComponent<Text>();
        mytext.RegisterDirtyVerticesCallback(this.SetMyText);
    }

    public void SetMyText()
    {
        // This check ends the repeat that setting text would otherwise start.
        if (mytext.text.Contains(" "))
        {
            mytext.text = mytext.text.Replace(" ", no_breaking_space);
        }
    }
}
