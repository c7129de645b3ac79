/*
 * Serializable component holding two public integer flags that tests set directly.
 */
using UnityEngine;

[System.Serializable]
public class pluginControl : MonoBehaviour {

	public int defenceFlag;
	public int scoreFlag;
}
