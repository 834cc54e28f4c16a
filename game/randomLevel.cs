/*
 * Spawns one randomly chosen level module 50 units right of this object and at height 25 when it
 * starts. A roll from 1 to 51 first picks the matching Module field. Tiers gated on the saved
 * "LevelCounterNum" then replace low rolls with later-stage modules: rolls 1–6 after the counter
 * passes 1, 7–12 after 3, 13–16 after 4, 17–20 after 5 and 21–22 after 6. Rolls 23–51 always keep
 * their Module field. The tier ranges do not overlap, so at most one tier rewrites a given roll.
 */
using UnityEngine;

[System.Serializable]
public class randomLevel : MonoBehaviour {
	
	/// <summary>
	/// Base pool with one field per possible roll; any of the 51 can be picked, so an unassigned
	/// slot hands Instantiate a null module whenever it is rolled.
	/// </summary>
	public GameObject Module1;
	public GameObject Module2;
	public GameObject Module3;
	public GameObject Module4;
	public GameObject Module5;
	public GameObject Module6;
	public GameObject Module7;
	public GameObject Module8;
	public GameObject Module9;
	public GameObject Module10;
	public GameObject Module11;
	public GameObject Module12;
	public GameObject Module13;
	public GameObject Module14;
	public GameObject Module15;
	public GameObject Module16;
	public GameObject Module17;
	public GameObject Module18;
	public GameObject Module19;
	public GameObject Module20;
	public GameObject Module21;
	public GameObject Module22;
	public GameObject Module23;
	public GameObject Module24;
	public GameObject Module25;
	public GameObject Module26;
	public GameObject Module27;
	public GameObject Module28;
	public GameObject Module29;
	public GameObject Module30;
	public GameObject Module31;
	public GameObject Module32;
	public GameObject Module33;
	public GameObject Module34;
	public GameObject Module35;
	public GameObject Module36;
	public GameObject Module37;
	public GameObject Module38;
	public GameObject Module39;
	public GameObject Module40;
	public GameObject Module41;
	public GameObject Module42;
	public GameObject Module43;
	public GameObject Module44;
	public GameObject Module45;
	public GameObject Module46;
	public GameObject Module47;
	public GameObject Module48;
	public GameObject Module49;
	public GameObject Module50;
	public GameObject Module51;
	
	//Short Distance Areas
	
	public GameObject Module2Level1;
	/// <summary>
	/// Together with Module2Level1 above, these replace rolls 1–6 in order once "LevelCounterNum"
	/// exceeds 1.
	/// </summary>
	public GameObject Module2Level2;
	public GameObject Module2Level3;
	public GameObject Module2Level4;
	public GameObject Module2Level5;
	public GameObject Module2Level6;
	
	//Medium Distance Areas
	
	public GameObject Module3Level1;
	/// <summary>
	/// With Module3Level1 these replace rolls 7–12 once the counter exceeds 3.
	/// </summary>
	public GameObject Module3Level2;
	public GameObject Module3Level3;
	public GameObject Module3Level4;
	public GameObject Module3Level5;
	public GameObject Module3Level6;
	
	/// <summary>
	/// Replace rolls 13–16 once the counter exceeds 4.
	/// </summary>
	public GameObject Module4Level1;
	public GameObject Module4Level2;
	public GameObject Module4Level3;
	public GameObject Module4Level4;
	
	//Long Distance Areas
	
	public GameObject Module5Level1;
	/// <summary>
	/// With Module5Level1 these replace rolls 17–20 once the counter exceeds 5.
	/// </summary>
	public GameObject Module5Level2;
	public GameObject Module5Level3;
	public GameObject Module5Level4;
	
	/// <summary>
	/// Replace rolls 21–22 once the counter exceeds 6.
	/// </summary>
	public GameObject Module6Level1;
	public GameObject Module6Level2;
	
	//Random stuff
	
	public int number = 1;
	
	/// <summary>
	/// Public, but Start overwrites it on every run, so any value set in the inspector is discarded
	/// before use.
	/// </summary>
	public GameObject randomModule;
	
