using UnityEngine;

/// <summary>
/// Empty component, since all three methods have no body.
/// </summary>
[System.Serializable]
public class GenerateBox : MonoBehaviour {
	
		// Use this for initialization
		public void Start () {
	
		}
	
		// Update is called once per frame
		public void Update () {
	
		}
	
		public void Main () {
	
		}
}
