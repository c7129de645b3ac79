/*
 * Fills the scene once with randomly placed clones, then keeps three of their containers spinning.
 * Start first looks up every template object by name. It then clones the A, B and C junk templates
 * into nine containers, scatters twenty bombs over eight of those containers and three bomb
 * containers, and adds two clones of each of four power-up templates. Each clone spawns at a
 * random world point near the origin and is parented to the "Points" child of a named container.
 * Only after all clones exist are the twelve containers moved to random positions, so every
 * cluster shifts with its container. Update then rotates the three bomb containers by a fixed step
 * each frame, carrying their bombs with them.
 */
using System;
using UnityEngine;

[Serializable]
public class junkPro : MonoBehaviour
{
	/// <summary>
	/// Template for the bomb clones. Start replaces any Inspector value with a scene lookup for an
	/// object of the same name, so the field ends up null if no active object has that name.
	/// </summary>
	public GameObject BombEX;

	/// <summary>
	/// The four power-up templates are resolved the same way. Each is cloned twice in Start, and
	/// each clone keeps its template's name.
	/// </summary>
	public GameObject HighDefence;

	public GameObject HighPower;

	public GameObject HighScore;

	public GameObject HighSpeed;

	/// <summary>
	/// Nine A-tier templates, one per PointsEX container. The digit picks the container, so
	/// JunkEXA1 clones go only under PointsEX01 and JunkEXA9 clones only under PointsEX09. The B
	/// and C sets below follow the same numbering.
	/// </summary>
	public GameObject JunkEXA1;

	public GameObject JunkEXA2;

	public GameObject JunkEXA3;

	public GameObject JunkEXA4;

	public GameObject JunkEXA5;

	public GameObject JunkEXA6;

	public GameObject JunkEXA7;

	public GameObject JunkEXA8;

	public GameObject JunkEXA9;

	public GameObject JunkEXB1;

	public GameObject JunkEXB2;

	public GameObject JunkEXB3;

	public GameObject JunkEXB4;

	public GameObject JunkEXB5;

	public GameObject JunkEXB6;

	public GameObject JunkEXB7;

	public GameObject JunkEXB8;

	public GameObject JunkEXB9;

	public GameObject JunkEXC1;

	public GameObject JunkEXC2;

	public GameObject JunkEXC3;

	public GameObject JunkEXC4;

	public GameObject JunkEXC5;

	public GameObject JunkEXC6;

	public GameObject JunkEXC7;

	public GameObject JunkEXC8;

	public GameObject JunkEXC9;

	/// <summary>
	/// Half-width of the cube around the world origin where junk clones spawn. The bounds are ints,
	/// so UnityEngine.Random.Range excludes the upper one: with 60, each axis draws from -60 to 59.
	/// </summary>
	private int junkRange;

	/// <summary>
	/// Half-width of the spawn cube for bombs; with 80, each axis lands in -80..79.
	/// </summary>
	private int bombRange;

	/// <summary>
	/// Half-width for power-up clones. It has the same value as bombRange but is a separate field,
	/// so changing it leaves bomb placement untouched.
	/// </summary>
	private int pluginRange;

	/// <summary>
	/// Half-width for moving the twelve containers themselves. With 900, each container lands at
	/// -900..899 per axis, far more than the ±60 or ±80 spread of the items inside them.
	/// </summary>
	private int pointRange;

	/// <summary>
	/// Defaults are set here and not in the Inspector. These fields are private and not marked for
	/// serialization, so Unity keeps these constructor values.
	/// </summary>
	public junkPro(){
		junkRange = 60;
		bombRange = 80;
		pluginRange = 80;
		pointRange = 900;
	}

