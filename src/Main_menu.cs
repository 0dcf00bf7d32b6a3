/*
 * An empty component: Start and Update do nothing.
 */
using UnityEngine;

public class Main_menu : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
