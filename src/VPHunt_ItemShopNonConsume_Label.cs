/// <summary>
/// Reuses DinoHome_ItemShopNonConsume_Label as it is, adding and overriding nothing.
/// </summary>
public class VPHunt_ItemShopNonConsume_Label : DinoHome_ItemShopNonConsume_Label {}
