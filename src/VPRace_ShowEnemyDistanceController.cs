using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class is used to show the distance between the player and the enemy.
/// </summary>
public class VPRace_ShowEnemyDistanceController : MonoBehaviour
{
	[Header("Public Object")]
	public GameObject[] rightBounds;
	public GameObject[] enemy;
	public GameObject[] ArrowRightUI;
	public Text[] textRightUI;

	[Tooltip("Normal Variable")]
	private float offset;
	private float dis;
	private bool disableArrowUI;

	/// <summary>
	/// Use for initialization
	/// </summary>
	void Start()
	{
		CalOffset ();
		SetRightBoundWithScreenPos ();		
	}
	
	/// <summary>
	/// This function is called every frame
	/// </summary>
	void Update()
	{
		CheckDistance ();
	}

	/// <summary>
	/// Calculates the offset value position of the arrow symbol shown to the player when there is a close enemy.
	/// </summary>
	private void CalOffset()
	{
		// Narrower screens get a smaller z shift, so the arrow markers stay in view.
		if (Camera.main.aspect >= 0.75f) 
		{
			offset = 2.55f;
		}
		else if (Camera.main.aspect >= 0.66f) 
		{
			offset = 1.38f;
		}
		else if (Camera.main.aspect >= 0.62f) 
		{
			offset = 0.8f;
		}
		else if (Camera.main.aspect >= 0.6f) 
		{
			offset = 0.5f;
		}
		else 
		{
			offset = 0f;
		}
	}

	/// <summary>
	/// Adjust the position of the arrow symbol.
	/// </summary>
	private void SetRightBoundWithScreenPos()
	{
		for (int i = 0; i < rightBounds.Length; i++) 
		{
			rightBounds [i].transform.position += new Vector3 (0f, 0f, offset);
		}
	}

	/// <summary>
	/// Detect distance between the player and the enemy.
	/// </summary>
	private void CheckDistance()
	{
		if (StaticPetStatus_Race.isGameEnd == false) 
		{
			for (int i = 0; i < rightBounds.Length; i++) 
			{
				// The enemy, rightBounds, ArrowRightUI and textRightUI arrays are matched by index
				// and must be at least as long as rightBounds.
				if (enemy [i].transform.position.z >= rightBounds [i].transform.position.z) 
				{
					if (ArrowRightUI [i].activeSelf == false) 
					{
						ArrowRightUI [i].SetActive (true);
					}
					if (enemy [i].transform.position.z >= StaticPetStatus_Race.distanceSpawnEndLine) 
					{
						textRightUI [i].text = string.Empty;
					} 
					else 
					{
						// Distance is shown in steps of 3 units, rounded down, and only while it
						// is 5 or less.
						dis = Mathf.Floor ((enemy [i].transform.position.z - rightBounds [i].transform.position.z) / 3f);
						textRightUI [i].text = string.Empty;

						if (dis <= 5f)
						{
							textRightUI [i].text = dis + "M";
						}
					}
				} 
				else 
				{
					if (ArrowRightUI [i].activeSelf == true) 
					{
						ArrowRightUI [i].SetActive (false);
					}
				}
			}
		}
		else
		{
			// After the finish the arrows are hidden only once.
			if(disableArrowUI == false)
			{
				for (int i = 0; i < ArrowRightUI.Length; i++) 
				{
					ArrowRightUI [i].SetActive (false);
				}
				disableArrowUI = true;
			}
		}
	}
}
