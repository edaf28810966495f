/// <summary>
/// Reuses DinoHome_OpenIAPController as it is, adding and overriding nothing.
/// </summary>
public class VPHunt_OpenIAPController : DinoHome_OpenIAPController {}
