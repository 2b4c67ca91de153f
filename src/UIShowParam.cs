/*
 * Holds a view instance, its panel data, extra args and an async operator together.
 */
using UnityEngine;

public struct UIShowParam
{
	public IView viewInst;
	public PanelData data;
	public object args;
	public AsyncOperator ao;
}
