/*
 * Defines a component whose Start callback runs no code.
 */
using UnityEngine;

public class DrawCollider : MonoBehaviour {
	void Start () {
	
	}
}
