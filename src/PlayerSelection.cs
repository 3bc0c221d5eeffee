/*
 * Shows only the character saved under "PlayerIndex" and points the camera at it.
 */
using UnityEngine;

public class PlayerSelection : MonoBehaviour {

    public GameObject[] PlayerOn;
    private ARPGcameraC cam;
    private Controller player;
    private int playerIndex;
    // Use this for initialization
    
	void Awake () {
        for (int i = 0; i < PlayerOn.Length; i++)
        {
            PlayerOn[i].SetActive(false);
            
            
        }
        // GetInt returns 0 for a missing key, so the first entry is the default; an index outside
        // the array throws.
        playerIndex = PlayerPrefs.GetInt("PlayerIndex");
        PlayerOn[playerIndex].SetActive(true);
        
    }

    /// <summary>
    /// Runs after every Awake, so the chosen character is already active and playerIndex is set.
    /// </summary>
    void Start()
    {
        
        cam = FindObjectOfType(typeof(ARPGcameraC)) as ARPGcameraC;
        cam.targetBody = PlayerOn[playerIndex].transform;
    }

    // Update is called once per frame
    void Update () {
		
	}
}
