// The scenes that the host can load: one builder each, registered with the engine stand-in by name.
using UnityEngine;

public static class Scenes {
	public static readonly string[] Names = { "GamePlay", "DinoSimulator_Home", "DinoSimulator_Mission", "VirrtualPet_Home", "VirrtualPet_Hunt", "VirrtualPet_Race" };

	public static void Register () {
		Runtime.RegisterScene ("GamePlay", GamePlayScene.Build);
		Runtime.RegisterScene ("DinoSimulator_Home", DinoScenes.BuildHome);
		Runtime.RegisterScene ("DinoSimulator_Mission", DinoScenes.BuildMission);
		Runtime.RegisterScene ("VirrtualPet_Home", PetScenes.BuildHome);
		Runtime.RegisterScene ("VirrtualPet_Hunt", PetScenes.BuildHunt);
		Runtime.RegisterScene ("VirrtualPet_Race", PetScenes.BuildRace);
	}
}
