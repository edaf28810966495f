/// <summary>
/// Adds nothing to DinoHome_ItemShopNonConsume_Label; only the type name differs.
/// </summary>
public class DinoHome_ItemShopExtraPack_Label : DinoHome_ItemShopNonConsume_Label {}