	/// <summary>
	/// Runs once, before the first Update. The order matters: all template lookups happen before
	/// any clone exists, the clones are parented next, and the containers are moved last. Every
	/// container lookup chains GameObject.Find and Transform.Find without checks, so a missing
	/// container or a missing "Points" child throws and stops the rest of the setup.
	/// </summary>
	public virtual void Start()
	{
		// GameObject.Find matches only active objects, so the templates must be active in the
		// scene at this point. These lookups must run before the loops because bomb and power-up
		// clones take their template's exact name; a lookup for "BombEX" after the bomb loop could
		// return a clone instead of the template.
		BombEX = GameObject.Find("BombEX");
		HighDefence = GameObject.Find("HighDefence");
		HighPower = GameObject.Find("HighPower");
		HighSpeed = GameObject.Find("HighSpeed");
		HighScore = GameObject.Find("HighScore");
		// Junk templates are found by their own names, but every junk clone is renamed to the
		// shared name "JunkEX", so these names stay unique to the templates.
		JunkEXA1 = GameObject.Find("JunkEXA1");
		JunkEXA2 = GameObject.Find("JunkEXA2");
		JunkEXA3 = GameObject.Find("JunkEXA3");
		JunkEXA4 = GameObject.Find("JunkEXA4");
		JunkEXA5 = GameObject.Find("JunkEXA5");
		JunkEXA6 = GameObject.Find("JunkEXA6");
		JunkEXA7 = GameObject.Find("JunkEXA7");
		JunkEXA8 = GameObject.Find("JunkEXA8");
		JunkEXA9 = GameObject.Find("JunkEXA9");
		JunkEXB1 = GameObject.Find("JunkEXB1");
		JunkEXB2 = GameObject.Find("JunkEXB2");
		JunkEXB3 = GameObject.Find("JunkEXB3");
		JunkEXB4 = GameObject.Find("JunkEXB4");
		JunkEXB5 = GameObject.Find("JunkEXB5");
		JunkEXB6 = GameObject.Find("JunkEXB6");
		JunkEXB7 = GameObject.Find("JunkEXB7");
		JunkEXB8 = GameObject.Find("JunkEXB8");
		JunkEXB9 = GameObject.Find("JunkEXB9");
		JunkEXC1 = GameObject.Find("JunkEXC1");
		JunkEXC2 = GameObject.Find("JunkEXC2");
		JunkEXC3 = GameObject.Find("JunkEXC3");
		JunkEXC4 = GameObject.Find("JunkEXC4");
		JunkEXC5 = GameObject.Find("JunkEXC5");
		JunkEXC6 = GameObject.Find("JunkEXC6");
		JunkEXC7 = GameObject.Find("JunkEXC7");
		JunkEXC8 = GameObject.Find("JunkEXC8");
		JunkEXC9 = GameObject.Find("JunkEXC9");
		//3:2とか5:1で「ガラクタ」を散らばらせて、「パワーアップ」アイテムを2つおく	
		//A
		for (int i = 0; i < 8; i++) {
			// Eight passes, each cloning all nine A templates once: 8 × 9 = 72 A clones, eight per
			// container. With B (five passes) and C (two passes), each container receives 8 + 5 +
			// 2 = 15 junk items. Each clone gets its own Random.rotation.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA1, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			// All junk clones share the single name "JunkEX", whatever their tier or container, in
			// place of the default name ending in "(Clone)".
			j.name = "JunkEX";
			// Setting transform.parent keeps the clone's world position, so its offset inside the
			// container is fixed at this moment. When the container moves at the end of Start, the
			// clone moves with it. The container is looked up again on every assignment.
			j.transform.parent = GameObject.Find("PointsEX01").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA2, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX02").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA3, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX03").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA4, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX04").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA5, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX05").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA6, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX06").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA7, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX07").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA8, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX08").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXA9, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX09").transform.Find("Points").transform;
		}
		//B
		for (int i = 0; i < 5; i++) {
			// Same pattern as the A loop with five passes: 5 × 9 = 45 B clones, five in each
			// container.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB1, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX01").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB2, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX02").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB3, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX03").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB4, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX04").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB5, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX05").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB6, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX06").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB7, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX07").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB8, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX08").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXB9, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX09").transform.Find("Points").transform;
		}
		//C
		for (int i = 0; i < 2; i++) {
			// Two passes: 2 × 9 = 18 C clones, two in each container.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC1, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX01").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC2, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX02").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC3, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX03").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC4, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX04").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC5, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX05").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC6, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX06").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC7, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX07").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC8, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX08").transform.Find("Points").transform;
			j = (GameObject)UnityEngine.Object.Instantiate(JunkEXC9, new Vector3(UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange), UnityEngine.Random.Range(-junkRange, junkRange)), UnityEngine.Random.rotation);
			j.name = "JunkEX";
			j.transform.parent = GameObject.Find("PointsEX09").transform.Find("Points").transform;
		}
		//4:1くらいで「爆弾」を散らばらせる
		for (int i = 0; i < 20; i++) {
			// Twenty bombs, each spawned within ±80 of the origin and named "BombEX", the same
			// name as the template.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(BombEX, new Vector3(UnityEngine.Random.Range(-bombRange, bombRange), UnityEngine.Random.Range(-bombRange, bombRange), UnityEngine.Random.Range(-bombRange, bombRange)), UnityEngine.Random.rotation);
			j.name = "BombEX";
			// The loop index picks the container. Indices 0 to 7 put one bomb each in PointsEX01
			// to PointsEX08, and PointsEX09 gets none; the other twelve go four apiece into the
			// three bomb containers. For example, i = 13 falls in the 12–15 group and lands in
			// BombPointsEX02. A loop count above 20 would leave the extra bombs unparented, since
			// no case matches them.
			switch (i)
			{
			case 0:
				j.transform.parent = GameObject.Find("PointsEX01").transform.Find("Points").transform;
				break;
			case 1:
				j.transform.parent = GameObject.Find("PointsEX02").transform.Find("Points").transform;
				break;
			case 2:
				j.transform.parent = GameObject.Find("PointsEX03").transform.Find("Points").transform;
				break;
			case 3:
				j.transform.parent = GameObject.Find("PointsEX04").transform.Find("Points").transform;
				break;
			case 4:
				j.transform.parent = GameObject.Find("PointsEX05").transform.Find("Points").transform;
				break;
			case 5:
				j.transform.parent = GameObject.Find("PointsEX06").transform.Find("Points").transform;
				break;
			case 6:
				j.transform.parent = GameObject.Find("PointsEX07").transform.Find("Points").transform;
				break;
			case 7:
				j.transform.parent = GameObject.Find("PointsEX08").transform.Find("Points").transform;
				break;
			// Cases 8 to 19 group the bombs in fours under BombPointsEX01, 02 and 03, the
			// containers that Update spins.
			case 8:
			case 9:
			case 10:
			case 11:
				j.transform.parent = GameObject.Find("BombPointsEX01").transform.Find("Points").transform;
				break;
			case 12:
			case 13:
			case 14:
			case 15:
				j.transform.parent = GameObject.Find("BombPointsEX02").transform.Find("Points").transform;
				break;
			case 16:
			case 17:
			case 18:
			case 19:
				j.transform.parent = GameObject.Find("BombPointsEX03").transform.Find("Points").transform;
				break;
			}
		}
		//「ポイントアップ」を「HighScore」「HighSpeed」「HighPower」「HighDefence」
		//HighScoreを2つ
		for (int i = 0; i < 2; i++) {
			// Power-ups spawn within ±80 of the origin, using pluginRange, a little wider than the
			// ±60 used for junk.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(HighScore, new Vector3(UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange)), UnityEngine.Random.rotation);
			j.name = "HighScore";
			// i = 0 goes to PointsEX01 and i = 1 to PointsEX02. The four power-up loops hand out
			// the separate pairs 01–02, 03–04, 05–06 and 07–08, so each of those eight containers
			// gets exactly one power-up and PointsEX09 gets none.
			switch (i)
			{
			case 0:
				j.transform.parent = GameObject.Find("PointsEX01").transform.Find("Points").transform;
				break;
			case 1:
				j.transform.parent = GameObject.Find("PointsEX02").transform.Find("Points").transform;
				break;
			}
		}
		//HighSpeedを2つ
		for (int i = 0; i < 2; i++) {
			// HighSpeed clones keep the template name and go to PointsEX03 and PointsEX04.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(HighSpeed, new Vector3(UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange)), UnityEngine.Random.rotation);
			j.name = "HighSpeed";
			switch (i)
			{
			case 0:
				j.transform.parent = GameObject.Find("PointsEX03").transform.Find("Points").transform;
				break;
			case 1:
				j.transform.parent = GameObject.Find("PointsEX04").transform.Find("Points").transform;
				break;
			}
		}
		//HighPowerを2つ
		for (int i = 0; i < 2; i++) {
			// HighPower clones go to PointsEX05 and PointsEX06.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(HighPower, new Vector3(UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange)), UnityEngine.Random.rotation);
			j.name = "HighPower";
			switch (i)
			{
			case 0:
				j.transform.parent = GameObject.Find("PointsEX05").transform.Find("Points").transform;
				break;
			case 1:
				j.transform.parent = GameObject.Find("PointsEX06").transform.Find("Points").transform;
				break;
			}
		}
		//HighDefenceを2つ
		for (int i = 0; i < 2; i++) {
			// HighDefence clones go to PointsEX07 and PointsEX08. A loop count above two would
			// leave the extra clones unparented.
			GameObject j = (GameObject)UnityEngine.Object.Instantiate(HighDefence, new Vector3(UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange), UnityEngine.Random.Range(-pluginRange, pluginRange)), UnityEngine.Random.rotation);
			j.name = "HighDefence";
			switch (i)
			{
			case 0:
				j.transform.parent = GameObject.Find("PointsEX07").transform.Find("Points").transform;
				break;
			case 1:
				j.transform.parent = GameObject.Find("PointsEX08").transform.Find("Points").transform;
				break;
			}
		}
		//「ポイントアイテム」の「Points」を散らばらせる
		GameObject.Find("PointsEX01").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		// Like PointsEX01 just above, each container's "Points" object moves to its own random
		// world point within -900..899 per axis. This must come after all the parenting, because
		// children keep their local offsets. An item spawned at (10, -5, 30) while its Points
		// object sat at the origin ends up at that object's new position plus (10, -5, 30).
		GameObject.Find("PointsEX02").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("PointsEX03").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("PointsEX04").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("PointsEX05").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("PointsEX06").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("PointsEX07").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("PointsEX08").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("PointsEX09").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		// The three bomb containers are scattered the same way. Their Points objects are the
		// pivots that Update rotates, so each bomb circles around its container's new position.
		GameObject.Find("BombPointsEX01").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("BombPointsEX02").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
		GameObject.Find("BombPointsEX03").transform.Find("Points").transform.position = new Vector3(UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange), UnityEngine.Random.Range(-pointRange, pointRange));
	}

	/// <summary>
	/// Runs every frame after Start. Only the three bomb containers are animated; this method
	/// leaves the nine PointsEX containers untouched.
	/// </summary>
	public virtual void Update()
	{
		// The check uses UnityEngine.Object's conversion to bool, which is false when Find returns
		// null. A removed or inactive container is therefore skipped instead of throwing. The
		// container is then looked up a second time for the rotation.
		if (GameObject.Find("BombPointsEX01")) 
		{
			// Rotate with three floats turns by 0.5 degrees about each local axis per call, so the
			// speed is per frame, not per second. At 60 frames per second that is 30 degrees per
			// second about each axis, and it changes with the frame rate.
			GameObject.Find("BombPointsEX01").transform.Find("Points").transform.Rotate(0.5f, 0.5f, 0.5f);
		}
		if (GameObject.Find("BombPointsEX02")) 
		{
			// Same per-frame step for the second bomb container. Its bombs turn around their
			// Points object, not around their own centres.
			GameObject.Find("BombPointsEX02").transform.Find("Points").transform.Rotate(0.5f, 0.5f, 0.5f);
		}
		if (GameObject.Find("BombPointsEX03")) 
		{
			// Third bomb container, turned by the same amount, so all three spin in step while
			// their containers exist.
			GameObject.Find("BombPointsEX03").transform.Find("Points").transform.Rotate(0.5f, 0.5f, 0.5f);
		}
	}
}