	public void Start () {
		
		// The integer overload excludes the upper bound, so number ranges 1–51 with equal chance
		// each; the initial value 1 never matters.
		number = Random.Range (1,52);
		
		//The full pull list, when the level is on -like the first level - it pulls the level from this list.
		
		if (number == 1) {
			// Every roll from 1 to 51 has exactly one branch here, so randomModule is always set
			// before the tier checks.
			randomModule = Module1;
		}
		
		if (number == 2) {
			randomModule = Module2;
		}
		
		if (number == 3) {
			randomModule = Module3;
		}
		if (number == 4) {
			randomModule = Module4;
		}
		if (number == 5) {
			randomModule = Module5;
		}
		if (number == 6) {
			randomModule = Module6;
		}
		
		if (number == 7) {
			randomModule = Module7;
		}
		if (number == 8) {
			randomModule = Module8;
		}
		
		if (number == 9) {
			randomModule = Module9;
		}
		if (number == 10) {
			randomModule = Module10;
		}
		
		if (number == 11) {
			randomModule = Module11;
		}
		if (number == 12) {
			randomModule = Module12;
		}
		if (number == 13) {
			randomModule = Module13;
		}
		if (number == 14) {
			randomModule = Module14;
		}
		if (number == 15) {
			randomModule = Module15;
		}
		if (number == 16) {
			randomModule = Module16;
		}
		if (number == 17) {
			randomModule = Module17;
		}
		if (number == 18) {
			randomModule = Module18;
		}
		if (number == 19) {
			randomModule = Module19;
		}
		if (number == 20) {
			randomModule = Module20;
		}
		if (number == 21) {
			randomModule = Module21;
		}
		if (number == 22) {
			randomModule = Module22;
		}
		if (number == 23) {
			randomModule = Module23;
		}
		if (number == 24) {
			randomModule = Module24;
		}
		if (number == 25) {
			randomModule = Module25;
		}
		if (number == 26) {
			randomModule = Module26;
		}
		if (number == 27) {
			randomModule = Module27;
		}
		if (number == 28) {
			randomModule = Module28;
		}
		if (number == 29) {
			randomModule = Module29;
		}
		if (number == 30) {
			randomModule = Module30;
		}
		if (number == 31) {
			randomModule = Module31;
		}
		if (number == 32) {
			randomModule = Module32;
		}
		if (number == 33) {
			randomModule = Module33;
		}
		if (number == 34) {
			randomModule = Module34;
		}
		if (number == 35) {
			randomModule = Module35;
		}
		if (number == 36) {
			randomModule = Module36;
		}
		if (number == 37) {
			randomModule = Module37;
		}
		if (number == 38) {
			randomModule = Module38;
		}
		if (number == 39) {
			randomModule = Module39;
		}
		if (number == 40) {
			randomModule = Module40;
		}
		if (number == 41) {
			randomModule = Module41;
		}
		if (number == 42) {
			randomModule = Module42;
		}
		if (number == 43) {
			randomModule = Module43;
		}
		if (number == 44) {
			randomModule = Module44;
		}
		if (number == 45) {
			randomModule = Module45;
		}
		if (number == 46) {
			randomModule = Module46;
		}
		if (number == 47) {
			randomModule = Module47;
		}
		if (number == 48) {
			randomModule = Module48;
		}
		if (number == 49) {
			randomModule = Module49;
		}
		if (number == 50) {
			randomModule = Module50;
			
		}
		if (number == 51) {
			randomModule = Module51;
			
			
		}
		
		//short level distance
		
		if (PlayerPrefs.GetInt("LevelCounterNum") > 1) {
			// GetInt returns 0 for a missing key, so on a fresh save no tier applies. Example:
			// counter 2, roll 4 gives Module2Level4, while roll 9 keeps Module9.
			if (number == 1) {
				randomModule = Module2Level1;
			}
			
			if (number == 2) {
				randomModule = Module2Level2;
			}
			
			if (number == 3) {
				randomModule = Module2Level3;
			}
			if (number == 4) {
				randomModule = Module2Level4;
			}
			if (number == 5) {
				randomModule = Module2Level5;
			}
			if (number == 6) {
				randomModule = Module2Level6;
			}
		}
		
		// Example: a counter of 4 passes this check, so roll 9 becomes Module3Level3, but fails
		// the next one, so roll 14 stays Module14.
		if (PlayerPrefs.GetInt("LevelCounterNum") > 3) {
			
			//medium level distance
			
			if (number == 7) {
				randomModule = Module3Level1;
			}
			
			if (number == 8) {
				randomModule = Module3Level2;
			}
			
			if (number == 9) {
				randomModule = Module3Level3;
			}
			if (number == 10) {
				randomModule = Module3Level4;
			}
			if (number == 11) {
				randomModule = Module3Level5;
			}
			if (number == 12) {
				randomModule = Module3Level6;
			}
		}
		
		// Needs a counter of 5 or more; the tiers are cumulative, so a counter of 7 enables all
		// five replacement ranges.
		if (PlayerPrefs.GetInt("LevelCounterNum") > 4) {
			
			if (number == 13) {
				randomModule = Module4Level1;
			}
			
			if (number == 14) {
				randomModule = Module4Level2;
			}
			
			if (number == 15) {
				randomModule = Module4Level3;
			}
			
			if (number == 16) {
				randomModule = Module4Level4;
			}
		}
		
		if (PlayerPrefs.GetInt("LevelCounterNum") > 5) {
			
			//long level distance
			
			if (number == 17) {
				randomModule = Module5Level1;
			}
			
			if (number == 18) {
				randomModule = Module5Level2;
			}
			
			if (number == 19) {
				randomModule = Module5Level3;
			}
			if (number == 20) {
				randomModule = Module5Level4;
			}
		}
		
		// Highest tier: only rolls 21 and 22 change here, leaving 23–51 on the base pool at every
		// counter value.
		if (PlayerPrefs.GetInt("LevelCounterNum") > 6) {
			if (number == 21) {
				randomModule = Module6Level1;
			}
			
			if (number == 22) {
				randomModule = Module6Level2;
			}
		}
		
		// Only x comes from this object; height 25 and z 0 are fixed regardless of its own
		// position, and no reference to the spawned copy is kept.
		Instantiate(randomModule, new Vector3(gameObject.transform.position.x + 50,25,0), Quaternion.identity);
		
		
	}
	
	public void Update () {
		
	}
	
	public void Main () {
		
	}
}
