using UnityEngine;
using System.Reflection;

public class UtilityVirtualPet_Mission : MonoBehaviour
{
	/// <summary>
	/// Copies every field of StaticPetStatus_Mission.Mission_N into the NowMission field of the same
	/// name, so missionNumber comes from the record.
	/// </summary>
	public static void LoadMissionData (int mission)
	{
		System.Type record = typeof (StaticPetStatus_Mission).GetNestedType ("Mission_" + mission);
		foreach (FieldInfo field in record.GetFields ()) {
			typeof (StaticPetStatus_Mission.NowMission).GetField (field.Name).SetValue (null, field.GetValue (null));
		}
	}
}
