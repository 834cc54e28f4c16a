// creates a level between each set location
using UnityEngine;

[System.Serializable]
public class GenerateLevel : MonoBehaviour {
	
	public GameObject prefab;
	
	public int location1;
	
	public void Start () {
		
		// Example: a spawner at x 0 places the prefab at x 70, while a spawner at x 300 or beyond
		// places nothing.
		if (gameObject.transform.position.x >= 300) {
			
		}
		
		else {
			Instantiate(prefab, new Vector3(gameObject.transform.position.x + 70,0,0),Quaternion.identity);
		}
	}
	
	public void Update () {
		
	}
	
	public void Main () {
		
		location1 = 0;
		
	}
}
