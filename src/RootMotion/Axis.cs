using UnityEngine;

namespace RootMotion
{
	// Enum defining 3 axes
	[System.Serializable]
	public enum Axis { X, Y, Z }
}
