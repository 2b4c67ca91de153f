/*
 * Component that stores one Mesh reference, serialized with its object.
 */
using UnityEngine;
public class SourceMeshCache : MonoBehaviour {
	public Mesh sourceMesh;
}
