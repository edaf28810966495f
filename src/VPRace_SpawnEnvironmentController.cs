using UnityEngine;

/// <summary>
/// This class is used to create the environment.
/// </summary>
public class VPRace_SpawnEnvironmentController : MonoBehaviour 
{
	[Header("Public Tree")]
	public GameObject terrain;
	public GameObject tree;
	public GameObject fenceLeft;
	public GameObject fenceRight;
	public GameObject endLine;
	public GameObject player;

	[Tooltip("Normal Variable")]
	private float distanceSpawnEndLine;
	private float spawnEndLinePos;

	private float distanceSpawnTerrain;
	private float spawnTerrainPos;

	private float distanceSpawnTree;
	private float spawnTreePos;

	private float distanceSpawnFenceLeft;	
	private float spawnFenceLeftPos;
	
	private float distanceSpawnFenceRight;
	private float spawnFenceRightPos;

	/// <summary>
	/// Used to define position
	/// </summary>
	void Start()
	{
		distanceSpawnTerrain = 50f;
		spawnTerrainPos = 100f;

		distanceSpawnTree = 20f;
		spawnTreePos = 53f;

		distanceSpawnFenceLeft = 20f;
		spawnFenceLeftPos = 39.1f;

		distanceSpawnFenceRight = 20f;
		spawnFenceRightPos = 34.35f;

		// The finish line is spawned once the player is within 50 units of where it goes.
		distanceSpawnEndLine = StaticPetStatus_Race.distanceSpawnEndLine - 50f;
		spawnEndLinePos = StaticPetStatus_Race.distanceSpawnEndLine;
	}

	/// <summary>
	/// This function is called every frame
	/// </summary>
	void Update() 
	{
		CheckSpawnTerrain ();
		CheckSpawnTree ();
		CheckSpawnFenceLeft ();
		CheckSpawnFenceRight ();
		CheckSpawnEndLine ();
	}

	/// <summary>
	/// Used to make the terrain grow forever.
	/// </summary>
	private void CheckSpawnTerrain()
	{
		// Each piece is spawned ahead of the player once the player passes a trigger point, and
		// the trigger and spawn point move on by the same step each time. At most one piece is
		// spawned per frame, so a fast player can fall behind the spawn points.
		if (player.transform.position.z >= distanceSpawnTerrain) 
		{
			Instantiate (terrain, new Vector3 (terrain.transform.position.x, terrain.transform.position.y, spawnTerrainPos), terrain.transform.rotation);
			// Terrain pieces are 100 units long and sit 50 units ahead of the trigger point.
			distanceSpawnTerrain += 100f;
			spawnTerrainPos += 100f;
		}
	}

	/// <summary>
	/// Used to make the fence left grow forever.
	/// </summary>
	private void CheckSpawnFenceLeft()
	{
		if (player.transform.position.z >= distanceSpawnFenceLeft) 
		{
			Instantiate (fenceLeft, new Vector3 (fenceLeft.transform.position.x, fenceLeft.transform.position.y, spawnFenceLeftPos), fenceLeft.transform.rotation);
			distanceSpawnFenceLeft += 8.4f;
			spawnFenceLeftPos += 8.4f;
		}
	}

	/// <summary>
	/// Used to make the fence right grow forever.
	/// </summary>
	private void CheckSpawnFenceRight()
	{
		if (player.transform.position.z >= distanceSpawnFenceRight) 
		{
			Instantiate (fenceRight, new Vector3 (fenceRight.transform.position.x, fenceRight.transform.position.y, spawnFenceRightPos), fenceRight.transform.rotation);
			distanceSpawnFenceRight += 5.65f;
			spawnFenceRightPos += 5.65f;
		}
	}

	/// <summary>
	/// Used to make the tree grow forever.
	/// </summary>
	private void CheckSpawnTree()
	{
		if (player.transform.position.z >= distanceSpawnTree) 
		{
			Instantiate (tree, new Vector3 (tree.transform.position.x, tree.transform.position.y, spawnTreePos), tree.transform.rotation);
			distanceSpawnTree += 8.5f;
			spawnTreePos += 8.5f;
		}
	}

	/// <summary>
	/// It is used to repeat the creation of the end line.
	/// </summary>
	private void CheckSpawnEndLine()
	{
		if (player.transform.position.z >= distanceSpawnEndLine) 
		{
			Instantiate (endLine, new Vector3 (endLine.transform.position.x, endLine.transform.position.y, spawnEndLinePos), endLine.transform.rotation);
			// More end lines keep appearing every 500 units after the first one.
			distanceSpawnEndLine += 500f;
			spawnEndLinePos += 500f;
		}
	}

}
