using UnityEngine;

/// <summary>
/// Callback signatures for making a node from its bounds, swapping a leaf in or out, reporting the
/// leaf left and the leaf entered, and visiting each leaf.
/// </summary>
public delegate UQtNode UQtCreateNode(Rect bnd);
	public delegate void UQtCellSwapIn(UQtLeaf leaf);
	public delegate void UQtCellSwapOut(UQtLeaf leaf);
	public delegate void UQtCellChanged(UQtLeaf left, UQtLeaf entered);
	public delegate void UQtForeachLeaf(UQtLeaf leaf);
