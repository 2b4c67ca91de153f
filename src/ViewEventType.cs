/// <summary>
/// 与Proxy绑定的按钮点击事件
/// </summary>
public enum ViewEventType
{
    /** 无相关操作，主工程可以直接设置数据 */
    CREATE = 0,
    /** 删除data，主工程删除监听 根据它设置界面 */
    DELETE = 1,
    /** 增加元素 参数（index，data，ignoreAnim=default:false) */
    ADD = 2,
    /** 删除元素 参数（index，ignoreAnim=default:false) */
    REMOVE = 3,
    /** 删除元素前播放动画，参数（list或array，IndexChange，completeCallBack) */
    REMOVE_BEFORE = 4,
    /** 相关元素属性已改变 */
    PROPERTY = 5,
    /** 全部更改(UIObject都用这个就行了) */
    CHANGE = 6,
    /** 即将改变数量（array，list的count) 该方法用于播放动画（主工程主要用于播放动画) */
    CHANGE_COUNT_BEFORE = 7,
    /** 已改变数量（array，list的count) 该方法用于播放动画（主工程主要用于播放动画) */
    CHANGE_COUNT_AFTER = 8,
}
