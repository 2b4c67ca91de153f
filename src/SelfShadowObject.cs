/*
 * Drives a self-shadow camera that follows a role as seen from whichever of two reference cameras
 * is active. Each Update picks the current camera and handles a role swap. It then attaches one
 * hidden CameraProxy per camera it renders through, and places the shadow camera from the view
 * camera and a look-at point above the role. The proxy relays the camera's OnPreRender and
 * LateUpdate back here. That makes the base LateUpdate run from the camera object rather than from
 * this component's own empty override. Render-texture size is checked at Awake and again before
 * each proxied render.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp][Hotfix]
public class SelfShadowObject : ShadowOcclusion
{
    //角色根节点。如果角色换装，需要在切换后重新设置；如果不需要角色自阴影，那么角色根设为null；bind to role
    public GameObject role;
    //用于设置自阴影Camera的渲染参数（Camera，Camera2），如果不需要角色自阴影那么需要设置为null；bind to '_CameraContainer'
    public Camera cam;
    public Camera cam2;
    //角色根节点y轴+offset的点作为自阴影Camera的观察目标点，通过调节y值可以控制自阴影投影到地面的位置，view is set bt '_CameraContainer'
    public Vector3 lookAtOffset = new Vector3(0f, 0.8f, 0f);
    //horizontal tracking()
    //自阴影Camera的位置是根据上面设置的参考Camera的位置确定的，分解为：正对，水平偏移，垂直偏移。下面两个参数用来控制自阴影Camera对参考Camera的水平追踪程度。参数值在-0.5~0.5之间，0=正对
    [Range(-0.5f, 0.5f)] public float hTrack = 0.25f;
    //vertical tracking()
    //该参数用来控制自阴影Camera对参考Camera的垂直追踪程度。参数值在0.5~1.5之间。值越大，自阴影越往上走
    [Range(0.5f, 1.5f)] public float vTrack = 0.7f;
    //自阴影效果渲染图的分辨率，true=1024 false=2048
    public bool rt_true_1024_false_2048 = true;
    //是否显示自阴影Camera的可视范围
    public bool showDebugLines = false;

    //记录身上所有挂载的SelfShadowCameraProxy。当UI3DPreview.rawImg上有多个模型要显示时，就会出现这种情况
    List<CameraProxy> camProxyList = new List<CameraProxy>(2);

    /// <summary>
    /// The last role given material data by Update. It starts null, so the first Update with a role
    /// calls SetMaterialData(null, false, false) before switching.
    /// </summary>
    GameObject roleTmp;

    public SelfShadowObject()
    {
    }

    protected override void Awake()
    {
        isSelfShadowObject = true;
        base.Awake();
        SelfShadow = true;
        // UpdateRTSize runs after base.Awake, so the render texture matches the flag from the
        // start.
        UpdateRTSize();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        SetSelfShadowCameraVisibleInHierarchy(true);
        SetMaterialData(role, true, true);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        SetSelfShadowCameraVisibleInHierarchy(false);
        SetMaterialData(role, false, false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        DestroyCamProxy();
    }

    /// <summary>
    /// Left empty on purpose: the base LateUpdate runs through LateUpdataHandler instead, so it
    /// runs only while a proxy on a camera is calling it.
    /// </summary>
    protected override void LateUpdate()
    {
    }

    void DestroyCamProxy()
    {
        if (camProxyList != null)
        {
            foreach (var proxy in camProxyList)
            {
                if (proxy != null)
                {
                    UnityEngine.Object.Destroy(proxy);
                }
            }
            camProxyList.Clear();
            // Nulling the list makes every later Update return early, so no new proxy is added
            // after destruction.
            camProxyList = null;
        }
    }

    /// <summary>
    /// 获取当前准备渲染的camera(self.cam or self.cam2)
    /// </summary>
    Camera GetCurrentCamera()
    {
        // cam takes priority. cam2 is used only when cam is null or inactive, and null comes back
        // when neither is active.
        return ((cam != null) && cam.isActiveAndEnabled) ? cam : ((cam2 != null) && cam2.isActiveAndEnabled ? cam2 : null);
    }

    void Update()
    {
        Camera currCam = GetCurrentCamera();
        // Nothing is updated without an active role, an active camera and a live proxy list. This
        // includes the role-swap handling.
        if (role == null || currCam == null || !role.activeInHierarchy || !currCam.isActiveAndEnabled || camProxyList == null)
        {
            return;
        }
        // On a swap the old role gets (false, false) before the new role gets (true, true), so the
        // two roles are never both set at once.
        if (role != roleTmp)
        {
            SetMaterialData(roleTmp, false, false);
            roleTmp = role;
            SetMaterialData(role, true, true);
            SetFollowingTarget(role.transform);
        }
        SetSelfShadowCameraVisibleInHierarchy(true);
        var proxy = camProxyList.Find( p => p != null && p.gameObject == currCam.gameObject );
        // Only proxies in this list belong to this object; a proxy of another SelfShadowObject on
        // the same camera is skipped, so this object adds its own to get its own callbacks.
        if( proxy == null ){
            proxy = currCam.gameObject.AddComponent<CameraProxy>( );
            proxy.target = this;
            proxy.onPreRender = OnPreRenderHandler;
            proxy.lateUpdate = LateUpdataHandler;
            // Hidden flags keep the added proxy out of the hierarchy and inspector of the camera
            // object.
            proxy.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector;
            camProxyList.Add( proxy );
        }
        //自己拷贝的Unity.post-process(OnRenderImage)的draw call中包含pass0和pass1，两个pass都会有depth write，颜色混合产生的实时雾层会影响自阴影Camera的深度记录，所以需要在角色渲染时多设置一个Camera记录，在镜头Camera的后处理之前进行rendering
        var posLookat = role.transform.position + lookAtOffset;
        // The position comes from the view camera's position and right vector, with Vector3.zero
        // as the third argument. The rotation is then aimed at the same look-at point.
        selfShadowCameraTransform.position = CalcSelfShadowCameraPos(currCam.transform.position, currCam.transform.right, Vector3.zero, posLookat, hTrack, vTrack);
        selfShadowCameraTransform.LookAt(posLookat);
    }

    void UpdateRTSize()
    {
        // For example, with the flag true the size is 1024. If selfShadowRTSize is already 1024,
        // CreateCameraRT is skipped.
        var size = rt_true_1024_false_2048 ? 1024 : 2048;
        if (size != selfShadowRTSize)
        {
            selfShadowRTSize = size;
            CreateCameraRT();
        }
    }

    void SetSelfShadowCameraVisibleInHierarchy(bool visible)
    {
    }

    /// <summary>
    /// Runs for every camera that carries a proxy of this object. Checking the size here lets a
    /// flag change made at runtime take effect before the next render.
    /// </summary>
    void OnPreRenderHandler()
    {
        var currCam = GetCurrentCamera();
        if (currCam == null)
        {
            return;
        }
        if (isActiveAndEnabled && currCam.isActiveAndEnabled)
        {
            UpdateRTSize();
            OnPreRender();
        }
    }

    void LateUpdataHandler()
    {
        base.LateUpdate();
    }

    //仅用于lua反射调用，主要原因是LuaFramework框架在加载lua脚本的时候流程如下：
    //1. 加载脚本2.生成所有类实例3.绑定3dUI模型4.调用RotateCmp中定义的OnUpdate。步骤3中有绑定操作，而基类SelfShadowObject中定义的Awake、OnEnable、OnDisable、OnDestroy这些操作需要在步骤3或者步骤4之后才被调用。如果3dUI采用现在设计的机制，那么导致在SelfShadowObject中的Awake未被调用就执行了Update，导致NullReferenceException错误，所以这里采用将基类所有操作前置来解决。但是因为Lua中的SelfShadowObject被设计用来描述基类功能，所以需要导出阻止Awake、OnEnable、OnDisable、OnDestroy被调用，基类的操作以“函数调用”(即在SelfShadowObject的子类中调用)的方式被执行
    public void ra() { base.Awake(); }
    public void rc() { base.OnEnable(); }
    public void rd() { base.OnDisable(); }
    public void re() { base.OnDestroy(); }
    /// <summary>
    /// Like the proxy path, rf calls the base LateUpdate directly and bypasses this class's empty
    /// override.
    /// </summary>
    public void rf() { base.LateUpdate(); }

    //////////////////////////////////////////
    ////////////////////////
    //用于捕捉OnPreRender事件
    public class CameraProxy : MonoBehaviour
    {
        public SelfShadowObject target;
        //onPreRender避免访问(target.onPerRenderHandler)，target为null时仍访问会导致报错
        public System.Action onPreRender = null;
        public System.Action lateUpdate = null;

        public CameraProxy()
        {
        }

        void OnPreRender()
        {
            // Unity's overloaded null check makes the proxy do nothing once its owner is
            // destroyed, even though the delegates are still set.
            if (target != null)
            {
                if (onPreRender != null)
                {
                    onPreRender();
                }
            }
        }

        void LateUpdate()
        {
            if (target != null)
            {
                if (lateUpdate != null)
                {
                    lateUpdate();
                }
            }
        }
    }
}
