/*
 * Holds only a public int score, which the player's show command prints.
 */
using UnityEngine;

[System.Serializable]
public class holdControl : MonoBehaviour {

	public int score;
}
