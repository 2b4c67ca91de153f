using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UnityEngineRestTests
{
    [Fact]
    public void AnimationCurveInterpolatesByTangentsAndClamps()
    {
        AnimationCurve ease = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
        Assert.Equal(0.15625f, ease.Evaluate(0.25f), 5);
        Assert.Equal(1f, ease.Evaluate(3f), 5);

        AnimationCurve line = AnimationCurve.Linear(0f, 0f, 2f, 4f);
        Assert.Equal(3f, line.Evaluate(1.5f), 4);
        Assert.Equal(0f, line.Evaluate(-1f), 5);
    }

    [Fact]
    public void CameraScreenPointsRoundTripThroughTheWorld()
    {
        Camera cam = new GameObject("cam").AddComponent<Camera>();
        cam.transform.position = new Vector3(1f, 2f, -10f);
        cam.transform.rotation = Quaternion.Euler(0f, 30f, 0f);

        Vector3 ahead = cam.transform.position + cam.transform.forward * 10f;
        Vector3 centre = cam.WorldToScreenPoint(ahead);
        Assert.Equal(Screen.width / 2f, centre.x, 3);
        Assert.Equal(Screen.height / 2f, centre.y, 3);
        Assert.Equal(10f, centre.z, 3);

        Vector3 world = new Vector3(3f, 4f, 5f);
        Vector3 back = cam.ScreenToWorldPoint(cam.WorldToScreenPoint(world));
        Assert.True(Vector3.Distance(world, back) < 1e-3f);
    }

    [Fact]
    public void ButtonClickReachesListenersOnlyWhenInteractable()
    {
        GameObject go = new GameObject("button");
        Button button = go.AddComponent<Button>();
        int clicks = 0;
        button.onClick.AddListener(() => clicks++);
        PointerEventData click = new PointerEventData(null);

        Assert.True(ExecuteEvents.Execute(go, click, ExecuteEvents.pointerClickHandler));
        Assert.Equal(1, clicks);

        button.interactable = false;
        ExecuteEvents.Execute(go, click, ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, clicks);
    }
}
